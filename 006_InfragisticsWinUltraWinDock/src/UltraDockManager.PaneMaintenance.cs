#region Using directives

using System;

using System.Reflection;

using System.Collections;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using System.Diagnostics;

using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;


using System.Windows.Forms;
using System.Windows.Forms.Design;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

using Infragistics.Win.UltraWinDock.Design;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;

#endregion	



namespace Infragistics.Win.UltraWinDock
{
	public partial class UltraDockManager : UltraComponentControlManagerBase,
											Infragistics.Shared.IUltraLicensedComponent, 
											ISupportInitialize,
											ISerializable,
											IDeserializationCallback,
                                            IImageListProvider
	{
        #region DockableGroupPane methods

		/// <summary>
		/// Removes unreferenced group panes.
		/// </summary>
        /// <returns>True if action was taken; otherwise false.</returns>
		private bool RemoveUnreferencedGroupPanes()
		{
			// Returning false here also ends the repeat loop in RemoveUnreferencedDockAreasHelper.
			if (this.IsUnhooking || 
				this.IsLayoutSuspended ||
				(this.IsDesignMode && this.IsDisposing) ||
				this.isLoadingFromStream
				)
				return false;

			bool actionTaken = false;

			this.IncrementPanesCollectionVersion();

			this.UpdatePanesCollection();

			// SuspendLayout reports whether layout was already suspended; only a call that did the
			// suspending resumes it at the end.
			bool wasLayoutSuspended = SuspendLayout();

			// The panes are copied into an array first because the loop below removes groups from
			// their parents; enumerating the live collection while it changes would fail.
			DictionaryEntry[] list = new DictionaryEntry[this.panesCollection.Count];

			this.panesCollection.CopyTo(list, 0);

			for (int i = 0; i < list.Length; i++)
			{
				DictionaryEntry entry = list[i];

				DockableGroupPane childGroup = entry.Value as DockableGroupPane;
				
				// Groups disposed earlier, including ones in this pass's snapshot, are skipped.
				if (childGroup == null ||
					childGroup.Disposed == true)
					continue;

				bool isDockAreaPane = childGroup is DockAreaPane;
				DockableGroupPane parentGroup = childGroup.Parent;

				// Dock areas are checked even without a parent. Every other group needs a parent,
				// so parentGroup is never null in the non-dock-area branches below.
				if ( parentGroup != null
					|| isDockAreaPane )
				{
					// Count the control panes whose docked or floating parent is the group.
					//
					int ControlPanesInParentCount = 0;

					DockableControlPaneEnumerator controlPaneEnum = this.ControlPanes.GetEnumerator();

					while ( controlPaneEnum.MoveNext() )
					{
						DockableControlPane pane = controlPaneEnum.Current;

						if ( ( pane.ParentDocked == childGroup || pane.ParentFloating == childGroup ) )
							ControlPanesInParentCount += 1;
					}
					
					// A group qualifies if fewer than two control panes name it as their docked or
					// floating parent, or if it is not a dock area and has the same ChildPaneStyle
					// as its parent.
					if ( ControlPanesInParentCount < 2 || ( isDockAreaPane == false && childGroup.ChildPaneStyle == parentGroup.ChildPaneStyle ) )
					{
						if (isDockAreaPane == false)
						{
							if (childGroup.Panes.Count == 1 &&
								ControlPanesInParentCount == 1 &&
								childGroup.Panes[0] is DockableControlPane)
							{
								// the group only contains a single pane 
								// and that pane is the only window pane in the parent
								// tell that pane to dock and remove the group since
								// it is not serving any functional purpose
								int index = parentGroup.Panes.IndexOf(childGroup);

								this.MovePanes(childGroup.Panes[0], parentGroup, index, false, true);
								parentGroup.Panes.Remove(childGroup);
								this.FixUnpinnedAreasForRemovedGroup(childGroup);
								actionTaken = true;

							}
							else if (childGroup.Panes.Count == 0 &&
								ControlPanesInParentCount == 1)
							{
								// The group is empty but one control pane still names it as a
								// parent. That reference is moved to parentGroup before the group
								// goes, so no pane is left pointing at a removed group.
								bool windowIsDocked = childGroup.DockedState == DockedState.Docked;
								
								controlPaneEnum = this.ControlPanes.GetEnumerator();

								while ( controlPaneEnum.MoveNext() )
								{
									DockableControlPane pane = controlPaneEnum.Current;

									if ( pane.DockAreaPane != null )
									{
										bool paneIsDocked = pane.DockedState == DockedState.Docked;

										// Floating groups retarget ParentFloating and docked
										// groups retarget ParentDocked. In both cases only panes
										// whose own state is Docked are changed.
										if ( ! windowIsDocked && paneIsDocked && pane.ParentFloating == childGroup )
										{
											pane.SetParentFloating( parentGroup );
										} 
										else if ( windowIsDocked && paneIsDocked && pane.ParentDocked == childGroup )
										{
											pane.SetParentDocked( parentGroup );
										} 
									}						
								}
						
								parentGroup.Panes.Remove(childGroup);
								this.FixUnpinnedAreasForRemovedGroup(childGroup);
								actionTaken = true;

							}
							else if (childGroup.Panes.Count == 0 &&
								ControlPanesInParentCount == 0)
							{
								// An empty group that no control pane references is simply
								// dropped.
								parentGroup.Panes.Remove(childGroup);
								this.FixUnpinnedAreasForRemovedGroup(childGroup);
								actionTaken = true;

							}
							else if (childGroup.ChildPaneStyle == parentGroup.ChildPaneStyle && 
								childGroup.ChildPaneStyle != Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup &&
								childGroup.ChildPaneStyle != Infragistics.Win.UltraWinDock.ChildPaneStyle.SlidingGroup)
							{
								// both the childpane style and the parent match so extract the childpanes
								// and move them into the parent
								// 
								int index = parentGroup.Panes.IndexOf(childGroup);

								// Suspend layout on the target parentGroup to avoid
								// multiple layout events.
								//
								parentGroup.SuspendPaneLayout();
						
								// Moving from last to first, each at the same index, keeps the
								// original order. For children A, B, C and a group at index 2: C
								// goes to 2, then B goes to 2 and C shifts to 3, then A goes to 2,
								// giving A, B, C at 2..4. Iterating backwards also keeps x valid
								// as children leave childGroup.Panes.
								for (int x = childGroup.Panes.Count - 1; x >= 0; x--)
								{
									DockablePaneBase childPane = childGroup.Panes[x];

									// The flag is raised only for the duration of each single
									// move.
									childPane.IsPromotingToParentGroup = true;
									this.MovePanes(childPane, parentGroup, index, false, true);
									childPane.IsPromotingToParentGroup = false;
								}

								parentGroup.ResumePaneLayout();

								// After the children have moved, control panes that still name the
								// flattened group as a parent are pointed at parentGroup.
								bool windowIsDocked = childGroup.DockedState == DockedState.Docked;

								controlPaneEnum = this.ControlPanes.GetEnumerator();

								while ( controlPaneEnum.MoveNext() )
								{
									DockableControlPane pane = controlPaneEnum.Current;

									if ( pane.DockAreaPane != null )
									{
										bool paneIsDocked = pane.DockedState == DockedState.Docked;

										if ( ! windowIsDocked && paneIsDocked && pane.ParentFloating == childGroup )
										{
											pane.SetParentFloating( parentGroup );
										} 
										else if ( windowIsDocked && paneIsDocked && pane.ParentDocked == childGroup )
										{
											pane.SetParentDocked( parentGroup );
										} 
									}						
								}
						
								parentGroup.Panes.Remove(childGroup);
								this.FixUnpinnedAreasForRemovedGroup(childGroup);
                                
								actionTaken = true;
							}

						} else if (isDockAreaPane == true &&
							ControlPanesInParentCount == 0 &&
							childGroup.Panes.Count == 1 &&
							childGroup.Panes[0] is DockableGroupPane )
						{
							// the child group is the window pane
							// but is no longer needed so remove its child group
							// replacing it with its child
							//
							DockableGroupPane soloWindow = (DockableGroupPane)childGroup.Panes[0];

							// InitializeFrom copies every property category, which would overwrite
							// the dock area's size. The size is saved here and put back once pane
							// layout is suspended.
							Size size = childGroup.Size;
							childGroup.InitializeFrom( soloWindow, PropertyCategories.All );

							childGroup.SuspendPaneLayout();

							childGroup.Size = size;

							// Moving backwards to index 0 keeps the children in their original
							// order.
							for (int x = soloWindow.Panes.Count - 1; x >= 0; x--)
							{
								DockablePaneBase childPane = soloWindow.Panes[x];

								childPane.IsPromotingToParentGroup = true;
								this.MovePanes(childPane, childGroup, 0, false, true);
								childPane.IsPromotingToParentGroup = false;
							}

							childGroup.ResumePaneLayout();

							bool windowIsDocked = childGroup.DockedState == DockedState.Docked;
		
							controlPaneEnum = this.ControlPanes.GetEnumerator();

							while ( controlPaneEnum.MoveNext() )
							{
								DockableControlPane pane = controlPaneEnum.Current;

								if ( pane.DockAreaPane != null )
								{
									bool paneIsDocked = pane.DockedState == DockedState.Docked;

									// References to soloWindow are redirected to the dock area
									// that replaces it.
									if ( ! windowIsDocked && paneIsDocked && pane.ParentFloating == soloWindow )
									{
										pane.SetParentFloating( childGroup );
									} 
									else if ( windowIsDocked && ! paneIsDocked && pane.ParentDocked == soloWindow )
									{
										pane.SetParentDocked( childGroup );
									} 
								}						
							}
						
							childGroup.Panes.Remove(soloWindow);
							this.FixUnpinnedAreasForRemovedGroup(soloWindow);
							actionTaken = true;

						}

					}

				}

			}

			if ( wasLayoutSuspended == false )
				ResumeLayout();

			return actionTaken;
		}

        #endregion // DockableGroupPane methods

        #region Other methods


        internal void RemoveUnreferencedDockAreas()
		{
            // We should not allow reentrancy into this method.
            if (this.isRemovingUnreferencedDockAreas)
                return;

            try
            {
                // The flag is cleared in finally, so an exception cannot leave later calls
                // permanently blocked.
                this.isRemovingUnreferencedDockAreas = true;
                this.RemoveUnreferencedDockAreasHelper();
            }
            finally
            {
                this.isRemovingUnreferencedDockAreas = false;
            }
        }

		private void RemoveUnreferencedDockAreasHelper( )
		{
			if ( this.IsUnhooking ||
				this.IsLayoutSuspended ||
				( this.IsDesignMode && this.IsDisposing  )
				)
				return;

            // Repeat the removal until no action is taken.
            if (!this.IsDisposing)
                do
                {
                }
                while (RemoveUnreferencedGroupPanes() == true);

            this.IncrementPanesCollectionVersion();

			DoesPaneMeetCriteria dockAreaHasControlPaneReferenced = 
				new DoesPaneMeetCriteria( this.DoesDockAreaHaveControlPaneReferenced );

            int dockAreaCount = ((DisposableObjectCollectionBase)this.DockAreas).Count;

			// The loop runs backwards because Remove shrinks DockAreas. With 3 areas, removing
			// index 2 leaves indices 0 and 1 still valid for the next steps.
			for ( int i = dockAreaCount - 1; i >= 0; i-- )
			{
				DockAreaPane dockArea = this.DockAreas[i];

				DockablePaneBase pane = null;

				// A dock area without a Manager is never searched, so it is always removed.
				if ( dockArea.Manager != null )
				{
					// Search only the displayed panes for one that references this dock area.
					// 
					pane = this.FindPaneWithCriteria( dockArea, dockAreaHasControlPaneReferenced );
				}
 
				if ( pane == null )
				{
					this.DockAreas.Remove( dockArea );
				}
			}


		}

		private bool DoesDockAreaHaveControlPaneReferenced( DockablePaneBase pane, object dockArea )
		{
			if ( pane is DockAreaPane )
			{
				Debug.Assert( false, "DockAreaPane pane is not expected !" );
				return false;
			}

			DockAreaPane dockAreaPane = (DockAreaPane)dockArea;

			// Matching by InternalId as well as by reference means a pane whose parent is recorded
			// only by id still keeps the dock area alive.
			if ( pane.ParentDocked == dockAreaPane || ( pane.ParentDockedId == dockAreaPane.InternalId ) ||
				 pane.ParentFloating == dockAreaPane || ( pane.ParentFloatingId == dockAreaPane.InternalId ) )
			{
				return true;
			}

			// A pane inside a nested group also counts when that group belongs to the dock area.
			if ( ( pane.ParentDocked != null && pane.ParentDocked.DockAreaPane == dockAreaPane )
				|| ( pane.ParentFloating != null && pane.ParentFloating.DockAreaPane == dockAreaPane ) )
			{
				return true;
			}

			return false;
		}

		private void FixUnpinnedAreasForRemovedGroup( DockableGroupPane oldGroup )
		{
			foreach ( UnpinnedTabArea area in this.UnpinnedTabAreas )
			{
				// Null entries are skipped. The loop stops at the first area that reports it
				// handled the removed group.
				if ( null != area && area.ProcessRemovedGroupPane( oldGroup ) )
					break;
			}
		}

		internal void AfterDragChange()
		{
			foreach ( FloatingWindowContainer fwc in this.FloatingWindows )
				fwc.EnsureCaptionIsVisible( );
		}

		#endregion // Other methods



		
		#region ResolveCaptionButtonAppearance

		internal void ResolveCaptionButtonAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			CaptionStyle captionStyle = this.CaptionStyleResolved;

			bool isVC6 = CaptionStyle.VC6 == captionStyle;
			bool isWin = CaptionStyle.Windows == captionStyle;

			// Only properties that were requested and not set explicitly are resolved. Each
			// resolved flag is cleared from requestedProps so later resolution leaves it alone.
			if ( ! appearance.HasPropertyBeenSet( Infragistics.Win.AppearancePropFlags.BackColor ) 
				&& ( AppearancePropFlags.BackColor == ( requestedProps & AppearancePropFlags.BackColor ) ) )
			{
				// BackColor is always resolved: the control colour for the VC6 and Windows styles,
				// Transparent for all others.
				if ( isVC6 || isWin )
					appearance.BackColor = SystemColors.Control;
				else
					appearance.BackColor = Color.Transparent;

				requestedProps = requestedProps & ~AppearancePropFlags.BackColor;
			}

			if ( ! appearance.HasPropertyBeenSet( Infragistics.Win.AppearancePropFlags.ForeColor ) 
				&& ( AppearancePropFlags.ForeColor == ( requestedProps & AppearancePropFlags.ForeColor ) ) )
			{
				// For the other styles ForeColor stays requested, so it is resolved elsewhere.
				if ( isVC6 || isWin )
				{
					appearance.ForeColor = SystemColors.ControlText;
					requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;
				}
			}

			if ( ! appearance.HasPropertyBeenSet( Infragistics.Win.AppearancePropFlags.BorderColor3DBase ) 
				&& ( AppearancePropFlags.BorderColor3DBase == ( requestedProps & AppearancePropFlags.BorderColor3DBase ) ) )
			{
				if ( isVC6 || isWin )
				{
					// This relies on BackColor having been resolved first, so the border base
					// follows the control colour unless BackColor was set explicitly.
					appearance.BorderColor3DBase = appearance.BackColor;
					requestedProps = requestedProps & ~AppearancePropFlags.BorderColor3DBase;
				}
			}
		}

