using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using Misc = Infragistics.Shared;
using WinMisc = Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinDock.Design;
using UIElementBorderStyle = Infragistics.Win.UIElementBorderStyle;

namespace Infragistics.Win.UltraWinDock
{
		/// <summary>
		/// Component that provides support for pane based docking in a control/form.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>UltraDockManager</b> provides support for creating multiple panes within a
		/// container control or form that can be docked, shown as tabs, autohidden or floated in separate windows.
		/// Panes are based upon the ControlPane class hierarchy.</p>
		/// <p class="body">The standard window types can be defined by assigning values to the individual elements
		/// within the WindowsSettings object which control the appearance of caption areas, gripper areas, tab
		/// groups and more. To illustrate some of the possible window styles, the following images show the same set
		/// of panes in various states.</p>  
		/// <p class="body">The first image demonstrates the look of the UltraDockManager as it appears within Visual
		/// Studio.</p>
        /// <p class="body"><img src="images/DockManagerControlLookVSNET2003.jpg" alt="DockManager with VS.NET Look" align="middle"/>
        /// </p>
        /// <p class="body">The second image demonstrates how panes can be docked alongside one another, 
		/// and show other panes as tabs.</p> 
        /// <p class="body"><img src="images/DockManagerControlLook1.jpg" alt="DockManager with Docked Panes" align="middle"/>
        /// </p>
        /// <p class="body">In the third image, one pane is being hovered over causing it to pop out over the rest of
		/// the client area. In addition, the active tabs display their captions instead of the tab item text.</p> 
        /// <p class="body"><img src="images/DockManagerControlLook2.jpg" alt="DockManager with Docked Panes and Active Pane Popped Out" align="middle"/>
        /// </p>
        /// <p class="body">In the fourth image, one pane is fully autohidden, demonstrating that panes are always 
		/// reachable.</p> 
        /// <p class="body"><img src="images/DockManagerControlLook3.jpg" alt="DockManager with Full Screen Pane" align="middle"/>
        /// </p>
        /// <p class="body">In the last image, two panes are being displayed within a floating window container.</p> 
        /// <p class="body"><img src="images/DockManagerControlLook4.jpg" alt="DockManager with Two Panes being shown in a Floating Window Container" align="middle"/>
        /// </p>
		/// <p class="body">
		/// The specialized appearance object properties can also be used to emulate the look of the Microsoft Outlook 
		/// style docking windows. The first image demonstrates the standard Microsoft Outlook XP appearance with a 
		/// single pane autohidden.</p> 
        /// <p class="body"><img src="images/DockManagerMSOutlook1.png" alt="DockManager with emulated Outlook XP" align="middle"/>
        /// </p>
        /// <p class="body">The next image displays four panes also autohidden demonstrating that the tabs are
		/// arranged the same way as when docked to either side of the form.</p> 
        /// <p class="body"><img src="images/DockManagerMSOutlook2.png" alt="DockManager with emulated Outlook XP" align="middle"/>
        /// </p>
        /// <p class="body">In the last image, all four panes have been splitted so that multiple panes can be
		/// simultaneously visible, a feature unique to the UltraDockManager.</p> 
        /// <p class="body"><img src="images/DockManagerMSOutlook3.png" alt="DockManager with emulated Outlook XP" align="middle"/>
        /// </p>
		/// <p class="body">Similarly, the visual appearance of Microsoft Outlook 2003 docking bars can be implemented
		/// by changing the Appearance properties. The images below demonstrate the recreation of the
		/// Microsoft Outlook 11 window appearance.</p>
        /// <p class="body"><img src="images/DockManagerMSOutlook4.png" alt="DockManager with emulated Outlook 11" align="middle"/>
        /// </p>
        /// <p class="body"><img src="images/DockManagerMSOutlook5.png" alt="DockManager with emulated Outlook 11" align="middle"/>
        /// </p>
        /// <p class="body">Also the UltraDockManager can reproduce the visual style and functionality of the Windows Media Player, 
		/// shown below:</p>
        /// <p class="body"><img src="images/DockManagerControlLook5.png" alt="UltraDockManager WinMediaPlayer" align="middle"/>
        /// </p>
        /// </remarks>
		public partial class UltraDockManager : UltraComponentControlManagerBase, IUltraLicensedComponent, ISupportInitialize, ISerializable, IDeserializationCallback, IImageListProvider
		{
			#region OnSubObjectPropChanged

		/// <summary>
		/// Called when there is a property change of a sub object.
		/// </summary>
		/// <param name="propChangeInfo">Object containing the property change information.</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			if ( !this.IsInitializing )
			{
				switch ( (PropertyIds)propChangeInfo.PropId )
				{
					// Remove any unused dock areas every time a pane is removed or the control panes
					// are cleared.
					//
					case PropertyIds.ControlPaneRemoved:
					case PropertyIds.ControlPaneClear:
						this.RemoveUnreferencedDockAreas( );
						break;
				}
			}

			// If the Pinned property of the pane changes then we need to update the
			// tab areas.
			//
			// ----------------------------------------------------------------------
			Enum id = propChangeInfo.FindTrigger( null ).PropId;
			if ( id is PropertyIds && (PropertyIds)id == PropertyIds.Pinned )				
			{
				this.InvalidateUnpinnedTabAreas( true, true );
			}
			// ----------------------------------------------------------------------

			// Verify the pane control elements if the show caption property changes.
			//
			if ( id is PropertyIds && ! this.IsLayoutSuspended && (PropertyIds)id == PropertyIds.ShowCaption )
			{
                this.DirtyChildElements();
				foreach ( DockAreaPane pane in this.DockAreas )
				{
					// Areas whose container is missing or disposed have no elements to verify and
					// are skipped.
					if ( null != pane.Container && ! pane.Container.IsDisposed )
						this.VerifyPaneControlElements( pane.Container );
				}				
			}

