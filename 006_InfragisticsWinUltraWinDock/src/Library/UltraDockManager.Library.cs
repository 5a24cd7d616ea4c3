// Members of UltraDockManager that the other parts of the class call but that were not in the tree:
// the public events behind the EventXxx keys, event firing, the in-view events, the pane cache,
// refreshing the managed controls, drag-and-drop and context menu set-up.
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.IGControls;

namespace Infragistics.Win.UltraWinDock
{
	public partial class UltraDockManager
	{
		#region Events

		[LocalizedDescription( "LD_UltraDockManager_E_AfterDockChange" )]
		public event PaneEventHandler AfterDockChange
		{
			add { this.Events.AddHandler( EventAfterDockChange, value ); }
			remove { this.Events.RemoveHandler( EventAfterDockChange, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_AfterPaneButtonClick" )]
		public event PaneButtonEventHandler AfterPaneButtonClick
		{
			add { this.Events.AddHandler( EventAfterPaneButtonClick, value ); }
			remove { this.Events.RemoveHandler( EventAfterPaneButtonClick, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_AfterSplitterDrag" )]
		public event PanesEventHandler AfterSplitterDrag
		{
			add { this.Events.AddHandler( EventAfterSplitterDrag, value ); }
			remove { this.Events.RemoveHandler( EventAfterSplitterDrag, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_BeforeDockChange" )]
		public event BeforeDockChangeEventHandler BeforeDockChange
		{
			add { this.Events.AddHandler( EventBeforeDockChange, value ); }
			remove { this.Events.RemoveHandler( EventBeforeDockChange, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_BeforeDockChangeStart" )]
		public event CancelablePaneEventHandler BeforeDockChangeStart
		{
			add { this.Events.AddHandler( EventBeforeDockChangeStart, value ); }
			remove { this.Events.RemoveHandler( EventBeforeDockChangeStart, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_BeforePaneButtonClick" )]
		public event CancelablePaneButtonEventHandler BeforePaneButtonClick
		{
			add { this.Events.AddHandler( EventBeforePaneButtonClick, value ); }
			remove { this.Events.RemoveHandler( EventBeforePaneButtonClick, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_BeforeSplitterDrag" )]
		public event CancelablePanesEventHandler BeforeSplitterDrag
		{
			add { this.Events.AddHandler( EventBeforeSplitterDrag, value ); }
			remove { this.Events.RemoveHandler( EventBeforeSplitterDrag, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_DoubleClickSplitterBar" )]
		public event PanesEventHandler DoubleClickSplitterBar
		{
			add { this.Events.AddHandler( EventDoubleClickSplitterBar, value ); }
			remove { this.Events.RemoveHandler( EventDoubleClickSplitterBar, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_InitializePane" )]
		public event InitializePaneEventHandler InitializePane
		{
			add { this.Events.AddHandler( EventInitializePane, value ); }
			remove { this.Events.RemoveHandler( EventInitializePane, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_PaneActivate" )]
		public event ControlPaneEventHandler PaneActivate
		{
			add { this.Events.AddHandler( EventPaneActivate, value ); }
			remove { this.Events.RemoveHandler( EventPaneActivate, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_PaneDeactivate" )]
		public event ControlPaneEventHandler PaneDeactivate
		{
			add { this.Events.AddHandler( EventPaneDeactivate, value ); }
			remove { this.Events.RemoveHandler( EventPaneDeactivate, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_BeforeToggleDockState" )]
		public event CancelablePaneEventHandler BeforeToggleDockState
		{
			add { this.Events.AddHandler( EventBeforeToggleDockState, value ); }
			remove { this.Events.RemoveHandler( EventBeforeToggleDockState, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_AfterToggleDockState" )]
		public event PaneEventHandler AfterToggleDockState
		{
			add { this.Events.AddHandler( EventAfterToggleDockState, value ); }
			remove { this.Events.RemoveHandler( EventAfterToggleDockState, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_BeforeShowFlyout" )]
		public event CancelableControlPaneEventHandler BeforeShowFlyout
		{
			add { this.Events.AddHandler( EventBeforeShowFlyout, value ); }
			remove { this.Events.RemoveHandler( EventBeforeShowFlyout, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_AfterHideFlyout" )]
		public event ControlPaneEventHandler AfterHideFlyout
		{
			add { this.Events.AddHandler( EventAfterHideFlyout, value ); }
			remove { this.Events.RemoveHandler( EventAfterHideFlyout, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_BeforeNavigatorDisplayed" )]
		public event BeforeNavigatorDisplayedHandler BeforeNavigatorDisplayed
		{
			add { this.Events.AddHandler( EventBeforeNavigatorDisplayed, value ); }
			remove { this.Events.RemoveHandler( EventBeforeNavigatorDisplayed, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_InitializeNavigatorItem" )]
		public event InitializeNavigatorItemHandler InitializeNavigatorItem
		{
			add { this.Events.AddHandler( EventInitializeNavigatorItem, value ); }
			remove { this.Events.RemoveHandler( EventInitializeNavigatorItem, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_InitializeNavigatorItemDescription" )]
		public event InitializeNavigatorItemDescriptionHandler InitializeNavigatorItemDescription
		{
			add { this.Events.AddHandler( EventInitializeNavigatorItemDescription, value ); }
			remove { this.Events.RemoveHandler( EventInitializeNavigatorItemDescription, value ); }
		}

		[LocalizedDescription( "LD_UltraDockManager_E_AfterNavigatorClosed" )]
		public event AfterNavigatorClosedHandler AfterNavigatorClosed
		{
			add { this.Events.AddHandler( EventAfterNavigatorClosed, value ); }
			remove { this.Events.RemoveHandler( EventAfterNavigatorClosed, value ); }
		}

		/// <summary>Raised when a control pane comes into view.</summary>
		[LocalizedDescription( "LD_UltraDockManager_E_PaneDisplayed" )]
		public event PaneDisplayedEventHandler PaneDisplayed
		{
			add { this.Events.AddHandler( EventPaneDisplayed, value ); }
			remove { this.Events.RemoveHandler( EventPaneDisplayed, value ); }
		}

		/// <summary>Raised when a control pane goes out of view (closed, or slid back in when unpinned).</summary>
		[LocalizedDescription( "LD_UltraDockManager_E_PaneHidden" )]
		public event PaneHiddenEventHandler PaneHidden
		{
			add { this.Events.AddHandler( EventPaneHidden, value ); }
			remove { this.Events.RemoveHandler( EventPaneHidden, value ); }
		}

		protected virtual void OnAfterDockChange( PaneEventArgs e )
		{
			PaneEventHandler handler = (PaneEventHandler)this.Events[ EventAfterDockChange ];
			if ( handler != null )
				handler( this, e );
		}

		protected virtual void OnAfterPaneButtonClick( PaneButtonEventArgs e )
		{
			PaneButtonEventHandler handler = (PaneButtonEventHandler)this.Events[ EventAfterPaneButtonClick ];
			if ( handler != null )
				handler( this, e );
		}

		protected virtual void OnAfterNavigatorClosed( AfterNavigatorClosedEventArgs e )
		{
			AfterNavigatorClosedHandler handler = (AfterNavigatorClosedHandler)this.Events[ EventAfterNavigatorClosed ];
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>Raises BeforeShowFlyout; false when a handler cancelled the flyout.</summary>
		internal bool RaiseBeforeShowFlyout( DockableControlPane pane )
		{
			CancelableControlPaneEventArgs e = new CancelableControlPaneEventArgs( pane );
			this.OnBeforeShowFlyout( e );
			return !e.Cancel;
		}

		internal void RaiseAfterHideFlyout( DockableControlPane pane )
		{
			this.OnAfterHideFlyout( new ControlPaneEventArgs( pane ) );
		}

		/// <summary>Raises the event of an id, unless it is switched off in the event manager.</summary>
		internal void FireEvent( DockManagerEventIds id, EventArgs e )
		{
			if ( !this.EventManager.CanFireEvent( id ) )
				return;

			this.EventManager.IncrementInProgress( id );
			try
			{
				switch ( id )
				{
					case DockManagerEventIds.PaneActivate:
						this.OnPaneActivate( (ControlPaneEventArgs)e );
						break;
					case DockManagerEventIds.PaneDeactivate:
						this.OnPaneDeactivate( (ControlPaneEventArgs)e );
						break;
					case DockManagerEventIds.PaneDisplayed:
						this.OnPaneDisplayed( (PaneDisplayedEventArgs)e );
						break;
					case DockManagerEventIds.PaneHidden:
						this.OnPaneHidden( (PaneHiddenEventArgs)e );
						break;
					case DockManagerEventIds.DockChange:
						this.OnAfterDockChange( (PaneEventArgs)e );
						break;
					case DockManagerEventIds.ButtonClick:
						this.OnAfterPaneButtonClick( (PaneButtonEventArgs)e );
						break;
					case DockManagerEventIds.BeforeNavigatorDisplayed:
						this.OnBeforeNavigatorDisplayed( (BeforeNavigatorDisplayedEventArgs)e );
						break;
					case DockManagerEventIds.InitializeNavigatorItem:
						this.OnInitializeNavigatorItem( (InitializeNavigatorItemEventArgs)e );
						break;
					case DockManagerEventIds.InitializeNavigatorItemDescription:
						this.OnInitializeNavigatorItemDescription( (InitializeNavigatorItemDescriptionEventArgs)e );
						break;
					case DockManagerEventIds.AfterNavigatorClosed:
						this.OnAfterNavigatorClosed( (AfterNavigatorClosedEventArgs)e );
						break;
					default:
						Debug.Fail( "No event is raised for " + id );
						break;
				}
			}
			finally
			{
				this.EventManager.DecrementInProgress( id );
			}
		}

		#endregion

		#region In-view events (PaneDisplayed / PaneHidden)

		internal void SuspendIsInViewEvents()
		{
			this.isInViewEventsSuspendedCount++;
		}

		/// <summary>Ends a suspension; the last one checks the panes again when asked.</summary>
		internal void ResumeIsInViewEvents( bool verify )
		{
			if ( this.isInViewEventsSuspendedCount > 0 )
				this.isInViewEventsSuspendedCount--;
			if ( verify && this.isInViewEventsSuspendedCount == 0 )
				this.VerifyIsInViewState();
		}

		internal bool AreIsInViewEventsSuspended { get { return this.isInViewEventsSuspendedCount > 0; } }

		/// <summary>Raises PaneDisplayed/PaneHidden for the control panes whose being in view changed.</summary>
		internal void VerifyIsInViewState()
		{
			if ( this.AreIsInViewEventsSuspended || this.controlPanes == null )
				return;
			foreach ( DockableControlPane pane in this.ControlPanes )
				pane.VerifyIsInViewState();
		}

		#endregion

		#region Pane cache

		internal void IncrementPanesCollectionVersion()
		{
			this.panesCollectionVersion++;
		}

		/// <summary>Rebuilds the id-to-pane table of all panes (dock areas, groups, control panes) when it is out of date.</summary>
		internal void UpdatePanesCollection()
		{
			if ( this.panesCollection != null && this.lastCheckedPanesCollectionVersion == this.panesCollectionVersion )
				return;

			System.Collections.Specialized.HybridDictionary table = new System.Collections.Specialized.HybridDictionary();
			if ( this.dockAreas != null )
			{
				foreach ( DockAreaPane area in this.dockAreas )
					AddToPanesCollection( table, area );
			}
			if ( this.controlPanes != null )
			{
				foreach ( DockableControlPane pane in this.controlPanes )
				{
					if ( !table.Contains( pane.InternalIdString ) )
						table[ pane.InternalIdString ] = pane;
				}
			}
			this.panesCollection = table;
			this.lastCheckedPanesCollectionVersion = this.panesCollectionVersion;
		}

		private static void AddToPanesCollection( System.Collections.Specialized.HybridDictionary table, DockablePaneBase pane )
		{
			table[ pane.InternalIdString ] = pane;
			DockableGroupPane group = pane as DockableGroupPane;
			if ( group != null )
			{
				foreach ( DockablePaneBase child in group.Panes )
					AddToPanesCollection( table, child );
			}
		}

		/// <summary>The unpinned pane slid out at the moment (null when none is).</summary>
		internal DockableControlPane FlyoutPane
		{
			get { return this.autoHideControl != null ? this.autoHideControl.FlyoutPane : null; }
		}

		#endregion

		#region Refreshing the managed controls

		/// <summary>True when UseFlatMode is switched on.</summary>
		internal bool UseFlatModeResolved
		{
			get { return this.UseFlatMode == DefaultableBoolean.True; }
		}

		/// <summary>Repaints the dock areas and pane windows (rebuilding their elements when dirtyElements).</summary>
		internal void InvalidatePaneControls( bool dirtyElements, bool update, bool invalidate )
		{
			foreach ( ArrayList list in new ArrayList[] { this.WindowDockingAreas, this.DockableWindows } )
			{
				foreach ( object item in list )
				{
					DockControlBase control = item as DockControlBase;
					if ( control == null || control.IsDisposed )
						continue;
					if ( dirtyElements )
						control.DirtyElements();
					else if ( invalidate )
						control.Invalidate();
					if ( update )
						control.Update();
				}
			}
		}

		internal void InvalidateUIElements( Control control, bool dirtyElements, bool invalidate, bool recursive )
		{
			if ( control == null || control.IsDisposed )
				return;
			DockControlBase dockControl = control as DockControlBase;
			if ( dockControl != null && dirtyElements )
				dockControl.DirtyElements();
			if ( invalidate )
				control.Invalidate( recursive );
			if ( recursive )
			{
				foreach ( Control child in control.Controls )
				{
					if ( child is DockControlBase )
						this.InvalidateUIElements( child, dirtyElements, invalidate, true );
				}
			}
		}

		/// <summary>Repaints the unpinned tab areas (sizing them again when updateSize).</summary>
		internal void InvalidateUnpinnedTabAreas( bool dirty, bool updateSize )
		{
			foreach ( UnpinnedTabArea area in this.tabAreas )
			{
				if ( area == null || area.IsDisposed )
					continue;
				if ( updateSize )
					area.UpdateSize();
				area.Invalidate();
			}
		}

		internal void InvalidateAutoHideControl( bool dirty, bool resize )
		{
			AutoHideControl control = this.autoHideControl;
			if ( control == null || control.IsDisposed )
				return;
			if ( resize )
				control.ResynchronizeFlyoutSize();
			control.Invalidate( true );
		}

		/// <summary>Brings the tabs (of the unpinned tab areas and of docked tab groups) up to a change.</summary>
		internal void DirtyTabManagers( Utilities.TabManagerChangeType changeType )
		{
			this.DirtyUnpinnedTabManagers( changeType );
			this.InvalidatePaneControls( ( changeType & ~Utilities.TabManagerChangeType.Invalidate ) != 0, false, true );
		}

		internal void DirtyUnpinnedTabManagers( Utilities.TabManagerChangeType changeType )
		{
			this.InvalidateUnpinnedTabAreas( true, ( changeType & ( Utilities.TabManagerChangeType.AllMetrics | Utilities.TabManagerChangeType.Font ) ) != 0 );
		}

		/// <summary>Gives the managed controls the font of the host control.</summary>
		internal void InitializeControlFonts()
		{
			if ( this.HostControl == null )
				return;
			System.Drawing.Font font = this.HostControl.Font;
			foreach ( ArrayList list in new ArrayList[] { this.WindowDockingAreas, this.DockableWindows } )
			{
				foreach ( object item in list )
				{
					Control control = item as Control;
					if ( control != null && !control.IsDisposed )
						control.Font = font;
				}
			}
			foreach ( UnpinnedTabArea area in this.tabAreas )
			{
				if ( area != null && !area.IsDisposed )
					area.Font = font;
			}
		}

		private void OnHostControlFontChanged( object sender, EventArgs e )
		{
			this.InitializeControlFonts();
			this.InvalidateUnpinnedTabAreas( true, true );
		}

		/// <summary>Tells the designer that the component changed (so the form is marked as changed).</summary>
		internal void NotifyDesignEnvironmentOfChange()
		{
			IComponentChangeService service = this.GetService( typeof( IComponentChangeService ) ) as IComponentChangeService;
			if ( service == null )
				return;
			service.OnComponentChanging( this, null );
			service.OnComponentChanged( this, null, null, null );
		}

		#endregion

		#region Drag and drop

		/// <summary>Whether controls can be registered as drop targets: drag and drop needs a single-threaded apartment.</summary>
		internal bool CanSetAllowDrop
		{
			get { return System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA; }
		}

		/// <summary>Sets AllowDrop on every control of the manager.</summary>
		internal void InitializeAllowDrop( bool allowDrop )
		{
			foreach ( ArrayList list in new ArrayList[] { this.WindowDockingAreas, this.DockableWindows, this.FloatingWindows, this.MdiChildForms } )
			{
				foreach ( object item in list )
				{
					Control control = item as Control;
					if ( control != null )
						this.InitializeAllowDrop( control, allowDrop );
				}
			}
		}

		internal void InitializeAllowDrop( Control control, bool allowDrop )
		{
			if ( control == null || control.IsDisposed )
				return;
			try
			{
				control.AllowDrop = allowDrop && this.CanSetAllowDrop;
			}
			catch ( InvalidOperationException )
			{
				// drag and drop needs an STA thread; without it the control keeps AllowDrop off.
			}
		}

		#endregion

		#region Context menus

		/// <summary>Gives a managed control the manager's context menu (when default context menus are used).</summary>
		internal void InitializeContextMenu( Control control )
		{
			if ( control == null )
				return;
			if ( !this.UseDefaultContextMenus || this.IsDesignMode )
			{
				this.RemoveContextMenu( control );
				return;
			}
			if ( this.contextMenuManager == null )
			{
				this.contextMenuManager = new IGContextMenu();
				this.contextMenuManager.Popup += new EventHandler( this.OnMenuPopup );
			}
			control.ContextMenu = this.contextMenuManager;
		}

		internal void RemoveContextMenu( Control control )
		{
			if ( control != null && this.contextMenuManager != null && control.ContextMenu == this.contextMenuManager )
				control.ContextMenu = null;
		}

		internal void InitializeContextMenus()
		{
			foreach ( ArrayList list in new ArrayList[] { this.WindowDockingAreas, this.DockableWindows, this.MdiChildForms } )
			{
				foreach ( object item in list )
					this.InitializeContextMenu( item as Control );
			}
			foreach ( UnpinnedTabArea area in this.tabAreas )
				this.InitializeContextMenu( area );
		}

		/// <summary>Fills the context menu with the actions for the pane it was opened on.</summary>
		private void OnMenuPopup( object sender, EventArgs e )
		{
			ContextMenu menu = (ContextMenu)sender;
			menu.MenuItems.Clear();
			DockableControlPane pane = this.PaneOfMenuSource( menu.SourceControl );
			if ( pane == null )
				return;
			ResolvedPaneSettings settings = pane.SettingsResolved;
			if ( settings.AllowClose != DefaultableBoolean.False )
				this.AddMenuItem( menu, "MenuItemHide", new MenuItemInfo( pane, MenuItemAction.Hide ) );
			if ( settings.AllowFloating != DefaultableBoolean.False && !pane.IsUnpinned )
				this.AddMenuItem( menu, pane.DockedState == DockedState.Floating ? "MenuItemDock" : "MenuItemFloat", new MenuItemInfo( pane, MenuItemAction.Float ) );
			if ( settings.AllowPin != DefaultableBoolean.False && pane.DockedState == DockedState.Docked )
				this.AddMenuItem( menu, "MenuItemAutoHide", new MenuItemInfo( pane, MenuItemAction.AutoHide ) ).Checked = pane.IsUnpinned;
			if ( this.CanCreateMdiChildForms && pane.Settings.CanDisplayAsMdiChild != DefaultableBoolean.False )
				this.AddMenuItem( menu, "MenuItemMdiChild", new MenuItemInfo( pane, MenuItemAction.MdiChild ) ).Checked = pane.IsMdiChild;
		}

		private MenuItem AddMenuItem( ContextMenu menu, string resourceName, MenuItemInfo info )
		{
			MenuItem item = new MenuItem( SR.GetString( resourceName ) );
			item.Tag = info;
			item.Click += this.OnMenuItemClick;
			menu.MenuItems.Add( item );
			return item;
		}

		private void OnMenuItemClick( object sender, EventArgs e )
		{
			MenuItemInfo info = (MenuItemInfo)( (MenuItem)sender ).Tag;
			DockableControlPane pane = info.pane as DockableControlPane;
			if ( pane == null )
				return;
			switch ( info.action )
			{
				case MenuItemAction.Hide:
					pane.Close();
					break;
				case MenuItemAction.Float:
					if ( pane.DockedState == DockedState.Floating )
						pane.Dock( true );
					else
						pane.Float();
					break;
				case MenuItemAction.AutoHide:
					pane.Pinned = pane.IsUnpinned;
					break;
				case MenuItemAction.MdiChild:
					pane.IsMdiChild = !pane.IsMdiChild;
					break;
				case MenuItemAction.Activate:
					pane.Activate();
					break;
			}
		}

		private DockableControlPane PaneOfMenuSource( Control control )
		{
			for ( Control c = control; c != null; c = c.Parent )
			{
				DockableWindow window = c as DockableWindow;
				if ( window != null )
					return window.ControlPane;
				MdiChildFormBase form = c as MdiChildFormBase;
				if ( form != null )
					return form.Pane;
				WindowDockingArea area = c as WindowDockingArea;
				if ( area != null && area.DockAreaPane != null )
					return area.DockAreaPane.FirstVisibleControlPane;
			}
			return null;
		}

		#endregion
	}
}