		#endregion // ResolveCaptionButtonAppearance

		#region DrawCaptionImageAndText

		internal bool DrawCaptionImageAndText( DockablePaneBase pane )
		{
			if ( null == pane )
				return false;

			// With the VC6 style, image and text are drawn only on a floating dock area's caption.
			return CaptionStyleResolved != CaptionStyle.VC6 || this.IsFloatingDockAreaCaption( pane );
		}

		internal bool IsFloatingDockAreaCaption( DockablePaneBase pane )
		{
			if ( pane is DockAreaPane && DockedState.Floating == pane.DockAreaPane.DockedState )
				return true;

			DockAreaPane owner = pane.DockAreaPane;

			if ( null == owner )
				return false;

			if ( owner.DockedState == DockedState.Docked )
				return false;

			// When the owner shows its own caption, that caption is the floating window's caption,
			// so the pane's caption is not.
			if ( DefaultableBoolean.True == owner.SettingsResolved.ShowCaption )
				return false;

			// If the caption is hidden for the owner, then check to see if pane is the
			// first visible pane with caption.
			//
			if ( owner.FirstVisiblePane == pane )
				return true;

			// Find out if the current pane is the first visible pane with its caption showing.
			// 
			if ( IsFirstVisiblePaneWithCaption( owner, pane ) )
				return true;

			return false;
		}

