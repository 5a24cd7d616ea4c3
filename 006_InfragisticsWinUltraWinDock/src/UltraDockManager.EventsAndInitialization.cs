using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using Infragistics.Win.UltraWinDock;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock.Design;
using System.Security.Permissions;
using System.Security;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using System.IO;

namespace Infragistics.Win.UltraWinDock
{
	#region UltraDockManager Class
	/// <summary>
	/// Provides an object efficient interface to defining a dockable, tabbed window layout.
	/// </summary>
	/// <remarks>
	/// <p class="body">The UltraDockManager control is designed to simulate the functionality of an Visual Studio the 'IDE-like' interface through the use of a docking windows. A user will be able to move a window within several defined 'dock' areas which will cause the windows to move and resize. Additionally, controls docked in the same area will be displayed in tabbed groups. Using the appearance collection, you can brand the look of the windows, the splitter bars, and the tabs. To mark a specific control as being dockable, the ControlPane object is used. The ControlPane object allows you to set a number of properties which will effect the behavior of the control when docked, as well as how the tab will display itself.</p>
	/// </remarks>
	public partial class UltraDockManager : UltraComponentControlManagerBase, Infragistics.Shared.IUltraLicensedComponent, System.ComponentModel.ISupportInitialize, System.Runtime.Serialization.ISerializable, System.Runtime.Serialization.IDeserializationCallback, Infragistics.Win.IImageListProvider
	{
		#region Public Methods

		/// <summary>
		/// Called before a splitter is about to be dragged.  Can be canceled.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// <see cref="UltraDockManager"/> uses a number of splitter bars to determine the arrangement of <see cref="DockAreaPane"/> windows. 
		/// The user can move these bars to allocate more space to the windows on one side or another by clicking (using the mouse) on a splitter bar and dragging it to the desired location.
		/// The BeforeSplitterDrag event occurs before the splitter bar follows the move of the mouse. 
		/// To cancel the event, use the Cancel property of the <see cref="CancelablePanesEventArgs"/>, which is passed to the CancelablePanesEventHandler.
		/// To get a reference to the DockAreaPanes that would be affected by the splitter drag, use the Panes property of the <see cref="CancelablePanesEventArgs"/>.
		/// </para>
		/// </remarks>
		protected virtual void OnBeforeSplitterDrag( CancelablePanesEventArgs e )
		{
			// Every OnXxx raiser rejects a null argument with an ArgumentException after a debug
			// assertion, so derived classes and internal callers must always pass arguments.
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			// Handlers are stored in the component's Events list under a static key, so this read
			// sees subscriptions made through the matching public event; with no subscriber
			// nothing is raised and any Cancel flag keeps its initial value.
			CancelablePanesEventHandler eventDelegate = (CancelablePanesEventHandler)this.Events[UltraDockManager.EventBeforeSplitterDrag];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called just before a pane changes its dock state. Can be canceled.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event occurs when the user drags one of the <see cref="DockableControlPane"/> windows to any region other than its current location. 
		/// This event is fired when the user first picks up the window and attempts to move it.
		/// Once the user has begun to drag the window, it's up to the user when the window will re-dock (if at all). 
		/// To cancel the event, use the Cancel property of the <see cref="CancelablePaneEventArgs"/>, which is passed to the CancelablePaneEventHandler.
		/// </para>
		/// </remarks>
		protected virtual void OnBeforeToggleDockState( CancelablePaneEventArgs e )
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			CancelablePaneEventHandler eventDelegate = (CancelablePaneEventHandler)this.Events[UltraDockManager.EventBeforeToggleDockState];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called when the ControlNavigator is first shown, before positioning. 
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// The BeforeNavigatorDisplayed event occurs right before a display of the navigator. 
		/// This allows you to reposition the navigator relative to it's displayed location (like below the selected item).
		/// </para>
		/// </remarks>
		protected virtual void OnBeforeNavigatorDisplayed(BeforeNavigatorDisplayedEventArgs e)
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			BeforeNavigatorDisplayedHandler eventDelegate = (BeforeNavigatorDisplayedHandler)this.Events[UltraDockManager.EventBeforeNavigatorDisplayed];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called after a splitter is has been double clicked.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event occurs after a splitter bar has been double clicked. 
		/// To get a reference to the DockAreaPanes related to the splitter bar, 
		/// use the Panes property of the <see cref="PanesEventArgs"/>.
		/// </para>
		/// </remarks>
		protected virtual void OnDoubleClickSplitterBar( PanesEventArgs e )
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			PanesEventHandler eventDelegate = (PanesEventHandler)this.Events[UltraDockManager.EventDoubleClickSplitterBar];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called when the a DockableControlPane becomes active.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event occurs right after a <see cref="DockableControlPane"/> has been activated. 
		/// Use the Pane property of the <see cref="ControlPaneEventArgs"/> to select the pane that's being activated.
		/// </para>
		/// </remarks>
		protected virtual void OnPaneActivate( ControlPaneEventArgs e )
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			ControlPaneEventHandler eventDelegate = (ControlPaneEventHandler)this.Events[UltraDockManager.EventPaneActivate];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called when the a DockableControlPane loses active state.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		///  This event occurs right after a <see cref="DockableControlPane"/> has lost its active state. 
		/// Use the Pane property of the <see cref="ControlPaneEventArgs"/> to select the pane that's being deactivated.
		/// </para>
		/// </remarks>
		protected virtual void OnPaneDeactivate( ControlPaneEventArgs e )
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			ControlPaneEventHandler eventDelegate = (ControlPaneEventHandler)this.Events[UltraDockManager.EventPaneDeactivate];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called when the a DockableControlPane is initialized.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event occurs right after a <see cref="DockableControlPane"/> has been initialized. 
		/// Use the Pane property of the <see cref="InitializePaneEventArgs"/> to select the pane that's being initialized.
		/// </para>
		/// </remarks>
		protected virtual void OnInitializePane( InitializePaneEventArgs e )
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			InitializePaneEventHandler eventDelegate = (InitializePaneEventHandler)this.Events[UltraDockManager.EventInitializePane];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}