			// Don't generate PropertyChange events if the size ids only changed during design
			// time. This is because the form designer uses the PropertyChange events to figure
			// out when the host form needs to be redesigned. So it goes ahead and writes out all
			// the properties. See ShouldSerial... methods for more information.
			//
			if ( this.IsDesignMode && id is PropertyIds && (PropertyIds)id == PropertyIds.Size )
				return;

			if ( this.HasSplitterBarAppearance && propChangeInfo.Source == this.splitterBarAppearanceHolder.RootAppearance )
			{
				this.InvalidateAutoHideControl( true, false );
				this.InvalidatePaneControls( false, false, false );

				this.NotifyPropChange( PropertyIds.SplitterBarAppearance, propChangeInfo );
				return;
			}

			if ( this.HasUnpinnedTabAreaAppearance && propChangeInfo.Source == this.unpinnedTabAreaAppearanceHolder.RootAppearance )
			{
				this.InvalidateUnpinnedTabAreas( true, false );
				
				this.NotifyPropChange( PropertyIds.UnpinnedTabAreaAppearance, propChangeInfo );
				return;
			}

			if ( propChangeInfo.Source == this.controlPanes )
			{
				// The pane collection version is only bumped when the collection itself changed,
				// meaning there is no trigger. Changes inside a pane do not bump it.
				if( propChangeInfo.Trigger == null )
					this.IncrementPanesCollectionVersion( );

				this.NotifyPropChange( PropertyIds.ControlPanes, propChangeInfo );
				return;
			}

			if ( propChangeInfo.Source == this.appearances )
			{
				this.NotifyPropChange( PropertyIds.Appearances, propChangeInfo );
				return;
			}

			if ( propChangeInfo.Source == this.dockAreas )
			{
				this.IncrementPanesCollectionVersion( );
				this.NotifyPropChange( PropertyIds.DockAreas, propChangeInfo );
				return;
			}

			if ( propChangeInfo.Source == this.defaultGroupSettings )
			{
				// Reevaluate the fill pane after making changes to the group settings.
				//
				// ------------------------------------------------------------------
				this.InvalidatePaneControls( true, false, true );
				// ------------------------------------------------------------------

				this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.DefaultGroupSettings, propChangeInfo ) );

				// Each area's layout is resumed so that the changed settings take effect
				// immediately.
				foreach ( DockAreaPane area in this.DockAreas )
					area.ResumeLayout( );