		private bool IsFirstVisiblePaneWithCaption( DockableGroupPane group, DockablePaneBase pane )
		{
			// In a tab group only the selected tab is considered; the other tabs are not
			// displayed.
			bool isTabGroup = ChildPaneStyle.TabGroup == group.ChildPaneStyle;

			foreach ( DockablePaneBase p in group.Panes )
			{
				if ( p.IsVisible == false )
					continue;
				
				if ( false == isTabGroup || p == group.SelectedTabPane )
				{
					// The search stops at the first visible pane showing a caption. The result is
					// true only if that pane is the one asked about. Nested groups without a
					// caption are searched recursively.
					if ( DefaultableBoolean.True == p.SettingsResolved.ShowCaption )
						return p == pane;

					if ( p is DockableGroupPane && IsFirstVisiblePaneWithCaption( (DockableGroupPane)p, pane ) )
						return true;
				}
			}

			return false;
		}

		#endregion // DrawCaptionImageAndText

		#region GetImageColorMapTable Method

		internal ColorMap[] GetImageColorMapTable( object appearanceImage )
		{
			Color oldColor = this.ImageTransparentColor;
			// If the appearance image is not an image (i.e. it's a key into the image list),
			// use the image list's transparent color.
			// 
            if (null != this.ImageList && Color.Transparent != this.ImageList.TransparentColor &&
                null != appearanceImage && !(appearanceImage is Image))
            {
				oldColor = this.ImageList.TransparentColor;
			}

			// If the image list's or the UltraDockManager's transparent color is not defined,
			// then there is no color mapping.
			//
			if ( Color.Transparent == oldColor || Color.Empty == oldColor )
				return null;
		
			ColorMap colorMap = new ColorMap( );
			colorMap.NewColor = Color.Transparent;
			colorMap.OldColor = oldColor;

			return new ColorMap[] { colorMap };
		}

