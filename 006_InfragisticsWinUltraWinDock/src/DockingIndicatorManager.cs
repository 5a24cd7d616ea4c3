using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Class used to manage creating, destroying, showing and hiding the <b>DockingIndicators</b>.
	/// </summary>
	internal partial class DockingIndicatorManager
	{
		#region Private Members

		// Use a default Point value instead of null since Point is a structure.
		internal static readonly Point DefaultCurrentMousePosition = new Point();

		/// <summary>
		/// Owning dock manager; HostControl, InnerUnpinnedTabAreaBounds and InnerDockAreaBounds
		/// supply the geometry every guide is placed against.
		/// </summary>
		private UltraDockManager				dockManager;
		private DragManager						dragManager;
		private Point							currentMousePosition;
		/// <summary>
		/// Holds every indicator form created so far, one per DockingIndicatorPosition at most,
		/// because CreateDockingIndicator hands back an existing form for a position before it
		/// creates a new one.
		/// </summary>
		private ArrayList						indicators = new ArrayList( 5 );
		/// <summary>
		/// Last control reported by ControlUnderCursor; ShouldRecreateDockingIndicators compares
		/// against it, and Destroy and Hide clear it so the next check always asks for a rebuild.
		/// </summary>
		private Control							prevControlUnderCursor;
		/// <summary>
		/// Written as a side effect of PaneUnderCursor, so ControlUnderCursor must read
		/// PaneUnderCursor first to see a current value.
		/// </summary>
		private bool							isCursorOverSplitterBar;
		private DockingIndicatorComparer		comparer;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Keeps both managers for the lifetime of this instance; the constructor creates no
		/// indicators.
		/// </summary>
		internal DockingIndicatorManager( UltraDockManager dockManager, DragManager dragManager )
		{
			this.dockManager = dockManager;
			this.dragManager = dragManager;
		}

		#endregion Constructor

		#region Internal Methods

		/// <summary>
		/// Method called after a <see cref="DockingIndicatorForm"/> performs a paint operation.
		/// </summary>
		internal void AfterIndicatorFormPaint()
		{
			// update the host form and all it's owned windows
			// to account for the topmost 
			// window style that the docking
			// forms have.
			if ( dockManager != null )
				dockManager.UpdateHostAndOwnedForms();

			// redraw the drag outline
			dragManager.UpdateDragOutline();
		}

		/// <summary>
		/// Method called before a <see cref="DockingIndicatorForm"/> performs a paint operation.
		/// </summary>
		internal void BeforeIndicatorFormPaint()
		{
			// erase the drag outline (if one is displayed)
			// before the indicator forms are painted
			dragManager.UpdateDragOutline();
		}

		/// <summary>
		/// Returns whether the specified indicator can take part in the current drag operation.
		/// </summary>
		internal bool CanIndicatorParticipate(DockingIndicatorFormUntrusted indicator)
		{
			// Shouldn't show indicators if the drop location is not valid.
			if ( indicator == null || 
				this.dragManager == null || 
				this.dragManager.DragPane == null ||
				!this.dragManager.IsDropLocationValid )
				return false;

			// A center indicator is judged by where the pane would land, and that can be the
			// docked location of the pane under the cursor rather than the indicator's own target.
			if ( indicator.IsCenterIndicator )
			{
				// Stays true for any DockedLocation the switch does not list, so those targets are
				// not blocked at this step.
				bool allowOption = true;

				switch( this.GetDockedLocation( indicator ) )
				{
				case DockedLocation.DockedBottom:
					allowOption = this.dragManager.DragPane.SettingsResolved.AllowDockBottom == DefaultableBoolean.True;
					break;
				case DockedLocation.DockedLeft:
					allowOption = this.dragManager.DragPane.SettingsResolved.AllowDockLeft == DefaultableBoolean.True;
					break;
				case DockedLocation.DockedRight:
					allowOption = this.dragManager.DragPane.SettingsResolved.AllowDockRight == DefaultableBoolean.True;
					break;
				case DockedLocation.DockedTop:
					allowOption = this.dragManager.DragPane.SettingsResolved.AllowDockTop == DefaultableBoolean.True;
					break;
				case DockedLocation.Floating:
					allowOption = this.dragManager.DragPane.SettingsResolved.AllowFloating == DefaultableBoolean.True;
					break;
				}

				// Allowed only when the resolved setting is exactly True; a False or Default value
				// counts as not allowed.
				if ( allowOption == false )
					return false;

				// With no pane under the cursor the drop would make the pane an MDI child; over a
				// pane it would join that pane as a tab.
				if ( indicator.DockTarget == DockTarget.TabbedOrMdiChildren )
				{
					if ( this.PaneUnderCursor == null )
						return this.dragManager.CanDragPaneDisplayAsMdiChild;

					return this.dragManager.CanDragPaneBeDockedAsTab;
				}
			}
			else
			{
				// Edge guides map one to one onto the AllowDock settings; any other position falls
				// through and is allowed.
				switch ( indicator.Position )
				{
					case DockingIndicatorPosition.Bottom:
						return this.dragManager.DragPane.SettingsResolved.AllowDockBottom == DefaultableBoolean.True;
					case DockingIndicatorPosition.Left:
						return this.dragManager.DragPane.SettingsResolved.AllowDockLeft == DefaultableBoolean.True;
					case DockingIndicatorPosition.Right:
						return this.dragManager.DragPane.SettingsResolved.AllowDockRight == DefaultableBoolean.True;
					case DockingIndicatorPosition.Top:
						return this.dragManager.DragPane.SettingsResolved.AllowDockTop == DefaultableBoolean.True;
				}
			}

			return true;
		}

		/// <summary>
		/// Destroys the indicators.
		/// </summary>
		internal void DestroyDockingIndicators()
		{
			this.DestroyDockingIndicators( DockingIndicators.GlobalAndCentral );
		}


		/// <summary>
		/// Destroyes the <b>DockingIndicators</b> specified by the 
		/// <i>indicatorsToDestroy</i> parameter.
		/// </summary>
		/// <param name="indicatorsToDestroy">Indicates the type of <b>DockingIndicators</b>
		/// to destroy.</param>
		internal void DestroyDockingIndicators( DockingIndicators indicatorsToDestroy )
		{
			// Nothing to do
			if ( indicatorsToDestroy == Infragistics.Win.UltraWinDock.DockingIndicators.None )
				return;

			// Erase the drag outline first so the closing forms do not leave parts of it drawn on
			// screen.
			BeforeIndicatorFormPaint();

			// destroy the DockingIndicators
			for ( int i = this.indicators.Count - 1; i > -1; i-- )
			{
				DockingIndicatorFormUntrusted indicator = indicators[i] as DockingIndicatorFormUntrusted;

					if ( indicator != null )
					{
						// GlobalAndCentral matches every indicator; otherwise the Central and
						// Global bits select center or edge indicators on their own.
						if ( indicatorsToDestroy == Infragistics.Win.UltraWinDock.DockingIndicators.GlobalAndCentral  
							|| ( ( indicatorsToDestroy & Infragistics.Win.UltraWinDock.DockingIndicators.Central ) != 0 && indicator.IsCenterIndicator )
							|| ( ( indicatorsToDestroy & DockingIndicators.Global ) != 0 && !indicator.IsCenterIndicator ) )
						{
							// Close alone may leave the form alive, so it is also disposed and
							// then dropped from the list.
							indicator.Close();
							indicator.Dispose();
							this.indicators.RemoveAt( i );

							// do not destroy any else then the central indicator
							if ( indicator.IsCenterIndicator && indicatorsToDestroy == DockingIndicators.Central )
							{
								// Clear the center reference held by the edge guides so none keeps
								// a disposed form, and stop, since only one center indicator
								// exists.
								this.GiveCenterIndicatorToGlobalIndicators( null );

								break;
							}
						}
					}
			}

			AfterIndicatorFormPaint();

			// reset the cached field
			this.prevControlUnderCursor = null;
		}

		/// <summary>
		/// Hides the indicator forms.
		/// </summary>
		internal void HideDockingIndicators()
		{
			this.HideDockingIndicators( DockingIndicators.GlobalAndCentral );
		}


		/// <summary>
		/// Hides the <b>DockingIndicators</b> specified by the 
		/// <i>indicatorsToHide</i> parameter.
		/// </summary>
		/// <param name="indicatorsToHide">Indicates the <b>DockingIndicators</b> 
		/// that should be hidden.</param>
		internal void HideDockingIndicators( DockingIndicators indicatorsToHide )
		{
			if ( indicatorsToHide == Infragistics.Win.UltraWinDock.DockingIndicators.None )
				return;

			BeforeIndicatorFormPaint();

			// hide indicators
			for ( int i = this.indicators.Count - 1; i > -1; i-- )
			{
					DockingIndicatorFormUntrusted indicator = indicators[i] as DockingIndicatorFormUntrusted;

					if ( indicator != null )
					{
						if ( indicatorsToHide == DockingIndicators.GlobalAndCentral || 
							( ( indicatorsToHide & DockingIndicators.Central ) != 0 && indicator.IsCenterIndicator ) ||
							( ( indicatorsToHide & DockingIndicators.Global ) != 0 && !indicator.IsCenterIndicator ) )
						{
							((Control)indicator).Hide();
						}
					}
			}

			AfterIndicatorFormPaint();

			// reset the cached field
			this.prevControlUnderCursor = null;
		}

		/// <summary>
		/// Returns whether this instance is displaying indicators.
		/// </summary>
		/// <returns>True if this instance is displaying indicators,false otherwise.</returns>
		internal bool IsDisplayingIndicators()
		{
			// Counts created forms, not visible ones; use the overload with a type to check
			// visibility.
			return ( this.indicators != null && this.indicators.Count > 0 );
		}


		/// <summary>
		/// Returns whether the <b>DockingIndicator</b> manager is displaying 
		/// any <b>DockingIndicators</b>. 
		/// </summary>
		/// <param name="indicatorType">Specifies the type of <b>DockingIndicators</b>.</param>
		/// <returns>True if any <b>DockingIndicators</b> that match the given <i>indicatorType</i> are displayed, false otherwise.</returns>
		internal bool IsDisplayingIndicators( DockingIndicators indicatorType )
		{
			// With no forms at all, only a request for None gets true.
			if ( this.IsDisplayingIndicators() == false )
				return indicatorType == Infragistics.Win.UltraWinDock.DockingIndicators.None;

			bool hasCenterIndicator = false;
			bool hasGlobalIndicators = false;

			foreach ( DockingIndicatorFormUntrusted indicator in this.indicators )
			{
				if ( ((Control)indicator).Visible )
				{
					if ( indicator.IsCenterIndicator )
						hasCenterIndicator = true;
					else
						hasGlobalIndicators = true;
				}
			}

			// GlobalAndCentral needs at least one visible guide of each kind, not just any visible
			// guide.
			if ( indicatorType == DockingIndicators.GlobalAndCentral )
				return hasCenterIndicator && hasGlobalIndicators;

			if ( indicatorType == DockingIndicators.Global )
				return hasGlobalIndicators;

			// Central, and any other value, reports only on the center indicator.
			return hasCenterIndicator;
		}

		/// <summary>
		/// Proceses MouseMove message.
		/// </summary>
		internal void ProcessMouseMove()
		{
            // Hidden indicators are skipped so they do not react to the cursor.
            foreach (DockingIndicatorFormUntrusted indicator in indicators)
            {
                if (((System.Windows.Forms.Control)(indicator)).Visible)
                    indicator.ProcessMouseMove();
            }
        }

		/// <summary>
		/// Reshows the <b>DockingIndicators</b>.
		/// </summary>
		internal void ReshowDockingIndicators()
		{
			// Re-sorting by Position gives the same z-order ShowDockingIndicators produces before
			// the forms are shown again.
			this.indicators.Sort( this.IndicatorsComparer );
			this.BeforeIndicatorFormPaint();

			// Only forms that are already visible are reshown; hidden ones stay hidden.
			foreach ( Form indicatorForm in this.indicators )
			{
				if ( ((Control)(indicatorForm)).Visible )
					this.dragManager.ShowForm( ((Control)(indicatorForm)).Location, true, indicatorForm );
			}

			this.AfterIndicatorFormPaint();
		}

		/// <summary>
		/// Shows the specified <b>DockingIndicators</b>.
		/// </summary>
		/// <param name="indicatorsToShow">Indicates the type of DockingIndicators to show.</param>
		internal void ShowDockingIndicators( DockingIndicators indicatorsToShow )
		{
			Control			dockControl		= this.dockManager.HostControl;
			
			if ( dockControl == null )
				return;

			// Preferred gap in pixels between the unpinned tab area edge and an edge guide.
			const int		indicatorRadar	= 12;
			Point			location		= new Point();
			Control			control			= this.ControlUnderCursor;
			
			Rectangle unpinnedTabAreaRect = this.dockManager.InnerUnpinnedTabAreaBounds;

			// Created, or reused, even when only edge guides are wanted, since its width and
			// height size the shrink test below and every edge guide keeps a reference to it.
			DockingIndicatorFormUntrusted centerIndicator = this.CreateDockingIndicator( DockingIndicatorPosition.Center, null );

			// create the global indicators
			if ( 0 != ( indicatorsToShow & DockingIndicators.Global ) )
			{
				DockingIndicatorFormUntrusted indicator;
				int indicatorLocationX;
				int loopCount;
				int loopIndex;

				{
					indicator = this.CreateDockingIndicator( DockingIndicatorPosition.Left, centerIndicator );

					// calculate horizontal position of bottom indicators
					int sizeX  =  unpinnedTabAreaRect.Width - centerIndicator.Width;
					indicatorLocationX = indicatorRadar;

					loopCount = 2;
					// Over the host control, shrink the gap until two gaps plus two guides fit in
					// the width left beside the center guide. The test uses the gap before each
					// decrement, so the gap can end at -1. Example: 300 wide, 90 center, 100
					// guides: 12*2+200=224 > 210, so it drops to 5, where 10+200 is not above 210.
					while( dockControl == control &&
						( indicatorLocationX * loopCount + indicator.Width * loopCount > sizeX ) )
					{
						loopIndex = indicatorLocationX;
						indicatorLocationX = indicatorLocationX - 1;

						if ( loopIndex <= 0 )
							break;
					}

					// left
					location = dockControl.PointToScreen( unpinnedTabAreaRect.Location );
					// Placed just left of the area's vertical middle; the next offset centres the
					// guide on that line.
					location.Offset( indicatorLocationX , unpinnedTabAreaRect.Height/2 - 1 );
					// adjust the location so that the indicator is centered on the cursor
					location.Offset( 0, - indicator.Height / 2 );
					// apply calculated location
					indicator.Location = location;

					// store current indicator
					if ( !this.indicators.Contains( indicator ) )
						this.indicators.Add( indicator );

					// right
					indicator = this.CreateDockingIndicator( DockingIndicatorPosition.Right, centerIndicator );

					location = dockControl.PointToScreen( unpinnedTabAreaRect.Location );
					// Mirrors the left guide: the same gap from the right edge, then moved left by
					// its own width.
					location.Offset( unpinnedTabAreaRect.Width - indicatorLocationX , unpinnedTabAreaRect.Height/2 - 1 );
					// adjust the location so that the indicator is centered on the cursor
					location.Offset( - indicator.Width, - indicator.Height / 2 );
					// apply calculated location
					indicator.Location = location;

					// store current indicator
					if ( !this.indicators.Contains( indicator ) )
						this.indicators.Add( indicator );
				}

				{
					indicator = this.CreateDockingIndicator( DockingIndicatorPosition.Top, centerIndicator );

					// calculate vertical position of top indicators
					int sizeY  =  unpinnedTabAreaRect.Height - centerIndicator.Height;
					int indicatorLocationY = indicatorRadar;

					loopCount = 2;
					// Same shrink rule as above, using heights and the height left once the center
					// guide is taken off.
					while( dockControl == control &&
						( indicatorLocationY * loopCount + indicator.Height * loopCount > sizeY ) )
					{
						loopIndex = indicatorLocationY;
						indicatorLocationY = indicatorLocationY - 1;

						if ( loopIndex <= 0 )
							break;
					}

					// top
					location = dockControl.PointToScreen( unpinnedTabAreaRect.Location );
					location.Offset( unpinnedTabAreaRect.Width/2 - 1, indicatorLocationY );
					// adjust the location so that the indicator is centered on the cursor
					location.Offset( - indicator.Width / 2, 0 );
					// apply calculated location
					indicator.Location = location;

					// store current indicator
					if ( !this.indicators.Contains( indicator ) )
						this.indicators.Add( indicator );

					// bottom
					indicator = this.CreateDockingIndicator( DockingIndicatorPosition.Bottom, centerIndicator );

					location = dockControl.PointToScreen( unpinnedTabAreaRect.Location );
					// Mirrors the top guide: the same gap from the bottom edge, then moved up by
					// its own height.
					location.Offset( unpinnedTabAreaRect.Width/2 - 1, unpinnedTabAreaRect.Height - indicatorLocationY );
					// adjust the location so that the indicator is centered on the cursor
					location.Offset( - indicator.Width / 2, - indicator.Height );
					// apply calculated location
					indicator.Location = location;

					// store current indicator
					if ( !this.indicators.Contains( indicator ) )
						this.indicators.Add( indicator );
				}
			}
			
			// create the central indicator
			if ( 0 != ( indicatorsToShow & DockingIndicators.Central ) &&
				control != null )
			{
				// The code used to adjust the center of the control that is currently visible
				// that is adjusted for the DisplayRectangle of the control, this behavior does
				// not work well with the AutoScroll property of controls, to remove the alteration
				// we will now only alter the DisplayRectangle if the DockableControlPane is the 
				// one over the cursor because the DisplayRectangle of it is the InnerDockAreaBounds
				//
				Rectangle displayRectangle = (control == dockControl) ? 
					                             this.dockManager.InnerDockAreaBounds : control.DisplayRectangle;

				// The center guide sits in the middle of the control under the cursor, or of the
				// inner dock area when that control is the host.
				location = control.PointToScreen( displayRectangle.Location );
				location.Offset( displayRectangle.Width/2 , displayRectangle.Height/2 );
				// adjust the location so that the indicator is centered on the cursor
				location.Offset( - centerIndicator.Width / 2, - centerIndicator.Height / 2 );
				// apply calculated location
				centerIndicator.Location = location;

				// store current indicator
				if ( !this.indicators.Contains( centerIndicator ) )
					this.indicators.Add( centerIndicator );

				// assign it to other indicators so they can see if central indicator is currently visible
				this.GiveCenterIndicatorToGlobalIndicators( centerIndicator );
			}

			// we need to sort the indicators so they would be in the 
			// right Z-order i.e. the one created first should be on top
			this.indicators.Sort( this.IndicatorsComparer );
			
			this.BeforeIndicatorFormPaint();
			
			// finally, show them
			foreach ( DockingIndicatorFormUntrusted indicatorForm in this.indicators )
			{
				// Forms already in the list from an earlier show are skipped when their kind was
				// not asked for this time.
				DockingIndicators indicatorType = indicatorForm.Position == DockingIndicatorPosition.Center ? 
					DockingIndicators.Central : 
					DockingIndicators.Global;
				if ( 0 == ( indicatorType & indicatorsToShow ) )
					continue;

				this.dragManager.ShowForm( ((Control)(indicatorForm)).Location, true, indicatorForm );
			}

			this.AfterIndicatorFormPaint();
		}

		/// <summary>
		/// Returns whether the <b>DockingIndicators</b> need to be recreated.
		/// </summary>
		/// <param name="indicators">Indicates the type of <b>DockingIndicators</b>.</param>
		internal bool ShouldRecreateDockingIndicators(DockingIndicators indicators)
		{
		    // Nothing needs rebuilding while the cursor stays on the same control and the guides
		    // it calls for are all visible.
		    if (prevControlUnderCursor == this.ControlUnderCursor && this.IsDisplayingIndicators(this.DockingIndicatorsToDisplay))
		    {
		        switch (indicators)
		        {
		            case DockingIndicators.None:
		            case DockingIndicators.GlobalAndCentral:
		                return false;
		        }
		        // Flips the requested bits: for Global this asks whether the center guide is
		        // shown, for Central whether edge guides are. True means guides of the other kind
		        // are on screen and a rebuild is needed.
		        return this.IsDisplayingIndicators(indicators ^ DockingIndicators.GlobalAndCentral);
		    }
		    return true;
		}
		#endregion	// Internal Methods

		#region Private Methods

		/// <summary>
		/// Creates a <see cref="DockingIndicator"/>.
		/// </summary>
		/// <param name="position">Indicates the <b>DockingIndicatorPosition</b> of the  
		/// indicator being created.</param>
		/// <param name="centerIndicatorForm">Provides the central indicator instance or null.</param>
		/// <returns>A new <see cref="DockingIndicator"/>.</returns>
		private DockingIndicatorFormUntrusted CreateDockingIndicator( DockingIndicatorPosition position, DockingIndicatorFormUntrusted centerIndicatorForm )
		{
			if ( null != this.indicators )
			{
				foreach ( DockingIndicatorFormUntrusted indicator in this.indicators )
				{
					// Returns the existing form for this position, pointed at the given center
					// form, so no position ever gets two forms.
					if ( indicator.Position == position )
					{
						indicator.CenterIndicatorForm = centerIndicatorForm;
						return indicator;
					}
				}
			}

			SecurityPermission sp = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
			
			// The Assert lets the unmanaged-code demand on CreateDockingIndicatorUnsafe succeed;
			// if anything throws, a plain DockingIndicatorFormUntrusted is used.
			try
			{
				sp.Assert();

				return CreateDockingIndicatorUnsafe( position, centerIndicatorForm);
			}
			catch
			{
				return new DockingIndicatorFormUntrusted(this, position, centerIndicatorForm );
			}
		}

		/// <summary>
		/// Creates a <see cref="DockingIndicator"/>.
		/// </summary>
		/// <param name="position">Indicates the <b>DockingIndicatorPosition</b> of the
		/// indicator being created.</param>
		/// <param name="centerIndicatorForm">Provides the central indicator instance or null.</param>
		/// <returns>A new <see cref="DockingIndicator"/>.</returns>
		[SecurityPermission(SecurityAction.Assert, UnmanagedCode=true)]
		// Created to avoid CreateDockingIndicator being stopped by the JIT due to a security permission demand
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode=true)]
        private DockingIndicatorFormUntrusted CreateDockingIndicatorUnsafe( DockingIndicatorPosition position, DockingIndicatorFormUntrusted centerIndicatorForm )
        {
            DockingIndicatorForm indicator;
				indicator = new DockingIndicatorForm(this, position, centerIndicatorForm);
			return indicator;
		}

		/// <summary>
		/// Returns the <b>IComparer</b> used for sorting the indicators.
		/// </summary>
		private IComparer IndicatorsComparer
		{
			get
			{
				// Created once on first use and reused for every later sort.
				if ( null == this.comparer )
					this.comparer = new DockingIndicatorComparer();

				return this.comparer;
			}
		}

		private DockedLocation GetDockedLocation( DockingIndicatorFormUntrusted indicator )
		{
			return this.GetDockedLocation( indicator, indicator.DockTarget );
		}

		private DockedLocation GetDockedLocation( DockingIndicatorFormUntrusted indicator, DockTarget dockTarget )
		{
			DockablePaneBase paneUnderCursor = this.PaneUnderCursor;

			// A center guide over a docked pane takes that pane's dock area location; otherwise
			// the target decides, and any target not listed counts as floating.
			if ( indicator.IsCenterIndicator && paneUnderCursor != null && paneUnderCursor.DockAreaPane != null )
				return paneUnderCursor.DockAreaPane.DockedLocation;

			switch ( dockTarget )
			{
				case DockTarget.Bottom:
					return DockedLocation.DockedBottom;

				case DockTarget.Left:
					return DockedLocation.DockedLeft;

				case DockTarget.Right:
					return DockedLocation.DockedRight;

				case DockTarget.Top:
					return DockedLocation.DockedTop;

				default:
					return DockedLocation.Floating;
			}
		}

		private void GiveCenterIndicatorToGlobalIndicators( DockingIndicatorFormUntrusted centerIndicator )
		{
			// A null centerIndicator is passed on as well and clears the reference on every other
			// form.
			foreach ( DockingIndicatorFormUntrusted indicator in this.indicators )
			{
				// Do not check for the center indicator not being
				// null - that is a perfectly valid value indicating
				// there is no center indicator.
				if ( indicator != centerIndicator )
					indicator.CenterIndicatorForm = centerIndicator;
			}
		}
		#endregion	// Private Methods

		#region Properties

		internal DockingIndicatorInfo ActiveIndicatorInfo
		{
			get
			{
				// fist, look for a central indicator
				foreach ( DockingIndicatorFormUntrusted indicator in this.indicators )
				{
					if ( ((Control)(indicator)).Visible )
					{
						DockTarget dockTarget = indicator.DockTarget;

						if ( dockTarget != DockTarget.None )
						{
							return new DockingIndicatorInfo( 
								dockTarget,
								indicator.Position,
								this.PaneUnderCursor,
								this.GetDockedLocation( indicator, dockTarget ) );
						}
					}
				}

				// no central indicator was found.. null will suffice
				return null;
			}
		}

		internal Control ControlUnderCursor
		{
			get
			{
				Control control = null;

				// see if the cursor is over a pane's control
				DockablePaneBase paneUnderCursor = PaneUnderCursor;

				// Falls back to the host control only when the cursor is not on a splitter bar, so
				// a splitter bar gives null.
				UIElement paneUnderCursorElement = paneUnderCursor == null ? null : paneUnderCursor.Element;
				if ( paneUnderCursorElement != null )
				{
						control = paneUnderCursorElement.Control;
				}

				// as a last resort, use the host form
				if ( control == null && this.isCursorOverSplitterBar == false )
					control = dockManager.HostControl;

				// This getter also records the result, so simply reading it updates the state used
				// by ShouldRecreateDockingIndicators.
				if ( this.prevControlUnderCursor != control )
					this.prevControlUnderCursor = control;

				return control;
			}
		}



		internal Point CurrentMousePosition
		{
			get
			{
				// The default Point means no position was set, so the live cursor position is
				// used; a stored position of exactly (0,0) cannot be told apart from that default.
				if ( this.currentMousePosition == DockingIndicatorManager.DefaultCurrentMousePosition )
					return Control.MousePosition;

				return this.currentMousePosition;
			}

			set
			{
				this.currentMousePosition = value;
			}
		}



		/// <summary>
		/// Gets the <see cref="DockingIndicators"/> that should be displayed.
		/// </summary>
		internal DockingIndicators DockingIndicatorsToDisplay
		{
			get
			{
				// no DockingIndicators will be shown without a HostControl
				if ( this.dockManager.HostControl == null )
					return DockingIndicators.None;

				Point cursorPos = this.dockManager.HostControl.PointToClient( this.CurrentMousePosition );

				DockablePaneBase paneUnderCursor = PaneUnderCursor;

				// Inside the unpinned tab area the edge guides always show; the center guide joins
				// them only over the inner dock area or a pane.
				if ( this.dockManager.InnerUnpinnedTabAreaBounds.Contains( cursorPos ) )
				{
					// in the dockmanager return the global and the central indicators
					if ( IsCursorOverHostControl || paneUnderCursor != null )
						return DockingIndicators.GlobalAndCentral;

					return DockingIndicators.Global;
				}

				// over a pane
				if ( paneUnderCursor != null && 
					paneUnderCursor.DockedState == DockedState.Docked )
				{
					return DockingIndicators.Central;
				}

				return DockingIndicators.None;
			}
		}



		/// <summary>
		/// Gets the associated <b>UltraDockManager</b>.
		/// </summary>
		internal UltraDockManager DockManager
		{ 
			get
			{
				return this.dockManager;
			}
		}



		internal DockablePaneBase PaneUnderCursor
		{
			get
			{
				DockablePaneBase paneUnderCursor = null;

				WindowDockingArea containerToIgnore = null;

				// When a dock area is being dragged, its own container is left out of the search.
				if ( this.dragManager.DragPane is DockAreaPane )
					containerToIgnore = ( (DockAreaPane)this.dragManager.DragPane).Container;

				PaneLocator locator = new PaneLocator( this.dockManager );
				locator.IncludeControlPanes = true;
				locator.IncludeAutoHideControl = false;
				locator.IncludeUnpinnedTabAreas = false;
				locator.IncludeSplitterBars = false;

				locator.FindPaneElement( this.CurrentMousePosition, containerToIgnore, this.dragManager.DragPane );

				this.isCursorOverSplitterBar = locator.IsCursorOverSplitterBar;

				UIElement element = locator.Element;

				if ( element == null || this.isCursorOverSplitterBar )
					return null;

				paneUnderCursor = element.GetContext( typeof( DockablePaneBase ), true ) as DockablePaneBase;

				// An unselected pane in a tab group is swapped for the selected tab of its parent
				// group.
				if ( paneUnderCursor != null && paneUnderCursor.PaneStyle == ChildPaneStyle.TabGroup && !paneUnderCursor.IsSelectedTab && paneUnderCursor.Parent != null )
					paneUnderCursor = paneUnderCursor.Parent.SelectedTabPane;

				// If the cursor is over a tab then get the selected pane
				if ( element is Infragistics.Win.UltraWinTabs.TabGroupUIElement ||
					element is Infragistics.Win.UltraWinTabs.TabLineUIElement   ||
					( paneUnderCursor as DockableGroupPane != null && paneUnderCursor != this.dragManager.DragPane ) )
				{
					DockableGroupPane groupPane = paneUnderCursor as DockableGroupPane;
					if ( groupPane != null && groupPane.SelectedTabPane != null )
						paneUnderCursor = groupPane.SelectedTabPane;
				}

				// never return the dragged pane
				if ( paneUnderCursor != null && 
					paneUnderCursor == this.dragManager.DragPane && 
					paneUnderCursor.PaneStyle != ChildPaneStyle.TabGroup )
				{
					paneUnderCursor = null;
				}

				return paneUnderCursor;
			}
		}

		/// <summary>
		/// Gets whether the mouse cursor is over the dock area of the host control.
		/// </summary>
		private bool IsCursorOverHostControl
		{
			get
			{
				// No handle or a disposed host gives false, so PointToClient is never called on
				// it.
				if ( this.dockManager.HostControl == null ||
					!this.dockManager.HostControl.IsHandleCreated ||
					this.dockManager.HostControl.IsDisposed )
					return false;

				Point cursorPos = this.dockManager.HostControl.PointToClient( this.CurrentMousePosition );

				if ( this.dockManager.InnerDockAreaBounds.Contains( cursorPos ) )
					return true;

				return false;
			}
		}

		#endregion // Properties

	}
}