				this.NotifyPropChange( PropertyIds.DefaultGroupSettings, propChangeInfo );
				return;
			}

			if ( propChangeInfo.Source == this.defaultPaneSettings )
			{
				this.InvalidateUnpinnedTabAreas( true, true );

				// Reevaluate the fill pane after making changes to the pane settings.
				//
				// ------------------------------------------------------------------
				this.InvalidatePaneControls( true, false, true );
				// ------------------------------------------------------------------
			
				this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.DefaultPaneSettings, propChangeInfo ) );

				foreach ( DockAreaPane area in this.DockAreas )
					area.ResumeLayout( );

				this.NotifyPropChange( PropertyIds.DefaultPaneSettings, propChangeInfo );
				return;
			}

			// Navigator settings changes are deliberately not forwarded as property changes.
			if ( propChangeInfo.Source is NavigatorSettings )
			{
				return;
			}
		}

			#endregion //OnSubObjectPropChanged

			#region Dispose

		/// <summary>
		/// Releases the managed and unmanaged resources used by this <see cref="UltraDockManager"/> and optionally releases the managed resources.
		/// </summary>
		/// <remarks>
		/// <p class="body">Refer to the <see cref="System.ComponentModel.Component"/> Dispose methods for more information.</p>
		/// </remarks>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				// This flag is set first so that the teardown triggered by clearing HostControl
				// sees IsDisposing.
				this.isDisposing = true;

				// Clearing the host unhooks it and destroys the containers while the collections
				// below still exist.
				this.HostControl = null;

				if ( null != this.tooltip )
				{
					this.tooltip.Dispose();
					this.tooltip = null;
				}

				if ( null != this.unpinnedTabAreaAppearanceHolder )
				{
					// Each handler is detached before the Reset or Dispose, so clearing the sub
					// object does not call back into this manager.
					this.unpinnedTabAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.unpinnedTabAreaAppearanceHolder.Reset( );
					this.unpinnedTabAreaAppearanceHolder = null;
				}
				
				if ( null != this.splitterBarAppearanceHolder )
				{
					this.splitterBarAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.splitterBarAppearanceHolder.Reset( );
					this.splitterBarAppearanceHolder = null;
				}
				if ( null != this.appearances && ! this.appearances.Disposed )
				{
					this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.appearances.Dispose( );
					this.appearances = null;
				}

				if ( null != this.dockAreas && ! this.dockAreas.Disposed )
				{
					this.dockAreas.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.dockAreas.Dispose( );
					this.dockAreas = null;
				}

				if ( null != this.controlPanes && ! this.controlPanes.Disposed )
				{
					this.controlPanes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.controlPanes.Dispose( );
					this.controlPanes = null;
				}

				if ( null != this.defaultGroupSettings  && ! this.defaultGroupSettings.Disposed )
				{
					this.defaultGroupSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.defaultGroupSettings.Dispose( );
					this.defaultGroupSettings = null;
				}

				if ( null != this.defaultPaneSettings  && ! this.defaultPaneSettings.Disposed )
				{
					this.defaultPaneSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.defaultPaneSettings.Dispose( );
					this.defaultPaneSettings = null;
				}

				if ( null != this.paneButtonImages )
				{
					// Images and their streams are released together, because the images were
					// created from those streams.
					foreach ( Image image in this.paneButtonImages )
						if ( null != image )
							image.Dispose( );

					foreach ( Stream stream in this.paneButtonImageStreams )
						if ( null != stream )
							stream.Close( );

					this.paneButtonImages = null;
					this.paneButtonImageStreams = null;
				}

				if ( null != this.contextMenuManager )
				{
					this.contextMenuManager.Popup -= new EventHandler( this.OnMenuPopup );
					this.contextMenuManager.Dispose( );
					this.contextMenuManager = null;
				}

				// Delete saved UltraDockManager settings when the manager is disposed.
				//
				this.DeleteSavedManagerSettings( );

				if ( this.parentManager != null )
					this.parentManager.Clear();

				// A static event would keep this manager alive, so the handler must be removed.
				Office2007ColorTable.ColorSchemeChanged -= OnOffice2007ColorSchemeChanged;
			}

			base.Dispose (disposing);
		}

			#endregion //Dispose

			#region methods and properties for overriding

			#region OnBeginInit

		/// <summary>
		/// Occurs when the <see cref="InitializeLayout"/> is called.
		/// </summary>
		protected virtual void OnBeginInit()
		{
		}

			#endregion //OnBeginInit

			#region OnEndInit

		/// <summary>
		/// Occurs when the <see cref="InitializeLayout"/> is complete.
		/// </summary>
		protected virtual void OnEndInit()
		{
		}

			#endregion //OnEndInit

			#region GetObjectData

		/// <summary>
		/// Implements outer level serialization.
		/// </summary>
		/// <param name="info"><see cref="System.Runtime.Serialization.SerializationInfo"/> in which to store the serialization data.</param>
		/// <param name="context">Destination of this serialization.</param>
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
			#endregion //GetObjectData

			#region OnDeserialization

		/// <summary>
		/// Implements outer level deserialization.
		/// </summary>
		/// <param name="sender"></param>
		protected virtual void OnDeserialization(object sender)
		{
			
		}
			#endregion //OnDeserialization

			#endregion //methods and properties for overriding

			#region InitializeComponent (redone from scratch)

		private void SetupMdiChildPane( DockableControlPane pane )
		{
			// We don't need to create a container and mdi child
			// form unless we are not in design mode.
			if ( this.DesignMode )
				return;

			DockableWindow container = pane.Container;

			// first create the container
			//
			if ( container == null || container.Disposing || container.IsDisposed )
			{
				// The container is recreated when it is missing or disposed, and the pane and
				// container are linked in both directions.
				container = this.CreateDockableWindow( this.IsInheritedPane(pane), false );
				container.ControlPane = pane;
				pane.Container = container;
			}

			container.Enabled = this.Enabled;
			container.Dock = DockStyle.Fill;

			MdiChildFormBase mdiChildForm = Utilities.GetParent( container ) as MdiChildFormBase;

			if ( null == mdiChildForm )
			{
				// A new MDI child form is only created when the container is not already hosted in
				// one.
				mdiChildForm = this.CreateMdiChildForm( pane );
				mdiChildForm.MdiParent = this.HostControl as Form;
			}

			// The order is the form, then the container, then the user control inside it.
			this.ReparentControl( pane.Container, mdiChildForm );
			this.ReparentControl( pane.Control, pane.Container );

			// Explicitly initialize the pinned state to force the z-orders
			// to be updated for the two windows
			//
			pane.InitializePinnedState( true );

			// MDI child form shouldn't get shown if the manager isn't visible.
			// 
			bool isMdiMaxYes = this.IsMdiChildVisible( mdiChildForm );

			// Put the parent control into the right visible state too
			container.Visible = isMdiMaxYes;
			// The container and the form take the same visibility, so a closed pane or a hidden
			// manager never shows an empty MDI child.
			mdiChildForm.Visible = isMdiMaxYes;

			pane.VerifyIsInViewState( );
		}

		// Helper method to handle setting up the pane control hierarchy.
		//
		private void SetupPaneControl( DockablePaneBase pane )
		{
			DockAreaPane dockArea = pane.DockAreaPane;
			WindowDockingArea dockAreaContainer = null;

			dockAreaContainer = this.CreateDockAreaContainer(dockArea);
			dockAreaContainer.SuspendLayout();				

			// use the 'is' keyword to determine the type.
			//
			if ( pane is DockableControlPane )
			{
				DockableControlPane controlPane = (DockableControlPane)pane;

				// ------------------------------------------------------------------
				if ( !this.ControlPanes.Contains( pane ) )
					this.ControlPanes.Add( controlPane );
				// ------------------------------------------------------------------

				if ( this.CanCreateMdiChildForms && controlPane.IsMdiChild )
				{
					// Always pre-create the container in design time so that the
					// container has an mdi child form parent instead of ending up as a
					// separate window.
					//
					// ----------------------------------------------------------------------------------
					if ( this.IsDesignMode || this.IsInheritedDesignComponent( this ) )
					{
						// This gives the container something to reparent. It is hidden on the
						// autohide control until SetupMdiChildPane moves it into an MDI child
						// form.
						this.CreatePaneContainer( controlPane, dockAreaContainer );

						// and move it to the AutoHideControl
						((Control)controlPane.Container).Visible = false;
						this.ReparentControl( controlPane.Container, this.AutoHideControl );
					}
					// ----------------------------------------------------------------------------------

					this.SetupMdiChildPane( controlPane );
				}
				else
				{
					this.CreatePaneContainer( controlPane, dockAreaContainer );
				
					if ( pane.IsUnpinned )
					{
						// Unpinned panes live on the autohide control and are reached through a
						// tab on the area's side.
						UnpinnedTabArea area = this.GetUnpinnedAreaForPane( controlPane );

						// Add tab to that autohide control location
						//
						area.AddUnpinnedPane( controlPane );
						
						// and move it to the AutoHideControl
						this.ReparentControl( controlPane.Container, this.AutoHideControl );
					}
					else
					{
						// and move it to the container control
						//
						this.ReparentControl( controlPane.Container, dockAreaContainer );
					}
				}
			}
			else if ( pane is DockableGroupPane )
			{
				DockableGroupPane groupPane = (DockableGroupPane)pane;

				if ( groupPane.HasChildPanes() )
				{
					foreach ( DockablePaneBase childPane in groupPane.Panes )
					{
						// Groups have no container of their own. Their child panes are set up
						// recursively into the same dock area.
						this.SetupPaneControl( childPane );
					}
				}
			}

			// Try to preserve the dock style if it's set to fill.
			// 
			if ( dockAreaContainer.Dock != DockStyle.Fill || this.FillPane != dockArea )
				dockAreaContainer.Dock = DockAreaPane.DockedLocationToDockStyle ( dockArea.DockedLocation );
			
			// Update the fill pane
			//
			this.VerifyFillPane( false );

			dockAreaContainer.ResumeLayout( true );

			// Each pane receives InitializePane only once, when it is not yet initialized.
			if ( false == pane.IsInitialized )
				this.OnInitializePane( new InitializePaneEventArgs( pane, pane.AutomaticallyGenerated ) );

		}

			#endregion //InitializeComponent (redone from scratch)
		
			#region InitializePaneControls

		private void InitializePaneControls()
		{
			// Instead of destroying the panes and images up front, we want to mark
			// flags that are used to determine whether these objects are actually
			// unused after the pass.
			//
			for ( int i = this.DockableWindows.Count - 1; i >= 0; i-- )
			{
				Control control = this.DockableWindows[i] as Control;
				if ( !control.IsDisposed && !control.Disposing )
				{
					this.UnusedDockableWindows.Add( control );
					this.DockableWindows.Remove( control );
				}
			}

			for ( int i = this.WindowDockingAreas.Count - 1; i >= 0; i-- )
			{
				Control control = this.WindowDockingAreas[i] as Control;
				if ( !control.IsDisposed && !control.Disposing )
				{
					this.UnusedWindowDockingAreas.Add( control );
					this.WindowDockingAreas.Remove( control );
				}
			}
			
			// First we need to tell the collections what control they are
			// initializing
			//
			this.DockAreas.InitControl( this );
			this.ControlPanes.InitControl( this );
			this.InitializeUnpinnedTabAreas( );

			// Move the autohide control to the host control. This needs to be done before
			// we call CreatePaneContainer
			this.ReparentControl( this.AutoHideControl, this.HostControl );

			// Increment the panes collections version to be sure it is updated
			//
			this.IncrementPanesCollectionVersion( );

			// initialize the panes collection
			// 
			this.UpdatePanesCollection( );

			// --------------------------------------------------------------------------------
			for ( int i = this.ControlPanes.Count - 1; i >= 0; i-- )
			{
				DockableControlPane cpane = this.ControlPanes[i];
				if ( null == cpane.Control )
					this.ControlPanes.Remove( cpane );
			}
			// --------------------------------------------------------------------------------

			//create the pane containers for each group in the DockAreas collection
			foreach ( DockAreaPane area in this.DockAreas )
			{
				// PaneAdded reclaims reused containers out of the Unused lists. Containers still
				// in those lists afterwards are treated as orphaned.
				this.PaneAdded(area);

				area.ResumeLayout();
			}

			// Now destroy whatever controls were never re-initialized.
			//
			try
			{
				// Never destroy the controls in design time because that causes problem when
				// the design mode event handler gets invoked.
				//
				if ( ! this.DesignMode )
				{
					foreach ( WindowDockingArea c in this.UnusedWindowDockingAreas )
					{
						this.DestroyControl( c );
					}
					foreach ( DockableWindow c in this.UnusedDockableWindows )
					{
						this.DestroyControl( c );
					}
				}

				this.UnusedWindowDockingAreas.Clear();
				this.UnusedDockableWindows.Clear();
				
				// The tracking lists are rebuilt from the panes' actual containers. Anything that
				// is tracked but no longer owned by a DockAreaPane or control pane ends up in the
				// Unused lists and is destroyed below.
				foreach ( WindowDockingArea c in this.WindowDockingAreas )
					this.UnusedWindowDockingAreas.Add( c );
				this.WindowDockingAreas.Clear();

				foreach ( DockAreaPane dockArea in this.DockAreas )
				{
					if ( this.UnusedWindowDockingAreas.Contains( dockArea.Container ) )
						this.UnusedWindowDockingAreas.Remove( dockArea.Container );

					this.WindowDockingAreas.Add( dockArea.Container );
				}

				foreach ( DockableWindow c in this.DockableWindows )
					this.UnusedDockableWindows.Add( c );
				
				this.DockableWindows.Clear();
				
				foreach ( DockableControlPane pane in this.ControlPanes )
				{			
					if ( null != pane.Container )
					{
						if ( this.UnusedDockableWindows.Contains( pane.Container ) )
							this.UnusedDockableWindows.Remove( pane.Container );

						this.DockableWindows.Add( pane.Container );
					}
				}

				// Floating windows
				//
				foreach ( FloatingWindowContainer floater in this.FloatingWindows )
					this.UnusedFloatingWindows.Add( floater );

				this.FloatingWindows.Clear();

				foreach ( DockAreaPane dockArea in this.DockAreas )
				{
					// A non-docked area's floating window is its container's parent. Only such
					// parents are kept; all other floating windows are destroyed.
					if ( dockArea.DockedState != DockedState.Docked && null != dockArea.Container )
					{
						// Use Utilities.GetParent since the windows docking area can be
						// parented to another tool window floating window container.
						// 
						Control floater = Utilities.GetParent( dockArea.Container );

						if ( null != floater )
						{
							if ( this.UnusedFloatingWindows.Contains( floater ) )
								this.UnusedFloatingWindows.Remove( floater );

							this.FloatingWindows.Add( floater );
						}
					}
				}

				foreach ( DockableWindow window in this.UnusedDockableWindows )
				{
					// The pane back-reference is cleared before destruction so that the destroyed
					// window no longer refers to a live pane.
					window.ControlPane = null;
					this.DestroyControl( window );
				}

				foreach ( WindowDockingArea wa in this.UnusedWindowDockingAreas )
				{
					wa.DockAreaPane = null;

					this.DestroyControl( wa );
				}

				foreach ( FloatingWindowContainer c in this.UnusedFloatingWindows )
					this.DestroyControl( c );
				
				this.UnusedFloatingWindows.Clear();

				// Pooled, non-disposed controls stay listed for reuse. Only disposed ones are
				// pruned.
				this.RemoveDisposedControls( this.UnusedDockableWindows );
				this.RemoveDisposedControls( this.UnusedWindowDockingAreas );
			}
			catch ( Exception ) { }

			// Finally we need to verify the client element position and
			// initialize any new panes
			//
			foreach ( DockAreaPane area in this.DockAreas )
			{
				this.PaneAdded(area);

				area.ResumeLayout();
			}

			// The panes are initialized in design-time as well. this.panesCollection is used
			// instead of this.ControlPanes as the latter doesn't contain panes embedded in
			// groups whereas the former does.
			//
			foreach ( DictionaryEntry de in this.panesCollection )
			{
				DockablePaneBase pane = de.Value as DockablePaneBase;

				if ( !pane.IsInitialized )
					this.OnInitializePane( new InitializePaneEventArgs( pane, false ) );
			}
		}

		/// <summary>
		/// This method removes controls from the control list that have been disposed.
		/// </summary>
		/// <param name="controlList"></param>
		private void RemoveDisposedControls( ArrayList controlList )
		{
			for ( int i = controlList.Count - 1; i >= 0; i-- )
			{
				Control c = controlList[i] as Control;
				if ( null != c && c.IsDisposed )
					controlList.RemoveAt( i );
			}
		}

			#endregion //InitializePaneControls

			#region IsContainedPaneBeingRepositioned

		private bool IsContainedPaneBeingRepositioned( DockAreaPane dockArea )
		{
			// Missing, disposed or foreign areas are never treated as repositioning, and neither
			// is any area while the manager is disposing.
			if ( null == dockArea || this.IsDisposing ||
				! this.DockAreas.Contains( dockArea ) || dockArea.Disposed )
				return false;

			return null != this.FindPaneWithCriteria( dockArea, new	DoesPaneMeetCriteria( this.ContainsPaneBeingReparented ) );
		}

		private bool ContainsPaneBeingReparented( DockablePaneBase pane, object criteria )
		{
			// If the pane is not being repositioned, it can't be being reparented.
			//
			if ( !pane.IsBeingRepositioned )
				return false;

			DockAreaPane dockArea = criteria as DockAreaPane;

			// Check the parent docked pane to see if it is the specified pane
			// being repositioned.
			//
			if ( dockArea.DockedState == DockedState.Docked && pane.ParentDocked != null )
			{
				if ( dockArea == pane.ParentDocked || dockArea.Contains( pane.ParentDocked, true ) )
					return true;
			}

			if ( dockArea.DockedState == DockedState.Floating && pane.ParentFloating != null )
			{
				if ( dockArea.Contains( pane.ParentFloating, true ) || dockArea == pane.ParentFloating )
					return true;
			}

			return false; 
		}

			#endregion //IsContainedPaneBeingRepositioned

			#region IsFloatingWindowVisible
		
		// Methods used to determine if the specifed control is truely visible
		//
		internal bool IsFloatingWindowVisible( FloatingWindowContainer floater )
		{
			if ( null == floater.DockAreaPane )
				return false;

			// The checks run from cheapest to costliest, and any hidden ancestor or setting hides
			// the floater.
			if ( !this.Visible || !this.ShowFloatingWindows )
				return false;

			if ( this.HideFloatingWindowsAtDesignTime && this.IsDesignMode )
				return false;

			if ( this.HostControl == null || ! this.HostControl.Visible )
				return false;
	
			// if the dockAreaPane is being repositioned
			// then always return true since we don't want a bunch of flashing
			// going on
			if ( this.IsContainedPaneBeingRepositioned( floater.DockAreaPane )  )
				return true;

			return floater.DockAreaPane.IsVisible; 
		}

		internal bool IsMdiChildVisible( MdiChildFormBase mdiChild )
		{
			if ( null == mdiChild.Pane )
				return false;

			// An MDI child is shown for any pane that is not closed while the manager is visible,
			// regardless of the pane's own visibility.
			if ( !this.Visible || mdiChild.Pane.Closed )
				return false;
			
			return true;

		}

		internal bool IsWindowDockingAreaVisible( WindowDockingArea dockingArea )
		{
			if ( null == dockingArea.DockAreaPane )
				return false;

			if ( !this.Visible )
				return false;


			// if the dockAreaPane is being repositioned
			// then always return true since we don't want a bunch of flashing
			// going on
			if ( dockingArea.DockAreaPane.DockedState == DockedState.Floating &&
				this.IsContainedPaneBeingRepositioned( dockingArea.DockAreaPane )  )
				return true;

			return dockingArea.DockAreaPane.IsVisible;
		}
			
			#endregion //IsFloatingWindowVisible

			#region CreateDockAreaContainer

		private WindowDockingArea CreateDockAreaContainer( DockAreaPane pane )
		{
			// The name is inverted here: this flag is true only for floating areas, which get
			// their own FloatingWindowContainer. Other areas are parented to the host control.
			bool isDocked = (pane.DockedLocation == DockedLocation.Floating );

			WindowDockingArea container = pane.Container;
			
			if ( container == null || container.Disposing || container.IsDisposed )
			{
				container = this.CreateDockingArea( this.IsInheritedPane(pane), false );
				container.DockAreaPane = pane;
				pane.Container = container;
				container.Size = pane.Size;

				if ( isDocked )
				{
					FloatingWindowContainer floater = this.CreateFloatingWindow();
					
					this.ReparentControl( container, floater );
					// Owning the floater by the host form keeps it above that form.
					floater.Owner = this.hookedHostControlForm;
					floater.Initialize( pane );
				}
				else
				{
					this.ReparentControl( container, this.HostControl );
				}
			}
			else if ( this.UnusedWindowDockingAreas.Contains( container ) )
				this.UnusedWindowDockingAreas.Remove( container );
			

			// Try to preserve the dock style if it's set to fill.
			// 
			if ( container.Dock != DockStyle.Fill || this.FillPane != pane )
				container.Dock = DockAreaPane.DockedLocationToDockStyle ( pane.DockedLocation );

			return container;
		}

			#endregion //CreateDockAreaContainer

			#region FindPaneWithCriteria and DoesPaneMeetCriteria

		/// <summary>
		/// Adds the pane to the specified control pane collection if it is a control pane
		/// that the collection doesn't contain yet. Always returns false so that every pane is visited.
		/// </summary>
		/// <param name="pane"></param>
		/// <param name="collection"></param>
		/// <returns></returns>
		private bool DoesControlPaneExist( DockablePaneBase pane, object collection )
		{
			if ( pane is DockableControlPane )
			{
				DockableControlPanesCollection cpc = collection as DockableControlPanesCollection;

				if ( null != cpc && ! cpc.Contains( pane ) )
				{
					cpc.Add( (DockableControlPane)pane );
				}
			}

			// Returning false means the search never matches, so FindPaneWithCriteria visits every
			// pane just to collect the control panes.
			return false;
		}

		private bool DoesPaneIdMatch( DockablePaneBase pane, object id )
		{
			// The comparison is case sensitive and culture aware. A null or non-string id only
			// matches a null value.
			return String.Compare( id as string, pane.InternalIdString, false, System.Globalization.CultureInfo.CurrentCulture ) == 0;
		}

		private bool DoesPaneKeyMatch( DockablePaneBase pane, object key )
		{
			return String.Compare( key as string, pane.Key, false, System.Globalization.CultureInfo.CurrentCulture ) == 0;
		}

		private DockablePaneBase FindPaneWithCriteria( object criteria, DoesPaneMeetCriteria criteriaCheck )
		{
			if ( null == criteriaCheck )
				throw new ArgumentNullException( SR.GetString( "LE_V2_Exception_48" ) );

			// The pane cache is refreshed first so that the search sees the current tree.
			this.UpdatePanesCollection();

			foreach ( DictionaryEntry de in this.panesCollection )
			{
				DockablePaneBase pane = de.Value as DockablePaneBase;

				if ( null != pane )
				{
				
					if ( criteriaCheck( pane, criteria ) )
						return pane;
				}
			}

			return null;
		}

			#endregion //FindPaneWithCriteria and DoesPaneMeetCriteria

			#region OnOffice2007ColorSchemeChanged

		private void OnOffice2007ColorSchemeChanged(object sender, EventArgs e)
		{
			Control control = this.HostControl;

			// Invoke re-enters this handler on the host control's UI thread, so the repaint below
			// always runs there. Invoke failures, such as when the host handle is already gone,
			// are swallowed because a missed repaint is harmless.
			if (control != null && control.InvokeRequired)
			{
				try { control.Invoke(new EventHandler(this.OnOffice2007ColorSchemeChanged)); }
				catch { /* Just ignore if invoking fails. */ }
				return;
			}
			if (this.WindowStyleResolved == WindowStyle.Office2007)
                this.DirtyChildElements();
		}

			#endregion //OnOffice2007ColorSchemeChanged

			#region SetTabOrder

		// Method to set the tabs appropriately for the ContainedControl objects
		//
		private void SetTabOrder()
		{
			// Tab indexes start after the highest index among the host's controls. For example,
			// host controls with indexes 0, 3 and 5 put the first pane at 6. With no host or no
			// controls, the numbering starts at 0.
			int nextControlPaneTabIndex = -1;

			if ( this.HostControl != null )
			{
				// first find the next available tab index in the host control
				foreach( Control control in this.HostControl.Controls )
				{
					nextControlPaneTabIndex = Math.Max( nextControlPaneTabIndex, control.TabIndex );
				}
			}

			// increment the next available tab index
			nextControlPaneTabIndex++;
			
			// now start recursively setting the DockControlBase tab order
			foreach( DockAreaPane pane in this.DockAreas )
			{
				this.SetTabOrder( pane, ref nextControlPaneTabIndex );
			}
		}

		/// <summary>
		/// Helper used to recursively set the TabIndex for each ContainedControl
		/// </summary>
		/// <param name="pane"></param>
		/// <param name="nextControlPaneTabIndex"></param>
		private void SetTabOrder( DockablePaneBase pane, ref int nextControlPaneTabIndex )
		{
			if ( pane == null )
				return;

			DockableControlPane controlPane = pane as DockableControlPane;

			if ( controlPane != null )
			{
				// if the control pane has a valid control set its tab index
				// and increment the nextControlPaneTabIndex value
				if( controlPane.ContainingControl != null )
				{
					// The counter is clamped to 0 so that TabIndex is never given a negative
					// value.
					if ( nextControlPaneTabIndex < 0 )
						nextControlPaneTabIndex = 0;

					// The indexes follow depth-first order through groups, one per pane that has a
					// containing control.
					controlPane.ContainingControl.TabIndex = nextControlPaneTabIndex++;
				}
			}
			else
			{
				DockableGroupPane groupPane = pane as DockableGroupPane;

				if ( groupPane != null )
				{
					foreach( DockablePaneBase childPane in groupPane.Panes )
					{
						this.SetTabOrder( childPane, ref nextControlPaneTabIndex );
					}
				}
			}
		}
		
			#endregion //SetTabOrder

			#region Control Manager methods

				#region InitializeComponent

		// Tells if the InitializeComponent is being executed.
		//
		internal bool InitializingComponent
		{
			get
			{
				return this.initializingComponent;
			}
		}

		internal void InitializeComponent()
		{
			// Can't initialize design-time serialization settings.
			if ( this.loadingBaseClassSettings )
				return;

			this.SuspendLayout();
			
			// use separate flag to prevent sub methods (like OnError in ControlDesigner class )
			// from invoking methods that rely on this manager being fully initialized
			//
			this.initializing = true;

			this.initializingComponent = true;

			// Batch updates until initialization is complete. This will prevent lots of stuff like pass execution,
			// windows manager's panel collection invalidating, pane visibility verification, control object
			// getting generaed, etc. which will improve performance significantly.
			// 
			bool oldUpdating = this.IsUpdating;
			if ( ! oldUpdating )
				this.BeginUpdate( );

			// Temporarily turn off is in view event firing. All the autohide tabs will need to be created
			// eventually anyways. So instead of firing the events here and in the end, just fire it once
			// at the end.
			//
			this.SuspendIsInViewEvents( );

			try
			{				
				if ( this.HostControl != null )
				{
					// initialize the managed controls
					//
					this.CreateManagedControls();

					// We need to reset the initializing flag to false
					// so that the pane containers are properly created
					//
					this.initializing = false;
				
					this.InitializePaneControls( );

					// Now that the panes have been created, we can set the initializing state back
					// to true
					//
					this.initializing = true;

					this.InitializeContextMenus( );

					this.InitializeControlFonts( );
				}

				// Hide the autohide control until we actually show it
				//
				if ( null != this.autoHideControl )
					this.autoHideControl.Visible = false;

				// Need to hook host control at end of initialize component.
				// When docking panes manually, the host control is already added to the
				// controls collection at this point.
				//
				this.HookHostControl();

				this.activePane = null;

				this.InitializeHostFormActivationState( );
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}

			// Notify active pane change.
			// 
			this.NotifyPossibleActivePaneChange( );

			this.InitializeAllowDrop( this.AllowDrop );

			if ( ! oldUpdating )
				this.EndUpdate( );

			//do any post initialize logic
			//
			this.initializing = false;

			this.initializingComponent = false;
			
			this.ResumeLayout();
        }

			#endregion //InitializeComponent

			#region IsUnhooking

		internal bool IsUnhooking
		{
			get
			{
				return this.isUnhooking;
			}
		}

			#endregion //IsUnhooking

			#region UninitializeComponent

		private void UninitializeComponent()
		{
			if ( this.HostControl == null )
				return;

			// Batch updates until uninitialization is complete.
			// 
			bool oldUpdating = this.IsUpdating;
			bool oldLayoutSuspended = this.SuspendLayout();
			if ( ! oldUpdating )
				this.BeginUpdate( );

			try
			{
				// take the panes off the host control
				try
				{
					// This flag lets callers detect teardown while panes and containers are being
					// removed.
					this.isUnhooking = true;

					// Set this flag indicating whether to show resize borders of the floating window
					// containers based on whether the host form is getting disposed. It gets reset
					// in the finally in this method.
					//
					// ------------------------------------------------------------------------------------------
					this.isUnhookingDuringDispose = this.isDisposing && null != this.hookedHostControlForm
						&& ( this.hookedHostControlForm.IsDisposed || this.hookedHostControlForm.Disposing );
					// ------------------------------------------------------------------------------------------

					// Need to unhook the control BEFORE we clear all the pane stuff.
					// Otherwise the HostControl.Paint event handler calls dirty child elements
					// and doesn't remove the pane container controls from the host control's
					// controls collection.
					//
					this.UnhookHostControl();

					foreach ( DockableControlPane pane in this.ControlPanes )
					{
						// Each pane is marked as repositioning while its container is removed, so
						// visibility checks treat it as moving and avoid flashing.
						pane.IsBeingRepositioned = true;
						this.RemoveControlPaneContainer( pane );
						pane.IsBeingRepositioned = false;
					}

					foreach ( DockAreaPane dockArea in this.DockAreas )
					{
						this.RemoveDockAreaContainer( dockArea );
					}

					// make sure we dispose of all the mdi child
					// forms that were created so that the menu items
					// get removed from the host form
					//
					foreach ( MdiChildFormBase mdiChild in this.MdiChildForms )
					{
						// Since we are removing and disposing of each mdi child form, we need to
						// remove the child window's context menu as well.
						// 
						this.RemoveContextMenu( mdiChild );

						mdiChild.Dispose( );
					}

					// now destroy all our controls
					//
					this.DestroyManagedControls();
				}
				catch ( Exception )
				{
					// The exception is rethrown unchanged. The finally block still resets both
					// unhooking flags.
					throw;				
				}
			}
			finally
			{
				// Reset the is unhooking during dispose flag.
				// 
				this.isUnhookingDuringDispose = false;
				this.isUnhooking = false;
			}

			// EndUpdate and ResumeLayout are only called if this method began them. They are
			// skipped when an exception propagates.
			if ( ! oldUpdating )
				this.EndUpdate( );

			if ( ! oldLayoutSuspended )
				this.ResumeLayout( );
		}

			#endregion //UninitializeComponent

				#region IsInitialized/IsInitializing

		/// <summary>
		/// Returns whether this manager is being initialized.
		/// </summary>
		internal bool IsInitializing
		{
			get
			{
				return this.initializing;
			}
		}

		internal bool IsInitialized
		{
			get
			{
				return !this.initializing;
			}
		}

				#endregion IsInitialzied/IsInitializing

				#region DestroyManagedControls

		private void DestroyManagedControls( )
		{
			// Can't destroy the managed controls in design-time serialization settings.
			//
			if ( this.loadingBaseClassSettings )
				return;

			// make sure we destroy any unpinned tabs
			//
			foreach ( UnpinnedTabArea tabArea in this.tabAreas )
			{
				this.RemoveContextMenu( tabArea );

				// When loading from a stream, the tab groups are cleared so that stale tabs are
				// not carried into the reloaded layout.
				if ( null != tabArea && this.IsLoadingFromStream )
					tabArea.TabGroups.Clear( );

				this.DestroyControl( tabArea );
			}	
				
			if ( null != this.autoHideControl )
			{
				this.DestroyControl( this.autoHideControl );
				// When loading from a stream, the autohide control is reset and kept for reuse
				// rather than released.
				if ( this.IsLoadingFromStream )
					this.autoHideControl.Reset( );
				else
					this.autoHideControl = null; 
			}
		}

			#endregion //DestroyManagedControls

				#region DestroyControl

		private System.ComponentModel.Design.IDesignerHost DesignerHost
		{
			get
			{
				return this.GetService( typeof( System.ComponentModel.Design.IDesignerHost ) ) as System.ComponentModel.Design.IDesignerHost;
			}
		}

		private void DestroyControl( Control control )
		{
			if ( null == control )
				return;

			IDesignerHost designerHost = this.DesignerHost;

			// Only these container types hold user controls that must survive destruction. Tab
			// areas and other controls are torn down with whatever they contain.
			bool reparentChildren = control is DockableWindow || control is WindowDockingArea
				|| control is AutoHideControl;

			// If we are in the process of being destroyed, then don't reparent 
			// the child controls unless in design mode.
			//
			if ( reparentChildren )
				reparentChildren = ! this.IsDisposing || this.IsDesignMode;

			if ( reparentChildren )
			{
				foreach ( Control c in control.Controls )
				{
					if ( null != c )
					{
						// Reparent the controls in the dockable window/toolwindow before 
						// reparenting the tool window itself to the host control.
						//
						if ( c is DockableWindow )
						{
							// A DockableWindow nests the user's control one level deeper. Its
							// children are moved to the host before the window itself so that they
							// are not disposed along with it.
							foreach ( Control wc in c.Controls )
							{
								if ( null != wc && ! wc.Disposing && ! wc.IsDisposed )
									this.ReparentControl( wc, this.HostControl );
							}
						}

						if ( ! c.Disposing && ! c.IsDisposed )
							this.ReparentControl( c, this.HostControl );
					}
				}
			}

			if ( control.IsDisposed ) 
				return;

			// Inherited, stream-loading or collection-initializing containers are hidden and
			// pooled in the Unused lists for reuse instead of being destroyed. While disposing
			// they are only hidden.
			if ( this.IsInheritedDesignComponent( control ) || this.IsLoadingFromStream 
				|| this.initializingCollections )
			{
				control.Visible = false;

				// ------------------------------------------------------------------
				if ( ! this.IsDisposing )
				{
					if ( control is DockableWindow )
					{
						((DockableWindow)control).ControlPane = null;
						if ( !this.UnusedDockableWindows.Contains( control ) )
							this.UnusedDockableWindows.Add( control );
					}
					else if ( control is WindowDockingArea )
					{
						((WindowDockingArea)control).DockAreaPane = null;
						if ( !this.UnusedWindowDockingAreas.Contains( control ) )
							this.UnusedWindowDockingAreas.Add( control );
					}
					else if ( control is UnpinnedTabArea )
					{
						((UnpinnedTabArea)control).TabGroups.Clear( );
						if ( !this.UnusedUnpinnedTabAreas.Contains( control ) )
							this.UnusedUnpinnedTabAreas.Add( control );
					}

					this.ReparentControl( control, this.HostControl );
				}
				// ------------------------------------------------------------------

				return;
			}
			
			// In the designer, components must be destroyed through the host so that they leave
			// the design surface. Failures there are ignored so teardown can continue.
			if ( null != designerHost )
			{
				try
				{
					designerHost.DestroyComponent( (IComponent)control );
				}
				catch { }
			}
			else
			{
				if ( control.Disposing == false )
				{
					// First we need to make sure that the host control isn't reference
					// to this control as the active control
					//
					if ( this.HostControl.ActiveControl == control )
						Utilities.SetActiveControl( this.HostControl, null );

					this.ReparentControl( control, null );

					// The control is only disposed once it is detached, or when not within a
					// closing nested host designer.
					if ( null == Utilities.GetParent( control ) || !this.IsWithinClosingNestedHostDesigner )
						control.Dispose( );
				}
			}
		}

			#endregion //DestroyControl

			#endregion //Control Manager methods
	}
}