		#endregion // GetImageColorMapTable Method

		#region GetOwningTabInfo Method

		internal TabManagerBase GetOwningTabInfo( DockablePaneBase pane )
		{
			// Unpinned control panes, and any control pane while pinning or unpinning is in
			// progress, have their tabs in an unpinned area rather than in the parent's TabInfo.
			if ( pane is DockableControlPane && ( pane.IsUnpinned || this.isPinning || this.isUnpinning ) )
			{
				DockableControlPane cPane = pane as DockableControlPane;
				DockAreaPane		area  = cPane != null ? cPane.DockAreaPane : null;
				if ( area != null && area.DockedState == DockedState.Docked )
				{
					if ( pane.Parent.TemporaryUnpinnedTabInfo != null )
						return pane.Parent.TemporaryUnpinnedTabInfo;
				
					// Search the unpinned areas for a tab manager containing the pane.
					//
					foreach ( UnpinnedTabArea area2 in this.UnpinnedTabAreas )
					{
						if ( null != area2 && null != area2.TabGroups )
						{
							TabManagerBase tempTabManager = area2.TabGroups.TabInfoFromPane( pane.Parent );

							// The tab manager found must actually contain the pane, not just the
							// parent group.
							if ( null != tempTabManager && tempTabManager.Tabs.Contains( pane ) )
								return tempTabManager;
						}
					}
				}
			}

			// Panes with no parent have no tab info, so the result is null.
			if ( pane.Parent != null )
				return pane.Parent.TabInfo;

			return null;
		}

		#endregion // GetOwningTabInfo Method

		#region ToggleMdiChildState