			// Call this method so that we can maintain the inherited Id's list properly.
			//
			e.Pane.Initialized();
		}

		/// <summary>
		/// Called when the a flyout is about to be shown
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event is called when the <see cref="Pane"/> is above to be shown as a <see cref="Appearance.Flyout"/>.
		/// The ControlPane has the ability to be configured as a 'flyout' window, meaning that the 
		/// When an auto-hide window is toggled 'open', that means that the tab is clicked in order to 
		/// cause the window to appear as a 'flyout'. The BeforeShowFlyout event is fired right before this 'open' is achieved, giving the 
		/// programmer a chance to alter the window as necessary, or prevent the open outright. To cancel the event, use the Cancel 
		/// property of the <see cref="CancelableControlPaneEventArgs"/>, which is passed to the CancelableControlPaneEventHandler.
		/// </para>
		/// </remarks>
		protected virtual void OnBeforeShowFlyout(CancelableControlPaneEventArgs e)
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			CancelableControlPaneEventHandler eventDelegate = (CancelableControlPaneEventHandler)this.Events[UltraDockManager.EventBeforeShowFlyout];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called when a flyout was and is now hidden.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event is called when the <see cref="Pane"/> that has just be closed was shown as a <see cref="Appearance.Flyout"/>.
		/// The AfterHideFlyout gives the programmer a chance to respond to the transition of the pane back to the 
		/// tab area at the boarders of the win form.
		/// </para>
		/// </remarks>
		protected virtual void OnAfterHideFlyout(ControlPaneEventArgs e)
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			ControlPaneEventHandler eventDelegate = (ControlPaneEventHandler)this.Events[UltraDockManager.EventAfterHideFlyout];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called before the navigator displays for each mdi child form on the parent form.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event occurs before the <see cref="ControlNavigator"/> is displayed, which happens when ctrl-tab is pressed in an MDI application.
		/// The InitializeNavigatorItem gives the programmer a chance to selectively enable/disable and select/deselect items when ctrl-tab is pressed 
		/// in an MDI application.
		/// </para>
		/// </remarks>
		protected virtual void OnInitializeNavigatorItem(InitializeNavigatorItemEventArgs e)
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			InitializeNavigatorItemHandler eventDelegate = (InitializeNavigatorItemHandler)this.Events[UltraDockManager.EventInitializeNavigatorItem];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called before the navigator displays for each mdi child form on the parent form and each time a child form is activated.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event occurs before the <see cref="ControlNavigator"/> is displayed, which happens when ctrl-tab is pressed in an MDI application
		/// or whenever the MDIChildActivate happens.
		/// </para>
		/// <para class="body">
		/// The InitializeNavigatorItemDescription gives the programmer a chance to change the description text of the item 
		/// that relates to the MDI form docked in the mdi container when ctrl-tab is pressed in an MDI application
		/// or whenever the MDIChildActivate happens. If the Description is set to null then the MDI form will be hidden.
		/// If it is already hidden then this property has no effect on the MDI form.
		/// </para>
		/// </remarks>
		protected virtual void OnInitializeNavigatorItemDescription(InitializeNavigatorItemDescriptionEventArgs e)
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			InitializeNavigatorItemDescriptionHandler eventDelegate = (InitializeNavigatorItemDescriptionHandler)this.Events[UltraDockManager.EventInitializeNavigatorItemDescription];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called after the pane is first displayed.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event occurs on a pane after it's been added to the <see cref="UltraDockManager"/> and a pane is becoming visible.
		/// The PaneDisplayed gives the programmer a chance to respond to a pane being displayed.
		/// </para>
		/// </remarks>
		protected virtual void OnPaneDisplayed(PaneDisplayedEventArgs e)
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			PaneDisplayedEventHandler eventDelegate = (PaneDisplayedEventHandler)this.Events[UltraDockManager.EventPaneDisplayed];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Called after the pane is last hidden.
		/// </summary>
		/// <param name="e"> - Event arguments</param>
		/// <remarks>
		/// <para class="body">
		/// This event occurs on a pane after it's been added to the <see cref="UltraDockManager"/> and a pane is becoming hidden.
		/// The PaneHidden gives the programmer a chance to respond to a pane being hidden.
		/// </para>
		/// </remarks>
		protected virtual void OnPaneHidden(PaneHiddenEventArgs e)
		{
			if ( e == null )
			{
				Debug.Fail("E can't be null");
				throw new System.ArgumentException( Infragistics.Shared.SR.GetString("LE_V2_Exception_50") );
			}

			PaneHiddenEventHandler eventDelegate = (PaneHiddenEventHandler)this.Events[UltraDockManager.EventPaneHidden];
			// Call the event
			//
			if (eventDelegate != null)
			{
				eventDelegate(this, e);
			}
		}