		internal bool ToggleMdiChildState( DockableControlPane pane, bool newState )
		{
			// The previous flag value is restored in finally, so a nested call does not clear the
			// outer call's state.
			bool oldIsTogglingMdiChildState = this.isTogglingMdiChildState;
			
			this.isTogglingMdiChildState = true;

			try
			{				
				this.SuspendIsInViewEvents();

				if ( newState )
				{
					// BeginUpdate and EndUpdate are called only when no update was already in
					// progress, so an outer update is not ended early.
					bool layoutSuspended = this.IsUpdating;

					// Suspend the layout.
					//
					if ( ! layoutSuspended )
						this.BeginUpdate();

					// A floating pane is docked before it is set up as an MDI child.
					if ( DockedState.Floating == pane.DockedState )
						pane.Dock( true );

					this.SetupMdiChildPane( pane );
					
					// Resume the layout.
					//
					if ( ! layoutSuspended )
						base.EndUpdate();

					return true;
				}
				else
				{
					// The MDI child form is captured before reparenting, because afterwards the
					// container no longer sits inside it.
					Form childForm = Utilities.GetParent( pane.Container ) as MdiChildFormBase;

					this.ReparentControl( pane.Container, (Control)pane.Parent.ContainingControl );
					
					//reset props to defaults
					if ( null != pane.Container )
					{
						// Dock and Visible are reset because the container has left the MDI form
						// it used to fill.
						pane.Container.Dock = DockStyle.None;
						pane.Container.Visible = pane.IsVisible;
					}
					
					if ( null != childForm )
					{
						// Remove it from the mdi child forms of this manager and also dispose it
						//
						this.MdiChildForms.Remove( childForm );
						childForm.Dispose( );
					}

					return false;
				}
			}
			finally
			{
				this.isTogglingMdiChildState = oldIsTogglingMdiChildState;
				
				// In-view state is verified before in-view events resume, so the resumed events
				// reflect the final state.
				pane.VerifyIsInViewState( );
				
				this.ResumeIsInViewEvents( false );
			}
		}

		#endregion // ToggleMdiChildState	

		#region UpdateControlPaneVisibility

		internal void UpdateControlPaneVisibility( DockablePaneBase pane )
		{
			if ( pane is DockableControlPane )
			{
				DockableControlPane cp = (DockableControlPane)pane;

				// MDI child panes are set up again instead of being dirtied.
				if ( cp.IsMdiChild )
				{
					this.SetupMdiChildPane( cp );
					return;
				}
				else
				{
					cp.DirtyUIElement( );
					return;
				}
			} 
			else if ( pane is DockableGroupPane )
			{
				DockableGroupPane gp = (DockableGroupPane)pane;
				// Group panes recurse until control panes are reached.
				foreach ( DockablePaneBase childPane in gp.Panes )
				{
					this.UpdateControlPaneVisibility( childPane );
				}
			}
		}

		#endregion // UpdateControlPaneVisibility

		#region IsSplitterBarRequired

		internal bool IsSplitterBarRequired( DockAreaPane dockArea )
		{
			// Fill panes get all if the available space and don't need
			// a splitter bar next to them.
			//
			if ( this.IsFillPane( dockArea ) )
				return false;


			// Floating windows don't need splitter bars either.
			// 
			return ! ( dockArea.DockedLocation == DockedLocation.Floating );
		}

		#endregion // IsSplitterBarRequired

		#region IsFillPane

		// Returns true if the specified dock area pane is the current fill pane.
		// 
		internal bool IsFillPane( DockAreaPane dockArea ) 
		{
			return this.FillPane == dockArea;
		}

		#endregion // IsFillPane

		#region VerifyFillPane

		// Verifies and sets up all the dock panes so that only 
		// one dockpane has dock style of fill.  All the other
		// dockpanes have to have proper size and dock style inorder
		// for the one that has fill set to be computed appropriately.
		//
		internal void VerifyFillPane( bool reset ) 
		{
			if ( this.IsDisposing )
				return;

			// If not resetting layout, return, since there is nothing to do.
			//
			if ( ! reset && this.LayoutStyle == DockAreaLayoutStyle.VisualStudio2003 )
				return;

			// Find the current fill pane.
			//
			DockAreaPane	fillPane	= this.FillPane;
			bool			someoneChanged = false;
			for ( int i = ((DisposableObjectCollectionBase)this.DockAreas).Count - 1; i >= 0; i-- )
			{
				DockStyle	dockStyle	= DockStyle.Fill;
				DockAreaPane dockArea	= this.DockAreas[i];
			
				// Floating dock areas are never docked to the host, so they keep their own style.
				if ( dockArea.DockedState == DockedState.Floating )
					continue;

				if ( dockArea == fillPane )
				{
					dockStyle = DockStyle.Fill;
				}
				else
				{
					dockStyle = DockAreaPane.DockedLocationToDockStyle( 
						dockArea.DockedLocation ); 
				}

				if ( dockArea.Container != null 
					&& dockArea.Container.IsDisposed == false
					&& dockArea.Container.Disposing == false
					&& dockArea.Container.Dock != dockStyle )
				{
					someoneChanged = true;

					// If the current fill pane is changing, then save its current size so
					// later we can restore it if the fill pane goes back to not filling up 
					// the available space.
					//
					if ( dockStyle == DockStyle.Fill && !this.InitializingComponent ) 
					{
						dockArea.UnfilledSize = dockArea.Container.Size;
					}

					dockArea.Container.Dock = dockStyle;
				
					// If we are switching back from fill style to some other
					// style, then restore the previous size.
					//
					if (dockStyle != DockStyle.Fill ) 
					{
						dockArea.Container.Size = dockArea.UnfilledSize;
						dockArea.ResetUnfilledSize();
					}
				}


			}

			// Controls are invalidated only when at least one Dock style actually changed.
			if ( someoneChanged )
				this.InvalidatePaneControls( true, false, false );
		}

		/// <summary>
		/// Returns the dock pane that is currently filling up the dock area.
		/// </summary>
		internal DockAreaPane FillPane
		{
			get
			{
				if ( this.LayoutStyle == DockAreaLayoutStyle.VisualStudio2003 )
					return null;

				// When an MDI client or another host control already fills the remaining space, no
				// dock area may fill it too.
				if ( this.DoesHostControlHaveFilledControl )
					return null;

				// Loop through all the dock areas in the collection in reverse order.
				//
				for ( int i = ((DisposableObjectCollectionBase)this.DockAreas).Count - 1; i >= 0; i-- )
				{
					DockAreaPane dockArea = this.DockAreas[i];
			
					if ( dockArea.DockedState == DockedState.Floating )
						continue;

					if ( dockArea.IsVisible == false )
						continue;

					return dockArea;
				}

				return null;
			}
		}

		private bool DoesHostControlHaveFilledControl
		{
			get
			{
				if ( this.HostControl == null )
					return false;
			
				if ( this.HostControl is Form && ( (Form)this.HostControl ).IsMdiContainer )
					return true;
				
				foreach ( Control ctrl in this.HostControl.Controls )
				{
					// Dock controls are excluded so that only the host's other controls count.
					if ( ctrl is DockControlBase )
						continue;

					if ( ctrl.Dock == DockStyle.Fill )
					{
						return true;
					}
				}

				return false;
			}
		}

		#endregion // VerfiyFillPane

		#region VerifyPaneControlElements

		internal void VerifyPaneControlElements( System.Windows.Forms.Control control )
		{
			if ( control is DockControlBase )
			{
				// Check if control has been disposed already. 
				//
				if ( control.IsDisposed == true 
					|| !((DockControlBase)control).HasControlUIElement )
					return;

				((IUltraControlElement)control).MainUIElement.VerifyChildElements(true);

				// Loop through the child controls
				//
				foreach ( Control child in control.Controls )
				{
					this.VerifyPaneControlElements( child );
				}
			}
		}

		#endregion // VerifyPaneControlElements

		#region OnFlyoutSizeChanged

		internal void OnFlyoutSizeChanged( DockableControlPane pane )
		{
			if ( null == pane || pane != this.FlyoutPane )
				return;

			if ( this.IsInitializing || this.IsLoadingFromStream )
				return;

			if ( this.IsLayoutSuspended || this.IsDisposing )
				return;

			if ( null != this.autoHideControl )
			{
				this.autoHideControl.ResynchronizeFlyoutSize( );
			}
		}

		#endregion // OnFlyoutSizeChanged

		#region SuspendHostControlLayout, ResumeHostControlLayout

		// Use the SuspendHostControlLayout and ResumeHostControlLayout instead of
		// SuspendLayout and ResumeLayout on the HostControl from within the UltraDockManager
		// so the number of suspensions is tracked.
		// 
		internal void SuspendHostControlLayout( )
		{
			Control hostControl = this.HostControl;

			if ( null != hostControl )
			{
				// The counter changes only when a host control exists, which matches the guard in
				// ResumeHostControlLayout. Suspend and resume calls must be paired to keep
				// IsHostLayoutSuspended correct.
				this.hostControlLayoutCount++;

				hostControl.SuspendLayout();
			}
		}

		internal void ResumeHostControlLayout( )
		{
			this.ResumeHostControlLayout( DefaultableBoolean.Default );
		}

		internal void ResumeHostControlLayout( bool performLayout )
		{
			this.ResumeHostControlLayout( performLayout ? DefaultableBoolean.True : DefaultableBoolean.False );
		}

		private void ResumeHostControlLayout( DefaultableBoolean performLayout )
		{
			Control hostControl = this.HostControl;

			if ( null != hostControl )
			{
				this.hostControlLayoutCount--;

				// Default calls the parameterless ResumeLayout; True or False passes performLayout
				// explicitly.
				if ( DefaultableBoolean.Default == performLayout )
				{
					hostControl.ResumeLayout( );
				}
				else
				{
					hostControl.ResumeLayout( DefaultableBoolean.True == performLayout ? true : false );
				}
			}
		}

		// Returns true if HostControl layout has been suspended
		//
		internal bool IsHostLayoutSuspended 
		{
			get
			{
				return this.hostControlLayoutCount > 0;
			}
		}

		#endregion // SuspendHostControlLayout, ResumeHostControlLayout

		#region InvalidateOverlayControl

		internal void InvalidateOverlayControl( )
		{
			// The overlay exists only in design mode.
			if ( false == this.IsDesignMode ) 
				return;

			// Get the selection UI service type by its assembly qualified name
			// from the design assembly.
			Type type = Type.GetType( "System.Windows.Forms.Design.ISelectionUIService, System.Design" );
			
			if ( null == type )
				return;

			// obtain the UI Service off of the site
			object selSvc = this.GetService( type );

			if ( null == selSvc )
				return;

            // Any exception from the reflected SyncSelection call is ignored.
            try
            {
                // find the sync select method
                MethodInfo mi = type.GetMethod( "SyncSelection" );

                if ( null != mi )
                {
                    // call the method on the selection service
                    mi.Invoke( selSvc, new object[]{} );
                }
            }
            catch
            {
            }
		}