		/// <summary>
		/// Returns null always; it exists only to show the about dialog editor at design time and
		/// is never serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(UITypeEditor))]		
		[MergableProperty(false)]
		[DesignOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_MenuItemInfo_P_About")]
		[LocalizedCategory("LC_Design")]
		[ParenthesizePropertyName(true)]
		public Object About
		{ get { return null; } }
		#endregion //Public Methods	
    
        #region Implicit ISupportInitialize Members

        Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
        {
            get { return this.license; }
        }

        ImageList IImageListProvider.ImageList
        {
            get { return this.imageList; }
        }

        internal bool IsInitializingCollections
        {
            get { return this.initializingCollections; }
        }

		/// <summary>
		/// For Designtime - query whether a pane was inherited.
		/// </summary>
		internal bool IsInheritedPane( DockablePaneBase pane )
		{
			// Can't be inherited if we don't have a list of inherited ids
			//
			if ( this.inheritedPaneIds == null )
				return false;

			// See if we are in inherited design component before we can determine whether 
			// a specific pane was inherited.
			//
			if ( !IsInheritedDesignComponent( this ) )
				return false;

			// Only reached when an id list exists and the component is an inherited design
			// component; the list is filled in EndInit from panesCollection at run time.
			return this.inheritedPaneIds.Contains( pane.InternalIdString );
		}

		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			// At design time, when the designer host is not loading and calls arrive in a burst,
			// the collections are cleared and, for an inherited component, the saved base class
			// settings are reloaded.
			if (this.DesignMode)
			{
				IDesignerHost host = this.DesignerHost;
				bool isInheritedDesignComponent = IsInheritedDesignComponent(this);

				// The two-second window separates a designer reload burst from a fresh load: a
				// BeginInit within 2 seconds of the previous one keeps the collections, so nested
				// or repeated calls in one pass do not wipe panes already rebuilt. The first call
				// compares against the field's initial value, so it normally counts as elapsed.
				TimeSpan ts = DateTime.Now - this.timeOfPrevBeginInit;
				this.timeOfPrevBeginInit = DateTime.Now;

				// Indicates whether the elapsed time is so much that we should 
				// clear out the initialization collections
				//
				bool clearInitCollections = ts.TotalSeconds > 2.0;
                
				// If the designer host is not in the Loading state, remove all inherited
				// things so that when InitializeComponent is deserialized the collections
				// will all be built from scratch. A flag is set while the collections are
				// cleared.
				if ( host != null && !host.Loading && clearInitCollections == true )
				{
					// The flag is raised only around the Clear calls, so collection-change
					// handlers can tell a reset from a user removal through
					// IsInitializingCollections. It is not reset in a finally block, so an
					// exception from Clear leaves it set.
					this.initializingCollections = true;

					// Clear the inherited collections.
					//
					this.DockAreas.Clear();
					this.ControlPanes.Clear();

					// We should update the tab areas as well
					if ( this.tabAreas != null )
						foreach ( UnpinnedTabArea tabArea in this.tabAreas )
							if ( tabArea != null )
								tabArea.TabGroups.Clear();

					this.initializingCollections = false;

					// Only an inherited dock manager reloads its base class settings
					//
					if ( isInheritedDesignComponent )
					{
						// we need to sync up with the designer host so that it knows about the 
						// panes that it needs to serialize.
						//
						this.loadingBaseClassSettings = true;
						try
						{
							// Reloads the stream captured by SaveManagerSettings in EndInit; if
							// nothing was saved, LoadManagerSettings returns without change. The
							// flag is reset in finally so a failed load does not leave the manager
							// believing it is still loading base settings.
							this.LoadManagerSettings();
						}
						finally
						{
							this.loadingBaseClassSettings = false;
						}
					}
				}
			}

			// Both flags are set on every BeginInit, design time or not, and after any clearing
			// above, so the clearing itself runs outside the initializing state.
			this.initializing = true;

			this.initializingComponent = true;

			this.OnBeginInit();
		}

		private void SaveManagerSettings()
		{
			// Get rid of the old stream.
			this.DeleteSavedManagerSettings();

			this.msDockManager = new MemoryStream();

			try
			{
				// The assert grants the serialization formatter permission only for this frame;
				// without it a partially trusted caller would fail inside SaveAsBinary. A
				// SecurityException is swallowed, leaving an empty stream that LoadManagerSettings
				// would then try to read.
				new System.Security.Permissions.SecurityPermission( System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter ).Assert();
				this.SaveAsBinary( this.msDockManager );
			}
			catch ( SecurityException ) 
			{

			}

		}

		private void LoadManagerSettings()
		{
			if ( this.msDockManager == null )
				return;

			// Rewind before reading, since SaveAsBinary leaves the position at the end of the
			// written data.
			this.msDockManager.Position = 0;

			this.LoadFromBinary( this.msDockManager );			
		}

		private void DeleteSavedManagerSettings()
		{
			if ( this.msDockManager == null )
				return;

			this.msDockManager.Close();
			this.msDockManager = null;
		}		

		private void CheckDragDropAllowed()
		{
			// A check already queued and not yet run is not queued twice.
			if ( this.checkDragDropInvoke != null && !this.checkDragDropInvoke.IsCompleted )
				return;

			// If the host control's handle is not created yet, subscribe to "HandleCreated"
			// and perform the check once it is created.
			if ( this.HostControl == null )
				return;

			if ( !this.HostControl.IsHandleCreated )
			{
				// Subscribed once here and removed in the handler, so later handle recreation does
				// not repeat the check.
				this.HostControl.HandleCreated += this.HostControlHandleCreated;
				return;
			}

			// Queued with BeginInvoke so the check runs after the current initialization unwinds
			// and the form's own AllowDrop state is settled.
			this.checkDragDropInvoke = this.HostControl.BeginInvoke( new MethodInvoker( this.CheckDragDropCallBack ) );
		}