		internal void DelayInvalidateOverlayControl( )
		{
			if ( null != this.delayedOverlayInvalidation && false == this.delayedOverlayInvalidation.IsCompleted )
				return;
			
			// Call BeginInvoke on the host control instead of calling InvalidateOverlayControl
			// directly.
			// 
            if (null != this.HostControl && this.HostControl.IsHandleCreated && this.IsDesignMode && !this.HostControl.Disposing && !this.HostControl.IsDisposed && !this.IsDisposing)
                this.HostControl.BeginInvoke( new MethodInvoker( this.InvalidateOverlayControl ) );

		}

		#endregion // InvalidateOverlayControl

		#region RefreshHostAndOwnedForms, UpdateHostAndOwnedForms 

		internal void RefreshHostAndOwnedForms( ) 
		{
			if ( null != this.HostControl && this.HostControl.IsHandleCreated && ! this.HostControl.IsDisposed )
			{
				// Refresh invalidates and repaints at once, whereas Update below only paints
				// regions that are already invalid.
				this.HostControl.Refresh( );
			}

			if ( null != this.hookedHostControlForm && this.hookedHostControlForm.IsHandleCreated && ! this.hookedHostControlForm.IsDisposed )
			{
				foreach ( Form ownedForm in this.hookedHostControlForm.OwnedForms )
				{
					if ( null != ownedForm && ownedForm.IsHandleCreated && ! ownedForm.IsDisposed )
						ownedForm.Refresh( );
				}
			}
		}

		internal void UpdateHostAndOwnedForms( ) 
		{
			if ( null != this.HostControl && this.HostControl.IsHandleCreated && ! this.HostControl.IsDisposed )
				this.HostControl.Update( );

			if ( null != this.hookedHostControlForm && this.hookedHostControlForm.IsHandleCreated && ! this.hookedHostControlForm.IsDisposed )
			{
				foreach ( Form ownedForm in this.hookedHostControlForm.OwnedForms )
				{
					if ( null != ownedForm && ownedForm.IsHandleCreated && ! ownedForm.IsDisposed )
						ownedForm.Update( );
				}
			}
		}

		#endregion // RefreshHostAndOwnedForms, UpdateHostAndOwnedForms

		#region BeginGroupClose, EndGroupClose

		internal void BeginGroupClose( DockableGroupPane group )
		{
			// In-view events are suspended even when the method returns early, so every
			// BeginGroupClose must be paired with EndGroupClose, which always resumes them.
			this.SuspendIsInViewEvents( );

			// Only the first active group being closed is recorded; nested calls do not replace
			// it.
			if ( null != this.activeGroupBeingClosed || null == group )
				return;

			if ( group.IsActive )
				this.activeGroupBeingClosed = group;
		}

		internal void EndGroupClose( DockableGroupPane group )
		{
			try
			{
				// This return skips ChangeActivePaneIfHidden, so activation changes only when the
				// recorded group's close ends.
				if ( this.activeGroupBeingClosed != group || null == group )
					return;

				// Make sure to reset it before we do anything that would end up in setting
				// the active pane.
				//
				this.activeGroupBeingClosed = null;
			}
			finally
			{
				this.ResumeIsInViewEvents( true );	
			}

			this.ChangeActivePaneIfHidden( );
		}

		internal void OnPaneClosed( DockablePaneBase pane )
		{
			// While a group close is in progress, activation changes wait for EndGroupClose.
			if ( null != this.activeGroupBeingClosed )
				return;

			this.ChangeActivePaneIfHidden( );
		}

		private void ChangeActivePaneIfHidden( )
		{
			DockableControlPane activePane = this.ActivePane;
			if ( null != activePane )
			{
				if ( activePane.Closed || activePane.IsAncestorClosed )
				{
					bool reachedTopUnclosedGroup;

					// An unpinned pane goes straight to moving focus. An MDI child does not move
					// focus at all. Any other pane first tries a visible sibling at each unclosed
					// ancestor level.
					if ( activePane.IsUnpinned )
					{
						reachedTopUnclosedGroup = true;
					}
					else if ( activePane.IsMdiChild )
					{
						reachedTopUnclosedGroup = false;
					}
					else
					{
						reachedTopUnclosedGroup = true;

						DockableGroupPane parentGroup = activePane.Parent;
						DockablePaneBase oldActivePane = activePane;

						while ( null != parentGroup )
						{
							if ( ! parentGroup.Closed )
							{
								// Find the pane closest to the old active pane, that is not
								// hidden and is not closed. Favor the pane right to the
								// old active pane.
								//
								DockablePaneBase nextPane = parentGroup.GetNextVisiblePane(oldActivePane);

								if (nextPane == null)
								{
									nextPane = parentGroup.GetPreviousVisiblePane(oldActivePane);
								}

								if (nextPane != null)
								{
									nextPane.Activate();

									reachedTopUnclosedGroup = false;
									break;
								}
							}

							// Moving up a level, the group itself becomes the pane whose
							// neighbours are searched next.
							oldActivePane = parentGroup;
							parentGroup = parentGroup.Parent;
						}
					}

					// If no other pane was activated, move the focus to the next control
					// in the host control.
					if ( reachedTopUnclosedGroup )
					{
						if ( activePane.Container != null )
						{
							// SelectNextControl runs with tab stops prepared by the helper, and
							// they are restored in finally even if selection throws.
							UltraDockManager.MdiTabStopHelper tabStopHelper = UltraDockManager.MdiTabStopHelper.PrepareTabStops( this.HostControl as Form );
							try
							{
								this.HostControl.SelectNextControl( activePane.Container, true, true, true, true );
							}
							finally
							{
								if ( null != tabStopHelper )
									tabStopHelper.Restore( );
							}
						}
						else
						{
							Utilities.SetActiveControl( this.HostControl, null );
						}
					}
				}
			}
		}