		private void HostControlHandleCreated( object sender, EventArgs e )
		{
			// Remove the event handler, since we're only concerned with subscribing to this for the first instantiation.
			//
			Control control = sender as Control;
			if ( control != null )
				control.HandleCreated -= this.HostControlHandleCreated;

			this.checkDragDropInvoke = this.HostControl.BeginInvoke( new MethodInvoker( this.CheckDragDropCallBack ) );
		}

		private void CheckDragDropCallBack()
		{
			// Only concerned with callback scenario if the manager is enabled for Dragging/dropping, but
			// it's not allowed given the current state of the form
			//
			if ( DesignMode || IsDisposing || !this.AllowDrop || this.CanSetAllowDrop )
			{
				if ( !this.DesignMode && !this.IsDisposing )
					this.InitializeAllowDrop( this.AllowDrop );

				return;
			}

			// If we're here, the manager has AllowDrop = true, but we're not in DesignMode, 
			// so we can display this error message to the developer if the Form.AllowDrop is false
			// also.
			//
			string caption = Infragistics.Shared.SR.GetString( "AllowDropErrorMessageTitle" );
			string errorMessage = Infragistics.Shared.SR.GetString( "AllowDropErrorMessage" );

			// Reached only when AllowDrop is true at run time and CanSetAllowDrop is false.
			MessageBox.Show( this.HostControl, errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

		void System.ComponentModel.ISupportInitialize.EndInit()
		{
			if ( !this.DesignMode )
			{
				// Graphics caching is bracketed with finally so a throwing InitializeComponent
				// cannot leave the cache on.
				DrawUtility.BeginGraphicsCaching();
				try
				{
					this.InitializeComponent();
				}
				finally
				{
					DrawUtility.EndGraphicsCaching();
				}

				// Save the dock manager settings when the license context is in design time mode.
				//
				// The license check must be within a try/catch block so that a failure to
				// obtain the license context does not prevent the initialization.
				//
				try
				{
					// The license context can throw outside a licensed host; the empty catch keeps
					// EndInit going so panes and the message filter are still set up.
					if ( LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime )
						this.SaveManagerSettings();
				}
				catch
				{
				}

				this.UpdatePanesCollection();

				// Let's now store a list of the Id's from the ControlPanes that
				// are currently associated with the UltraDockManager at the end
				// of EndInit, since these will be the ones that  get serialized to the codedom.  
				//
				if ( this.inheritedPaneIds == null )
					this.inheritedPaneIds = new ArrayList( this.panesCollection.Count );
				else
					this.inheritedPaneIds.Clear();

				foreach ( DockablePaneBase pane in this.panesCollection.Values )
					this.inheritedPaneIds.Add( pane.InternalIdString );

				// Done after the pane list is built, so the deferred check sees the final layout.
				this.CheckDragDropAllowed();

				// Maintain our own message filter when hosted on a form.
				//
				if ( this.HostControl is Form )
					this.AddMessageFilter();
			}

			this.OnEndInit();
		}

		#endregion
    
		#region Implicit ISerialization Members
		void System.Runtime.Serialization.ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Each value is written only when it differs from its default, so a reader must treat
			// an absent key as the default. For example, SplitterBarWidth is omitted at 5, and
			// DragWindowOpacity at 0.5.
			if (this.ShouldSerializeAppearances())
				info.AddValue("Appearances", this.appearances);

			if (this.autoHideDelay != UltraDockManager.AutoHideDelayDefault)
				info.AddValue("AutoHideDelay", this.autoHideDelay);

			if (this.borderStyleSplitterBars != UIElementBorderStyle.Default)
				info.AddValue("BorderStyleSplitterBars", this.borderStyleSplitterBars);

			if (this.borderStyleUnpinnedTabArea != UIElementBorderStyle.Default)
				info.AddValue("BorderStyleUnpinnedTabArea", this.borderStyleUnpinnedTabArea);

			if (this.ShouldSerializeControlPanes())
				info.AddValue("ControlPanes", this.controlPanes);

			if (this.ShouldSerializeDefaultGroupSettings())
				info.AddValue("DefaultGroupSettings", this.defaultGroupSettings);

			if (this.ShouldSerializeDefaultPaneSettings())
				info.AddValue("DefaultPaneSettings", this.defaultPaneSettings);

			if (this.dragWindowStyle != DragWindowStyle.Default)
				info.AddValue("DragWindowStyle", this.dragWindowStyle);

			if (this.ShouldSerializeCursor())
				info.AddValue("Cursor", this.Cursor);

			if (this.ShouldSerializeDockAreas())
				info.AddValue("DockAreas", this.dockAreas);

			if (this.ShouldSerializeImageSizeCaption())
				info.AddValue("ImageSizeCaption", this.imageSizeCaption);

			if (this.ShouldSerializeImageSizeTab())
				info.AddValue("ImageSizeTab", this.imageSizeTab);

			if (this.scaleImages != ScaleImage.OnlyWhenNeeded)
				info.AddValue("ScaleImages", this.scaleImages);

			if (!this.showCloseButton)
				info.AddValue("ShowCloseButton", this.showCloseButton);			

			if (!this.showFloatingWindows)
				info.AddValue("ShowFloatingWindows", this.showFloatingWindows);			

			if (this.showMaximizeButton)
				info.AddValue("ShowMaximizeButton", this.showMaximizeButton);			

			if (this.showMinimizeButton)
				info.AddValue("ShowMinimizeButton", this.showMinimizeButton);			

			if (!this.showPinButton)
				info.AddValue("ShowPinButton", this.showPinButton);			

			if (!this.showToolTips)
				info.AddValue("ShowToolTips", this.showToolTips);			

			// We need to check the underlying value's serialized status before adding the holder
			if (this.ShouldSerializeSplitterBarAppearance())
				info.AddValue("SplitterBarAppearance", this.splitterBarAppearanceHolder);

            // We need to check the underlying value's serialized status before adding the holder
			if (this.ShouldSerializeUnpinnedTabAreaAppearance())
				info.AddValue("UnpinnedTabAreaAppearance", this.unpinnedTabAreaAppearanceHolder);

			if (this.splitterBarWidth != 5)
				info.AddValue("SplitterBarWidth", this.splitterBarWidth);			

			if (!this.useDefaultContextMenus)
				info.AddValue("UseDefaultContextMenus", this.useDefaultContextMenus);			

			if (this.showUnpinnedTabAreas != DefaultableBoolean.Default)
				info.AddValue("ShowUnpinnedTabAreas", this.showUnpinnedTabAreas);			

			if ( this.captionButtonStyle != UIElementButtonStyle.Default )
				info.AddValue( "CaptionButtonStyle", this.captionButtonStyle );

			if ( this.hotTracking != true )
				info.AddValue( "HotTracking", this.hotTracking );

			if ( this.dragWindowColor != UltraDockManager.DragWindowColorDefault )
				info.AddValue( "DragWindowColor", this.dragWindowColor );

			if ( this.dragWindowOpacity != 0.5 )
				info.AddValue( "DragWindowOpacity", this.dragWindowOpacity );

			if ( this.captionButtonAlignment != CaptionButtonAlignment.Default )
				info.AddValue( "CaptionButtonAlignment", this.captionButtonAlignment );

			if ( this.showDisabledButtons != true )
				info.AddValue( "ShowDisabledButtons", this.showDisabledButtons );

			if ( this.animationEnabled != true )
				info.AddValue( "AnimationEnabled", this.animationEnabled );

			if ( this.AnimationSpeed != AnimationSpeed.StandardSpeed )
				info.AddValue( "AnimationSpeed", this.AnimationSpeed ) ;

			if ( this.WindowStyle != WindowStyle.Standard )
				info.AddValue( "WindowStyle", this.WindowStyle );

			if ( this.CaptionStyle != CaptionStyle.Standard )
				info.AddValue( "CaptionStyle", this.CaptionStyle );

			if ( this.ShouldSerializeImageTransparentColor() )
				info.AddValue( "ImageTransparentColor", this.ImageTransparentColor );

			if ( this.AllowDrop != true )
				info.AddValue( "AllowDrop", this.AllowDrop );

			if ( this.AlphaBlendMode != AlphaBlendMode.Optimized )
				info.AddValue( "AlphaBlendMode", this.AlphaBlendMode );

			if ( this.UseOsThemes != DefaultableBoolean.Default )
				info.AddValue( "UseOsThemes", this.UseOsThemes );

			if ( this.UseFlatMode != DefaultableBoolean.Default )
				info.AddValue( "UseFlatMode", this.UseFlatMode );

			if ( this.CompressUnpinnedTabs != true )
				info.AddValue( "CompressUnpinnedTabs", this.CompressUnpinnedTabs );

			if ( this.UnpinnedTabStyle != TabStyle.Default )
				info.AddValue( "UnpinnedTabStyle", this.UnpinnedTabStyle );

			if ( this.UnpinnedTabHoverAction != UnpinnedTabHoverAction.None )
				info.AddValue( "UnpinnedTabHoverAction", this.UnpinnedTabHoverAction );
			
			if ( this.LayoutStyle != DockAreaLayoutStyle.FillContainer )
				info.AddValue("LayoutStyle", this.LayoutStyle);

			// One entry per docked side; the key is built from the side, such as "UnpinnedTabInfo"
			// followed by the side name, so two tab areas on the same side would collide. Null
			// slots are skipped. This loop does not test tabAreas for null, unlike BeginInit.
			foreach (UnpinnedTabArea tabArea in this.tabAreas)
			{
				if (tabArea != null)
				{
					string key = string.Format("UnpinnedTabInfo{0}", DockStyleToDockedSide(tabArea.Dock));
					info.AddValue(key, new UnpinnedTabAreaInfo(tabArea));
				}
			}

			if ( this.ShowMenuButton != DefaultableBoolean.Default )
				info.AddValue("ShowMenuButton", this.ShowMenuButton);

			if (this.ShouldSerializeNavigatorSettings())
				info.AddValue("NavigatorSettings", this.navigatorSettings);

			if ( this.VerticalCaptionGrabHandleHeight != 0 )
				info.AddValue("VerticalCaptionGrabHandleHeight", this.VerticalCaptionGrabHandleHeight);

			if ( this.HorizontalCaptionGrabHandleWidth != 0 )
				info.AddValue("HorizontalCaptionGrabHandleWidth", this.HorizontalCaptionGrabHandleWidth);

			// The base data is added last, after all manager-specific keys.
			this.GetObjectData(info, context);
		}
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization( object sender )
		{
			DockAreaPane dockAreaPane;

			// The DockAreas post-deserialization routine - force the managers to load in the specified layout
			//
			DockAreaPaneEnumerator enumerator = this.DockAreas.GetEnumerator();
			// Each dock area rebuilds its own layout first, so that
			// InitializeControlPanesCollection below sees every pane already placed.
			while ( enumerator.MoveNext() )
			{
				dockAreaPane = enumerator.Current;
				dockAreaPane.DeserializationCallback( null );
			}

			// At this point, the panes should all be inside the control pane collection, so make sure the event sinks 
			// are correct.
			this.InitializeControlPanesCollection();

			this.OnDeserialization( sender );
		}
		#endregion

		#region Helpers

		private void AddMessageFilter()
		{
			// messageFilterActive guards against registering this manager twice; it is set only
			// after AddManager succeeds, so a failed registration can be retried.
			if ( !this.messageFilterActive
				&& !base.DesignMode
				&& !this.IsInitializing )
			{
				try
				{
					UltraDockManager.MessageFilterManager.AddManager( this );
					this.messageFilterActive = true;
				}
				catch
				{
				}
			}
		}

		// Accessor to check if we can show a navigator
		private bool CanShowNavigator
		{
			get
			{
				// The navigator opens only once at a time, only on an MDI container form, and only
				// when enabled; it also requires that either the host or the active pane's control
				// is on the active form.
				if (!this.isShowingNavigator 
					&& this.hostControl is Form
					&& ((Form)this.hostControl).IsMdiContainer
					&& this.NavigatorSettings.Enabled)
				{
					// We should check to see if the host control is on the active form first.
					if (IsOnActiveForm(this.hostControl))
						return true;

					DockableControlPane activePane = this.ActivePane;

					if (activePane != null && 
						IsOnActiveForm(activePane.Control))
						return true;
				}

				return false;
			}
		}

		// Creates the form icon image. Falls back on icon.ToBitmap when an ArgumentException
		// is thrown because the icon size is probably not supported, and uses
		// DrawUtility.CreateScaledImage if the icon.ToBitmap() is of a different size than the icon.
		// 
		private System.Drawing.Image CreateFormIconImage( System.Windows.Forms.Form frm )
		{
			System.Drawing.Image image;
			System.IO.Stream ms;

			// Returns null for a missing or disposing form or icon instead of throwing, so callers
			// must handle a null image.
			if ( null == frm 
				|| null == frm.Icon
				|| frm.Disposing || frm.IsDisposed
				)
				return null;

			ms = new System.IO.MemoryStream( );
			frm.Icon.Save( ms );
			ms.Position = 0;

			Bitmap iconBmp;

			try
			{
				// On success the stream must stay open for the image's lifetime, because GDI+
				// reads from it lazily; both are kept in IconImagesAndStreamsList for later
				// disposal rather than disposed here.
				image = Image.FromStream( ms );

				// Add both the image and the memory stream to our list of objects to get disposed in the Cleanup method.
				//
				this.IconImagesAndStreamsList.Add( image );
				this.IconImagesAndStreamsList.Add( ms );

				return image;
			}
			catch ( Exception exc )
			{
				// Only ArgumentException triggers the fallback; any other failure propagates, and
				// in that case the stream is not closed.
				if ( ! ( exc is System.ArgumentException ) )
					throw;

				// If an exception is thrown because Image.FromStream can't find the the
				// marker that indicates the end of the file, then fall back on the icon.ToImage
				// technique.
				//
				ms.Close();
				ms = null;

				// IconBmp is supposed to have the size of Icon.Size, however it doesn't
				// have always on windows 2003 and even gets the wrong image if called
				// on a custom size. So scale the icon manually if the image size is not
				// the same as the icon size.
				//
				iconBmp = frm.Icon.ToBitmap();
				try
				{
					// When ToBitmap already matches the icon size the bitmap itself is returned,
					// and nulling the local keeps the finally block from disposing it.
					if ( iconBmp.Size == frm.Icon.Size )
					{
						image = iconBmp;
						iconBmp = null;
						return image;
					}
					else
					{
						// The scaled copy is a separate image, so the intermediate bitmap is
						// disposed in finally. For example, a 32x32 bitmap for a 16x16 icon is
						// drawn from its full rectangle into a new 16x16 image.
						image = DrawUtility.CreateScaledImage( iconBmp, frm.Icon.Size, 
							new Rectangle( Point.Empty, iconBmp.Size ) );
						return image;
					}
				}
				finally
				{
                    if ( iconBmp != null )
						iconBmp.Dispose();
				}			
			}		
		}
		#endregion //Helpers
	}
	#endregion //UltraDockManager Class
}