		#endregion // BeginGroupClose, EndGroupClose

		#region SetControlVisibility

		internal void SetControlVisibility( Control control, bool isVisible )
		{
			UltraDockManager.MdiTabStopHelper tabStopHelper = UltraDockManager.MdiTabStopHelper.PrepareTabStops( this.HostControl as Form );
			try
			{
				// Resynchronize the floating window properties with the dock area
				// before the floating window is shown.
				//
				if ( isVisible )
				{
					// Floating window properties are synchronized with the dock area before the
					// window is shown.
					FloatingWindowContainer container = Utilities.GetParent( control ) as FloatingWindowContainer;
					if ( null != container )
						container.SynchronizeDockAreaProperties( );
				}

				control.Visible = isVisible;
			}
			finally
			{
				if ( null != tabStopHelper )
					tabStopHelper.Restore( );
			}
		}

		#endregion // SetControlVisibility

		#region OnAppStyleChanged

		internal void OnAppStyleChanged( )
		{
			// Nothing is dirtied while initializing.
			if ( ! this.IsInitializing )
			{
				Utilities.TabManagerChangeType tabChangeType =
					Utilities.TabManagerChangeType.AllMetrics
					| Utilities.TabManagerChangeType.Invalidate
					| Utilities.TabManagerChangeType.Font
					; 

				// Cached style values are cleared first so the tab managers below pick up the new
				// style.
				StyleUtils.DirtyCachedPropertyVals( this );

				this.DirtyUnpinnedTabManagers( tabChangeType );

				this.DirtyTabManagers( tabChangeType );

				this.InvalidateUnpinnedTabAreas( true, true );

				this.InvalidateAutoHideControl( true, true );

				// Just invalidate them in place. Dirtying the UI elements causes the flicker.
				this.InvalidatePaneControls( true, false, true );
			}
		}

		#endregion // OnAppStyleChanged

		#region Child Control Management

		#region ChangeControlsVisibleState

		protected override void ChangeControlsVisibleState()
		{
			if (!this.IsInitialized)
				return;

			// Update the panes collection first so the dock areas reflect
			// the current control panes.
			//
			this.UpdatePanesCollection();

			bool visible = this.Visible;

			bool wasLayoutSuspended = this.IsUpdating;

			if ( !wasLayoutSuspended  )
				BeginUpdate();

			try
			{
				foreach(UnpinnedTabArea area in this.tabAreas)
				{
					area.UpdateSize();
				}

				foreach(WindowDockingArea wda in this.WindowDockingAreas)
				{
					// hide the area if the manager is invisible or we could not locate a
					// parent dockarea
					if ( visible == false || wda.DockAreaPane == null )
						wda.Visible = false;
					else
						wda.Visible = wda.DockAreaPane.IsVisible;
				}

				this.ResetFloatingWindowVisibility(visible);
			}
			finally
			{
				if ( !wasLayoutSuspended )
					base.EndUpdate();

				// In-view state is verified after the update ends, even if a step throws.
				this.VerifyIsInViewState();
			}
		}

		#endregion	// ChangeControlsVisibleState

		#region ChangeControlsEnableState

		protected override void ChangeControlsEnabledState()
		{
			if (!this.IsInitialized)
				return;

			this.UpdatePanesCollection();

			bool enabled  = this.Enabled;

			bool wasLayoutSuspended = this.IsUpdating;

			if ( !wasLayoutSuspended  )
				BeginUpdate();

			try
			{
				foreach(UnpinnedTabArea area in this.tabAreas)
				{
					area.Enabled = enabled;
				}

				foreach(WindowDockingArea wda in this.WindowDockingAreas)
				{
					wda.Enabled = enabled;
				}

				foreach ( FloatingWindowContainer fwc in this.FloatingWindows )
				{
					fwc.Enabled = enabled;
				}
			}
			finally
			{
				if ( !wasLayoutSuspended )
					base.EndUpdate();
			}
		}

		#endregion	// ChangeControlsEnableState

		#region DirtyChildElements

		protected override void DirtyChildElements()
		{
			if (!this.IsInitialized)
				return;

			this.InvalidateAutoHideControl( true, false );
			this.InvalidateUnpinnedTabAreas( true, false );

			// Just invalidate them in place. Dirtying the UI elements causes the flicker.
			//
			this.InvalidatePaneControls( true, false, true );
		}

		#endregion	// DirtyChildElements

		#region InvalidateControls

		protected override void InvalidateControls()
		{
			if (!this.IsInitialized)
				return;

			this.InvalidateUnpinnedTabAreas( false, false );

			this.InvalidatePaneControls( false, false, true );
		}

		#endregion	// InvalidateControls

		#endregion // Child Control Management
	}
}
