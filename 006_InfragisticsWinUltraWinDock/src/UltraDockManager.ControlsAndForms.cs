/*
 * Keeps lazily created lists of the manager's docking containers and reuse pools, finds controls
 * by name across the host and the manager's containers, and decides which dockable control pane is
 * active. Activation runs through NotifyPossibleActivePaneChange: it asks panes whether they are
 * active, swaps the activePane field, invalidates the affected UI, and fires PaneDeactivate and
 * then PaneActivate. The form tracking part subscribes to the host control, its form and that
 * form's parent form. Those handlers feed the same activation check and reset floating window
 * visibility and ownership. The form hook methods unhook before hooking, so hooking twice leaves a
 * single subscription.
 */
using System;
using System.Security;

namespace Infragistics.Win.UltraWinDock
{
    public partial class UltraDockManager : UltraComponentControlManagerBase
    {
		#region Contained control management

		/// <summary>
		/// Created on first read with room for 4 entries, so callers never get null.
		/// FindControlWithName searches each area in this list.
		/// </summary>
		internal System.Collections.ArrayList WindowDockingAreas
		{
			get
			{
                if (this.windowDockingAreas == null)
                    this.windowDockingAreas = new System.Collections.ArrayList(4);

                return this.windowDockingAreas;
			}
		}
        /// <summary>
        /// Created on first read, like the other lists here. OnHostBindingContextChanged pushes the
        /// host's BindingContext to each window in this list.
        /// </summary>
        internal System.Collections.ArrayList DockableWindows
        {
            get
            {
                if (this.dockableWindows == null)
                    this.dockableWindows = new System.Collections.ArrayList(5);

                return this.dockableWindows;
            }
        }

        /// <summary>
        /// Created on first read. Form tracking sets each floater's Owner from this list,
        /// ResetOwnedFloatingWindows toggles them, and the name search walks them.
        /// </summary>
        internal System.Collections.ArrayList FloatingWindows
        {
            get
            {
                if (this.floatingWindows == null)
                    this.floatingWindows = new System.Collections.ArrayList(5);

                return this.floatingWindows;
            }
        }

        /// <summary>
        /// Created on first read with capacity 5; callers can add to it without a null check.
        /// </summary>
        internal System.Collections.ArrayList MdiChildForms
        {
            get
            {
                if (this.mdiChildForms == null)
                    this.mdiChildForms = new System.Collections.ArrayList(5);

                return this.mdiChildForms;
            }
        }

		/// <summary>
		/// Unlike the list properties, this returns the tabAreas array as it is, with no lazy
		/// creation, so callers get whatever the field holds, null included.
		/// </summary>
		internal UnpinnedTabArea[] UnpinnedTabAreas
		{
			get
			{
				return this.tabAreas;
			}
		}

		/// <summary>
		/// Reuse pool created on demand with capacity 3; reading it never returns null.
		/// </summary>
		internal System.Collections.ArrayList UnusedDockableWindows
		{
			get
			{
                if (this.unusedDockableWindows == null)
                    this.unusedDockableWindows = new System.Collections.ArrayList(3);

                return this.unusedDockableWindows;
			}
		}

        /// <summary>
        /// Reuse pool for docking areas, created on demand with capacity 3.
        /// </summary>
        internal System.Collections.ArrayList UnusedWindowDockingAreas
        {
            get
            {
                if (this.unusedWindowDockingAreas == null)
                    this.unusedWindowDockingAreas = new System.Collections.ArrayList(3);

                return this.unusedWindowDockingAreas;
            }
        }

        /// <summary>
        /// Reuse pool for floating windows, created on demand with capacity 3.
        /// </summary>
        internal System.Collections.ArrayList UnusedFloatingWindows
        {
            get
            {
                if (this.unusedFloatingWindows == null)
                    this.unusedFloatingWindows = new System.Collections.ArrayList(3);

                return this.unusedFloatingWindows;
            }
        }

		/// <summary>
		/// Backed by the uninitializedTabAreas field and created on demand with capacity 4.
		/// </summary>
		internal System.Collections.ArrayList UnusedUnpinnedTabAreas
		{
			get
			{
				if (this.uninitializedTabAreas == null)
					this.uninitializedTabAreas = new System.Collections.ArrayList(4);

				return this.uninitializedTabAreas;
			}
		}

		/// <summary>
		/// Takes the first control in the list that fits and removes it from the list. Outside
		/// design mode any control fits; in design mode its inherited status must equal the
		/// inherited flag. Returns null when the list is empty or nothing fits. Removing inside the
		/// foreach is only possible because the loop is left immediately afterwards, by a return or
		/// a fresh recursive call. Example: at run time the list [disposedA, B] loses A, the
		/// recursion sees [B], removes it and returns B, leaving the list empty.
		/// </summary>
		private System.Windows.Forms.Control GetControl( System.Collections.IList list, bool inherited )
		{
			foreach( System.Windows.Forms.Control control in list )
			{
				if ( !this.IsDesignMode || this.IsInheritedDesignComponent( control ) == inherited )
				{
					// Removal comes before the disposed check, so dead controls are also dropped
					// from the pool as they are skipped.
					list.Remove( control );

					// if the control has been disposed of, look for another
					// one
					if ( control.IsDisposed	|| 
						 control.Disposing )
						 return this.GetControl( list, inherited );

					return control;
				}
			}
			return null;
		}

		/// <summary>
		/// The first pass does not descend into nested UserControls and the second does. As a
		/// result, a match outside any UserControl wins over one buried inside a UserControl.
		/// </summary>
		internal System.Windows.Forms.Control GetControlFromName( string name, bool allowInternal )
		{
			System.Windows.Forms.Control control = this.FindControlWithName( name, true );

			if ( control == null )
				control = this.FindControlWithName( name, false );

			// When allowInternal is false and the match is one of the manager's own container
			// types, the method returns null. It does not go on to look for another control with
			// the same name.
			if ( allowInternal || null == control )
				return control;

			if ( control is WindowDockingArea || 
				 control is FloatingWindowContainer ||
				 control is AutoHideControl  ||
				 control is DockableWindow ||
				 control is UnpinnedTabArea )
				return null;

			return control;
		}

		/// <summary>
		/// Searches in a fixed order and returns the first hit: the host control, then each
		/// floating window, then each docking area, then the auto-hide control. With no host
		/// control, nothing is searched, not even the floaters.
		/// </summary>
		private System.Windows.Forms.Control FindControlWithName( string name, bool skipNestedUserControls )
		{
			if ( this.hostControl == null )
				return null;

			System.Windows.Forms.Control retVal = this.FindControlWithName( this.hostControl, name, skipNestedUserControls );
			if ( retVal != null )
				return retVal;

			foreach( FloatingWindowContainer floater in this.FloatingWindows )
			{
				retVal = this.FindControlWithName( floater, name, skipNestedUserControls );
				if ( retVal != null )
					return retVal;
			}

			foreach( WindowDockingArea area in this.WindowDockingAreas )
			{
				retVal = this.FindControlWithName( area, name, skipNestedUserControls );
				if ( retVal != null )
					return retVal;
			}

			return this.FindControlWithName( this.AutoHideControl, name, skipNestedUserControls );
		}

		/// <summary>
		/// Depth-first search of the children of control. A child matches by its Name or by its
		/// Site name. Disposing or disposed children are skipped together with their subtrees. A
		/// UserControl can itself match even when skipNestedUserControls stops the search from
		/// entering it.
		/// </summary>
		private System.Windows.Forms.Control FindControlWithName( System.Windows.Forms.Control control, string name, bool skipNestedUserControls )
		{
			System.Windows.Forms.Control result;

			foreach( System.Windows.Forms.Control child in control.Controls )
			{
				if ( child != null && !child.Disposing && !child.IsDisposed )
				{
					if ( child.Name == name )
						return child;

					if ( child.Site != null && child.Site.Name == name )
						return child;

					if ( !( child is System.Windows.Forms.UserControl ) || !skipNestedUserControls )
					{
						result = this.FindControlWithName( child, name, skipNestedUserControls );
						if ( result != null )
							return result;
					}
				}
			}
			return null;
		}

        #endregion // Contained control management

        #region Helper methods

        /// <summary>
        /// Maps the four sides one to one; any other DockedSide value becomes DockStyle.None.
        /// </summary>
        internal static System.Windows.Forms.DockStyle DockedSideToDockStyle( DockedSide side )
        {
            switch( side )
            {
                case DockedSide.Left:	
                    return System.Windows.Forms.DockStyle.Left;					
                case DockedSide.Right:	
                    return System.Windows.Forms.DockStyle.Right;
                case DockedSide.Top:	
                    return System.Windows.Forms.DockStyle.Top;						
                case DockedSide.Bottom:	
                    return System.Windows.Forms.DockStyle.Bottom;
                default:
                    return System.Windows.Forms.DockStyle.None;
            }					
        }

        /// <summary>
        /// The default label shares the Left case, so Fill, None and any other value all map to
        /// DockedSide.Left.
        /// </summary>
        internal static DockedSide DockStyleToDockedSide( System.Windows.Forms.DockStyle dock )
        {
            switch( dock )
            {
                default:
                case System.Windows.Forms.DockStyle.Left:	
                    return DockedSide.Left;
                case System.Windows.Forms.DockStyle.Right:	
                    return DockedSide.Right;
                case System.Windows.Forms.DockStyle.Top:	
                    return DockedSide.Top;					
                case System.Windows.Forms.DockStyle.Bottom:	
                    return DockedSide.Bottom;
            }					
        }		

		internal static void ResetCursorPosition()
		{
			Infragistics.Win.Utilities.SetCursorPosition( System.Windows.Forms.Cursor.Position );
		}

		// Called by the designer when the design docking window is activated.
		internal void DesignerActivated()
		{
			this.ResetFloatingWindowVisibility( true );
		}

		// Called by the designer when the design docking window is deactivated.
		internal void DesignerDeactivated()
		{
			this.ResetFloatingWindowVisibility( false );
		}

        /// <summary>
        /// Recomputes whether the pane is active. If the pane was the cached active pane but no
        /// longer checks out, it clears the cache, fires PaneDeactivate and repaints, so a plain
        /// query can raise an event. A true result does not set activePane; only
        /// NotifyPossibleActivePaneChange assigns a new one.
        /// </summary>
        internal bool IsActivePane( DockableControlPane pane )
        {
            bool result = this.VerifyActivePane( pane );

            if ( pane == this.activePane && !result )
            {
                this.activePane = null;

                if ( pane != null )
                {
                    ControlPaneEventArgs args = new ControlPaneEventArgs( pane );
                    FireEvent( DockManagerEventIds.PaneDeactivate, args );
                }
                this.InvalidatePaneAndAncestors( pane );
            }

            return result;
        }

        /// <summary>
        /// Checks are tried in order and the first one that applies decides the result. While
        /// initializing, the answer is false. During a drag, the dragged, source and previously
        /// active panes count as active. In design mode, selection decides. A group-pane drag keeps
        /// the cached answer, and any other active drag gives false. Otherwise the pane's form must
        /// hold focus and be the active window, and the focused control must lie in the pane's
        /// container.
        /// </summary>
        private bool VerifyActivePane( DockableControlPane pane )
        {
            if ( this.IsInitializing )
                return false;

            // handle drag-dock case
            if ( this.DragManager.IsDragging || this.DragManager.IsDragPending )
            {
                if ( this.DragManager.DragPane == pane )
                    return true;

                if ( this.DragManager.SourcePane == pane )
                    return true;

                if ( this.DragManager.PreviousActivePane == pane )
                    return true;

            }

            if ( this.IsDesignMode )
            {
                return this.ContainsDesignTimeSelectedControl( pane );
            }

			// The group-pane test also holds for a pending drag, so while a group is being moved
			// the active pane stays whatever was cached before.
			if ( this.DragManager.DragPane is DockableGroupPane )
			{
				return pane == this.activePane;
			}
			else if ( this.DragManager.IsDragging && this.DragManager.DragPane != null )
			{
				// There is some redundancy in the pane checks, but it's easier to structure this way.
				return false;
			}

            if ( pane.Container == null || pane.Control == null )
                return false;

            // Look for a form that contains the pane
            System.Windows.Forms.Form parentForm = null;
            try
            {
                // The UI permission is asserted before FindForm, ActiveForm and ActiveControl are
                // read. Any exception in this block ends in the empty catch, and the pane is then
                // reported as not active.
                System.Security.Permissions.UIPermission uiPerm = new System.Security.Permissions.UIPermission( System.Security.Permissions.UIPermissionWindow.AllWindows );
                uiPerm.Assert( );

                parentForm = pane.Control.FindForm();

                // In inheritance scenarios, FindForm can find the pane's control itself. Go back to its parent form.
                if ( parentForm != null && parentForm == pane.Control )
                    parentForm = parentForm.ParentForm;

                if ( parentForm == null || !parentForm.ContainsFocus )
                    return false;

                System.Windows.Forms.Form active = System.Windows.Forms.Form.ActiveForm;

                // For an MDI child, Form.ActiveForm reports the MDI parent. The check therefore
                // requires the parent to be active and this form to be its active MDI child.
                if ( parentForm.IsMdiChild )
                {
                    System.Windows.Forms.Form mdiParent = parentForm.MdiParent;

                    if ( mdiParent != active ||
                         mdiParent.ActiveMdiChild != parentForm )
                    {
                        return false;
                    }
                }
                else if ( parentForm != active )
                {
                    return false;
                }

                System.Windows.Forms.Control currentControl = parentForm.ActiveControl;

                // With no active control, a floating window of this manager whose
                // first visible pane is this pane counts as active.
                if ( currentControl == null && 
                    active is FloatingWindowContainerEx )
                {
                    if ( ((FloatingWindowContainerEx)active).Manager == this && 
                        ((FloatingWindowContainerEx)active).DockAreaPane.FirstVisibleControlPane == pane )
                        return true;
                }

                // Walks up from the focused control through its parents. The pane is active if any
                // of them is the pane's container or lies inside it.
                for ( System.Windows.Forms.Control curCtl = currentControl; curCtl != null; curCtl = curCtl.Parent )
                {
                    // if our container or its parent is focused we're good
                    if ( pane.Container == curCtl || pane.Container.Contains( curCtl ) )
                    {
                        return true;
                    }
                }

                // this will loop until the bottom of the chain
                // (i.e. when currentControl isn't also a container control)
                // if at any time our container (or a control within it)
                // is encountered, we can return true
                // if the currentControl is not our container (nor within it),
                // and it's not a container (i.e. it has the focus), we're
                // still not in the container's chain of active controls
                // so we return false
                while( currentControl != null )
                {
                    if ( pane.Container == currentControl )
                        return true;

                    if ( pane.Container.Contains( currentControl ) )
                        return true;

                    if ( currentControl is System.Windows.Forms.IContainerControl == false )
                        return false;

                    // Steps down one level into a nested container's own active control, for
                    // example from a UserControl to the textbox focused within it.
                    currentControl = ((System.Windows.Forms.IContainerControl)currentControl).ActiveControl;
                }
            }
            catch
            { }

            // Reached when no test matched or when anything in the try block threw.
            return false;
        }

        /// <summary>
        /// True if any selected design-time component is a Control that is the pane's container or
        /// lies inside it. A missing selection service, a null selection or selected components
        /// that are not controls all lead to false.
        /// </summary>
        private bool ContainsDesignTimeSelectedControl( DockableControlPane pane )
        {
            if ( !this.IsDesignMode || pane.Container == null )
                return false;

            System.ComponentModel.Design.ISelectionService selectionService = 
                this.GetService( typeof( System.ComponentModel.Design.ISelectionService ) ) as System.ComponentModel.Design.ISelectionService;

            if ( selectionService == null )
                return false;

            System.Collections.ICollection collection = selectionService.GetSelectedComponents();

            if ( collection == null )
                return false;

            foreach ( object obj in collection )
            {
                System.Windows.Forms.Control ctl = obj as System.Windows.Forms.Control;

                if ( ctl != null )
                {
                    if ( pane.Container.Contains( ctl ) || pane.Container == ctl )
                        return true;
                }
            }

            return false;
        }

        internal void DesignTimeSelectionChanged( )
        {
            this.NotifyPossibleActivePaneChange( );
        }

        /// <summary>
        /// Repaints every place that can show the pane's active state. That covers its own UI
        /// element, the floating window frame when its dock area sits in one, the dock area's UI
        /// elements, its tab item when the pane is unpinned, and the auto-hide control. A null pane
        /// is ignored.
        /// </summary>
        private void InvalidatePaneAndAncestors( DockablePaneBase pane )
        {
            if ( pane == null )
                return;


            UIElement paneUIElement = this.GetPaneUIElement( pane, false );

            if ( null != paneUIElement )
                paneUIElement.Invalidate();

            DockAreaPane dap = pane.DockAreaPane;

            if ( null != dap && null != dap.Container )
            {
                System.Windows.Forms.Control parent = Utilities.GetParent( dap.Container );

                // Only a floating container parent is invalidated as a whole here; the dock area's
                // own elements are handled on the next call.
                if ( parent is FloatingWindowContainer )
                    parent.Invalidate( );

                this.InvalidateUIElements( dap.Container, true, true, true );
            }

            if ( pane.IsUnpinned )
            {
                // Unpinned panes appear as tabs, so the owning tab manager repaints that one tab
                // item.
                TabManagerBase tabInfo = this.GetOwningTabInfo( pane );
                if ( tabInfo != null )
                    tabInfo.InvalidateTabItem( pane );

            }

            this.InvalidateAutoHideControl( true, false );
        }

        /// <summary>
        /// Re-evaluates which pane is active. It deactivates the old pane (event, repaint, clear
        /// the field) before it searches for and activates a new one. In design mode it only
        /// repaints the pane controls, because focus there belongs to the designer host.
        /// </summary>
        internal void NotifyPossibleActivePaneChange( )
        {
            // Don't use dotnet focus and active control concepts in designer as they are
            // all screwed up because the designer host logic uses our containers as hosts
            // for running the winforms designer which messes the focus and active control
            // concepts completely.
            // 
            if ( this.IsDesignMode )
            {
                this.InvalidatePaneControls( false, false, true );
                return;
            }

            // Guards against re-entry. Activation events and repaints can move focus and call back
            // in here, and nested calls return at once. The flag is cleared in finally, so the
            // early returns below also reset it.
            if ( this.isCheckingActivePane )
                return;

            this.isCheckingActivePane = true;

            try
            {
                if ( this.activePane != null )
                {
                    DockableControlPane activePane = this.activePane;

                    // is is still active?
                    if ( activePane.IsActive )
                        return;

                    // The field is read again because something may have cleared it during the
                    // IsActive check. IsActivePane, for one, clears it and fires its own
                    // PaneDeactivate, so no second event fires here.
                    if ( this.activePane != null )
                    {
                        ControlPaneEventArgs args = new ControlPaneEventArgs( activePane );
                        FireEvent( DockManagerEventIds.PaneDeactivate, args );
                        this.InvalidatePaneAndAncestors( activePane );

                        this.activePane = null;
                    }
                }
                // Takes the pane that IsControlPaneActive accepts. A null result leaves no active
                // pane and fires no PaneActivate.
                this.activePane = FindPaneWithCriteria( null, new DoesPaneMeetCriteria( this.IsControlPaneActive ) ) as DockableControlPane;

                if ( this.activePane != null )
                {
                    // Set selected tab on the panes in the parent chain. It should have been done
                    // in the IsControlPaneActive above, however unfortunately it lacks context of
                    // the whether the pane is becoming active. The following is efficient since if
                    // the pane does not have a parent of appropriate pane style, it will end up
                    // returning inside the for loop.
                    // 
                    for ( DockablePaneBase tmpPane = this.activePane; null != tmpPane; tmpPane = tmpPane.Parent )
                    {
                        ChildPaneStyle tmpPaneStyle = tmpPane.PaneStyle;

                        // Every tab-group or sliding-group pane on the way to the root is marked
                        // as the selected tab, so each enclosing group shows the branch holding
                        // the active pane.
                        if ( tmpPaneStyle == ChildPaneStyle.TabGroup ||
                            tmpPaneStyle == ChildPaneStyle.SlidingGroup )
                            tmpPane.IsSelectedTab = true;
                    }


                    this.InvalidatePaneAndAncestors( this.activePane );

                    ControlPaneEventArgs args = new ControlPaneEventArgs( this.activePane );
                    FireEvent( DockManagerEventIds.PaneActivate, args );
                }
            }
            finally
            {
                this.isCheckingActivePane = false;
            }
        }

        /// <summary>
        /// Matches any DockableControlPane whose IsActive is true; the criteria argument is
        /// ignored.
        /// </summary>
        private bool IsControlPaneActive( DockablePaneBase pane, object criteria )
        {
            return ( pane is DockableControlPane ) &&
                ((DockableControlPane)pane).IsActive;
        }

        /// <summary>
        /// Seeds isHostFormActive from whether the host's form holds focus. A missing form or any
        /// exception, including a permission failure, leaves the flag false.
        /// </summary>
        private void InitializeHostFormActivationState()
        {
            try
            {
                System.Security.Permissions.UIPermission uiPerm = new System.Security.Permissions.UIPermission( System.Security.Permissions.UIPermissionWindow.AllWindows );
                uiPerm.Assert( );

                System.Windows.Forms.Form form = this.HostControl.FindForm();
                this.isHostFormActive = form != null && form.ContainsFocus;
            }
            catch
            {
                this.isHostFormActive = false;
            }
        }
        #endregion // Helper methods

        #region Form tracking

        // Keep track of the overall parent chain so we know when to unhook/rehook the form.
        private ControlParentManager ParentManager
        {
            // Created once. Its two events are wired only at creation, so repeated reads never add
            // duplicate handlers.
            get
            {
                if ( this.parentManager == null )
                {
                    this.parentManager = new ControlParentManager();
                    this.parentManager.ParentChainChanged += new System.Windows.Forms.ControlEventHandler( this.OnHostParentChainChanged );
                    this.parentManager.ParentChainVisibleChanged += new System.Windows.Forms.ControlEventHandler( this.OnHostParentVisibleChanged );
                }
                return this.parentManager;
            }
        }

        /// <summary>
        /// An ancestor of the host was replaced, so the form found before may no longer hold the
        /// host. The method rehooks the form, resets floater visibility and rechecks the active
        /// pane, and skips all of this while anything is being disposed.
        /// </summary>
        private void OnHostParentChainChanged( object sender, System.Windows.Forms.ControlEventArgs e )
        {
            if ( this.HostControl != null && !this.HostControl.Disposing && !this.HostControl.IsDisposed && !this.IsDisposing )
            {
                this.HookHostControlForm();

                this.ResetFloatingWindowVisibility( this.IsHostControlVisible );

                this.NotifyPossibleActivePaneChange();
            }
        }

        // Form tracking methods & event handlers.
        private void HookHostControl()
        {
            // The form is hooked first; HookHostControlForm unhooks any earlier form itself.
            this.HookHostControlForm();

			if ( this.HostControl != null )
			{
                // Starts tracking the host's ancestor chain, which drives OnHostParentChainChanged
                // and OnHostParentVisibleChanged.
                this.ParentManager.Initialize( this.HostControl );

                this.HostControl.FontChanged += new EventHandler(OnHostControlFontChanged);

				// Only the children present now are covered here; OnHostControlControlAdded
				// subscribes children added later.
				foreach ( System.Windows.Forms.Control child in this.HostControl.Controls )
				{
                    // Watch the children's DockChanged event but don't watch our own controls.
                    //
                    if ( !(child is DockControlBase) )
                    {
						child.DockChanged += this.OnHostChildDockChanged;
                    }
				}

				this.HostControl.ControlAdded += new System.Windows.Forms.ControlEventHandler( this.OnHostControlControlAdded );
				this.HostControl.ControlRemoved += new System.Windows.Forms.ControlEventHandler( this.OnHostControlControlRemoved );					
                this.HostControl.VisibleChanged += new EventHandler( this.OnHostVisibleChanged );
                this.HostControl.BindingContextChanged += new EventHandler(this.OnHostBindingContextChanged);
			}
        }

        /// <summary>
        /// Mirrors HookHostControl. DockChanged is removed from every child, including
        /// DockControlBase ones that were never subscribed; removing a handler that was never added
        /// has no effect.
        /// </summary>
        private void UnhookHostControl()
        {
            this.UnhookHostControlForm();

            if ( this.HostControl != null )
            {
                this.ParentManager.Clear();
                
                this.HostControl.FontChanged -= new EventHandler(OnHostControlFontChanged);

                foreach ( System.Windows.Forms.Control child in this.HostControl.Controls )
                {
                    child.DockChanged -= this.OnHostChildDockChanged;
                }

                this.HostControl.ControlAdded -= new System.Windows.Forms.ControlEventHandler( this.OnHostControlControlAdded );
                this.HostControl.ControlRemoved -= new System.Windows.Forms.ControlEventHandler( this.OnHostControlControlRemoved );					
                this.HostControl.VisibleChanged -= new EventHandler( this.OnHostVisibleChanged );
                this.HostControl.BindingContextChanged -= new EventHandler( this.OnHostBindingContextChanged );
            }
        }

        // Set the BindingContext on all the pane containers.
        // 
        private void OnHostBindingContextChanged( object sender, EventArgs e )
        {
            // Only at run time: each live DockableWindow is given the host's BindingContext
            // object, so bound controls in panes use the same binding context as the host.
            // Disposing windows are skipped.
            System.Windows.Forms.Control host = sender as System.Windows.Forms.Control;
            if ( null == host )
                return;

            if ( this.IsDesignMode )
                return;

            System.Windows.Forms.BindingContext bindingContext = host.BindingContext;

            foreach ( DockableWindow paneContainer in this.DockableWindows )
            {
                if ( paneContainer.Disposing || paneContainer.IsDisposed )
                    continue;

                paneContainer.BindingContext = bindingContext;
            }
        }

        /// <summary>
        /// Only hiding is forwarded, because a hidden ancestor hides the host too. The ancestor is
        /// passed as sender, and since it is not visible, OnHostVisibleChanged skips its owner
        /// reset.
        /// </summary>
        private void OnHostParentVisibleChanged( object sender, System.Windows.Forms.ControlEventArgs e )
        {
            // if our control's parent has become not visible, then 
            // it's akin to our control becoming not visible
            if ( false == e.Control.Visible )
                this.OnHostVisibleChanged( e.Control, EventArgs.Empty );
        }

        /// <summary>
        /// Runs for the host and for the hooked forms, and matches the floaters' visibility to the
        /// host. When the host is shown inside an MDI child form, each floater's Owner is set
        /// again.
        /// </summary>
        private void OnHostVisibleChanged( object sender, EventArgs e )
        {
            if ( this.HostControl != null && !this.IsDisposing && !this.HostControl.Disposing && !this.HostControl.IsDisposed )
            {
                this.ResetFloatingWindowVisibility( this.IsHostControlVisible );

                // We have to reset the owner when our host control is shown in an
                // mdi child form.
                //
                if ( ((System.Windows.Forms.Control)sender).Visible && null != this.hookedHostControlForm &&
                    this.hookedHostControlForm.IsMdiChild && null != this.HostControl && this.HostControl.Visible )
                {
                    foreach ( FloatingWindowContainer floater in this.FloatingWindows )
                    {
                        // Owner is cleared first, so each floater is detached and re-attached
                        // rather than given a value it already holds.
                        floater.Owner = null;
                        floater.Owner = this.hookedHostControlForm;
                    }
                }
            }
        }

        /// <summary>
        /// Newly added host children are watched for Dock changes, except the manager's own
        /// DockControlBase controls.
        /// </summary>
        private void OnHostControlControlAdded( object sender, System.Windows.Forms.ControlEventArgs e )
        {
            // Watch the children's DockChanged event but don't watch our own controls
            //
            if ( e.Control is DockControlBase )
                return;

            e.Control.DockChanged += new EventHandler( this.OnHostChildDockChanged );
        }

        private void OnHostControlControlRemoved( object sender, System.Windows.Forms.ControlEventArgs e )
        {
            e.Control.DockChanged -= new EventHandler( this.OnHostChildDockChanged );
        }

        /// <summary>
        /// Any Dock change on a host child triggers VerifyFillPane(false).
        /// </summary>
        private void OnHostChildDockChanged( object sender, EventArgs e )
        {
            this.VerifyFillPane( false );
        }

        /// <summary>
        /// Points every floater's Owner at the hooked form. If no form is hooked, this sets the
        /// owners to null.
        /// </summary>
        private void InitializeFloatingWindowOwnerForm()
        {
            foreach ( FloatingWindowContainer floater in this.FloatingWindows )
            {
                floater.Owner = this.hookedHostControlForm;
            }
        }

        // Wire the events of the host control's form to track its activation.
        private void HookHostControlForm()
        {
            // unhook in case it was previously hooked.
            this.UnhookHostControlForm();

            // handle case where hostControl is null
            if ( this.HostControl == null )
                return;

            try
            {
                // Finds the form holding the host through the shared Utilities helper; if none is
                // found, no form events are wired.
                System.Windows.Forms.Form parentForm = Utilities.FindForm( this.HostControl );

                if ( parentForm != null )
                {
                    this.hookedHostControlForm = parentForm;

                    // The cached delegates are used so that UnhookHostControlForm removes the same
                    // handler instances.
                    parentForm.Activated += this.FormActivateHandler;
                    parentForm.Deactivate += this.FormDeactivateHandler;
                    parentForm.ParentChanged += new EventHandler( this.OnFormParentChanged );
                    parentForm.VisibleChanged += new EventHandler( this.OnHostVisibleChanged );
                    parentForm.SizeChanged += new EventHandler( this.OnFormSizeChanged );

                    // A form that is not created yet gets a Load handler to act later. A form that
                    // already exists and is modal has its floaters reset right away.
                    if ( !parentForm.Created )
                        parentForm.Load += this.FormLoadHandler;
                    else if ( parentForm.Modal )
                        this.ResetOwnedFloatingWindows();
                }

                // This runs even when no form was found, so in that case the floaters lose their
                // Owner.
                this.InitializeFloatingWindowOwnerForm();
                this.HookHostFormParent( );
            }
            catch
            {
                // form security - do nothing
            }
        }

        /// <summary>
        /// Unhooks the parent form first, then clears hookedHostControlForm before removing
        /// handlers. Load is removed even if it was never added, which has no effect.
        /// </summary>
        private void UnhookHostControlForm()
        {
            if ( this.hookedHostControlForm == null )
                return;

            this.UnhookHostFormParent( );

            try
            {
                System.Windows.Forms.Form parentForm = this.hookedHostControlForm;

                if ( parentForm != null )
                {
                    this.hookedHostControlForm = null;

                    parentForm.Activated -= this.FormActivateHandler;
                    parentForm.Deactivate -= this.FormDeactivateHandler;
                    parentForm.ParentChanged -= new EventHandler( this.OnFormParentChanged );
                    parentForm.VisibleChanged -= new EventHandler( this.OnHostVisibleChanged );
                    parentForm.SizeChanged -= new EventHandler( this.OnFormSizeChanged );
                    parentForm.Load -= this.FormLoadHandler;
                }
            }
            catch
            {
                // form security - do nothing
            }
        }

        private void DelayedHostFormHook()
        {
            this.HookHostControlForm();
        }

        /// <summary>
        /// When the host's form moves to a new parent, the activation state is rechecked and the
        /// parent-form hooks are rebuilt for the new parent.
        /// </summary>
        private void OnFormParentChanged( object sender, EventArgs e )
        {
            this.NotifyPossibleActivePaneChange( );
            this.HookHostFormParent( );
        }

        /// <summary>
        /// A change of active MDI child in the parent form can change which pane is active.
        /// </summary>
        private void OnFormMdiChildActivated( object sender, EventArgs e )
        {
            this.NotifyPossibleActivePaneChange( );
        }

        /// <summary>
        /// With a handle, the reset is queued through BeginInvoke so it runs after the current
        /// resize finishes. Without a handle, BeginInvoke cannot be used, so the reset runs at
        /// once.
        /// </summary>
        private void OnFormSizeChanged( object sender, System.EventArgs e )
        {
            if ( this.HostControl != null && !this.IsDisposing && !this.HostControl.Disposing && !this.HostControl.IsDisposed )
            {
                // The floating window should be resized after this resizing has taken place. 
                // However, we don't need to do this if the host control does not have a handle yet.
                if ( this.HostControl.IsHandleCreated )
                {
                    this.HostControl.BeginInvoke( new System.Windows.Forms.MethodInvoker( this.DelayResetFloatingWindowVisibility ) );
                }
                else
                {
                    this.ResetFloatingWindowVisibility( this.IsHostControlVisible );
                }
            }
        }

        /// <summary>
        /// Runs later from the message queue, so it checks again for disposal that may have
        /// happened in between.
        /// </summary>
        private void DelayResetFloatingWindowVisibility()
        {
            // In case the host control was disposed before this method was executed, check now.
            if ( this.HostControl != null && ! this.IsDisposing 
                && !this.HostControl.Disposing && !this.HostControl.IsDisposed )
            {
                this.ResetFloatingWindowVisibility( this.IsHostControlVisible );
            }
        }

        /// <summary>
        /// Hooks the form that contains the host's form, such as the MDI parent of an MDI child or
        /// a form hosted inside another control. A top-level form has no parent, so nothing is
        /// hooked.
        /// </summary>
        private void HookHostFormParent()
        {
            this.UnhookHostFormParent( );

            if ( this.hookedHostControlForm == null )
                return;

            try
            {
                System.Security.Permissions.UIPermission uiPerm = new System.Security.Permissions.UIPermission( System.Security.Permissions.UIPermissionWindow.AllWindows );
                uiPerm.Assert();

                System.Windows.Forms.Control parentControl = this.hookedHostControlForm.Parent;

                // if it doesn't have a parent then it must be a top level form so just
                // return
                if ( parentControl == null )
                    return;

                // For an MDI child the parent control is the MdiClient, and FindForm on it yields
                // the MDI parent form.
                System.Windows.Forms.Form parentForm = parentControl.FindForm( );

                if ( parentForm != null )
                {
                    this.hookedHostFormParent = parentForm;

                    this.hookedHostFormParent.Activated += this.FormActivateHandler;
                    this.hookedHostFormParent.Deactivate += this.FormDeactivateHandler;
                    this.hookedHostFormParent.MdiChildActivate += new EventHandler( this.OnFormMdiChildActivated );
                    this.hookedHostFormParent.VisibleChanged += new EventHandler( this.OnHostVisibleChanged );
                    this.hookedHostFormParent.SizeChanged += new EventHandler( this.OnFormSizeChanged );
                }
            }
            catch
            {
                // form security - do nothing
            }
        }

        /// <summary>
        /// Removes the same handlers HookHostFormParent added and forgets the form, so a later hook
        /// starts clean.
        /// </summary>
        private void UnhookHostFormParent()
        {
            if ( this.hookedHostFormParent == null )
                return;

            this.hookedHostFormParent.Activated -= this.FormActivateHandler;
            this.hookedHostFormParent.Deactivate -= this.FormDeactivateHandler;
            this.hookedHostFormParent.MdiChildActivate -= new EventHandler( this.OnFormMdiChildActivated );
            this.hookedHostFormParent.VisibleChanged -= new EventHandler( this.OnHostVisibleChanged );
            this.hookedHostFormParent.SizeChanged -= new EventHandler( this.OnFormSizeChanged );
            this.hookedHostFormParent = null;
        }

        /// <summary>
        /// Deactivation of the host form or its parent clears the flag, and the recheck then
        /// deactivates the pane.
        /// </summary>
        private void OnFormDeactivated( object sender, EventArgs e )
        {
            this.isHostFormActive = false;
            this.NotifyPossibleActivePaneChange();
        }

        /// <summary>
        /// Activation sets the flag before the recheck, so the pane search sees the form as active.
        /// </summary>
        private void OnFormActivated( object sender, EventArgs e )
        {
            this.isHostFormActive = true;
            this.NotifyPossibleActivePaneChange();
        }

        /// <summary>
        /// Created once and reused for both += and -=.
        /// </summary>
        private System.EventHandler FormLoadHandler
        {
            get
            {
                if ( this.formLoadHandler == null )
                    this.formLoadHandler = new EventHandler( this.OnFormLoad );

                return this.formLoadHandler;
            }
        }

        /// <summary>
        /// Each floater is disabled and re-enabled inside a BeginUpdate/EndUpdate pair, which
        /// leaves Enabled true at the end whatever its earlier value.
        /// </summary>
        private void ResetOwnedFloatingWindows()
        {
            this.BeginUpdate();

            foreach ( FloatingWindowContainer floater in this.FloatingWindows )
            {
                floater.Enabled = false;
                floater.Enabled = true;
            }

            this.EndUpdate();
        }

        /// <summary>
        /// Only modal forms, or a sender that is not a Form, go on. If the host has a handle, the
        /// floater reset is queued. If not, one-shot HandleCreated and Disposed handlers wait for
        /// the handle, and the Disposed handler drops both subscriptions if the handle never comes.
        /// </summary>
        private void OnFormLoad( object sender, EventArgs e )
        {
            System.Windows.Forms.Form form = sender as System.Windows.Forms.Form;
            if ( form != null && !form.Modal )
                return;

            if ( this.HostControl != null && !this.HostControl.Disposing && !this.HostControl.IsDisposed )
            {
                if ( !this.HostControl.IsHandleCreated )
                {
                    // form may be modal and about to load.. 
                    this.HostControl.HandleCreated += new System.EventHandler( this.OnHostHandleCreatedAfterLoad );
                    this.HostControl.Disposed += new System.EventHandler( this.OnHostDisposedAfterLoad );
                }
                else
                    this.HostControl.BeginInvoke( new System.Windows.Forms.MethodInvoker( this.ResetOwnedFloatingWindows ) );
            }
        }

        /// <summary>
        /// One-shot: both subscriptions are removed first. A host that is itself a modal form stops
        /// here. Otherwise the reset is queued on the host.
        /// </summary>
        private void OnHostHandleCreatedAfterLoad( object sender, System.EventArgs e )
        {
            System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;

            control.HandleCreated -= new System.EventHandler( this.OnHostHandleCreatedAfterLoad );
            control.Disposed -= new System.EventHandler( this.OnHostDisposedAfterLoad );

            if ( control is System.Windows.Forms.Form && ((System.Windows.Forms.Form)control).Modal )
                return;

            if ( control == this.HostControl )
                control.BeginInvoke( new System.Windows.Forms.MethodInvoker( this.ResetOwnedFloatingWindows ) );
        }

        /// <summary>
        /// Removes both one-shot handlers when the host is disposed before its handle is created.
        /// </summary>
        private void OnHostDisposedAfterLoad( object sender, System.EventArgs e )
        {
            System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;

            control.HandleCreated -= new System.EventHandler( this.OnHostHandleCreatedAfterLoad );
            control.Disposed -= new System.EventHandler( this.OnHostDisposedAfterLoad );
        }

        private System.EventHandler FormDeactivateHandler
        {
            get
            {
                if ( this.formDeactivateHandler == null )
                    this.formDeactivateHandler = new EventHandler( this.OnFormDeactivated );

                return this.formDeactivateHandler;
            }
        }


        private System.EventHandler FormActivateHandler
        {
            get
            {
                if ( this.formActivateHandler == null )
                    this.formActivateHandler = new EventHandler( this.OnFormActivated );

                return this.formActivateHandler;
            }
        }
        #endregion // Form tracking

        #region ID2424 - Focus

        /// <summary>
        /// Walks the tab order forward from the start of the container. It stops at the first
        /// control that can be selected and is a tab stop, or at one with no parent. The result is
        /// kept only if walking its parents reaches the container. Example: a label and then a
        /// textbox give the textbox. The method returns null when no control qualifies or when a
        /// SecurityException occurs.
        /// </summary>
        private static System.Windows.Forms.Control GetContainedSelectableControl( System.Windows.Forms.Control container )
        {
            System.Windows.Forms.Control nextChild = container.GetNextControl( container, true );


            try
            {
                System.Security.Permissions.UIPermission uiPerm = new System.Security.Permissions.UIPermission( System.Security.Permissions.UIPermissionWindow.AllWindows );
                uiPerm.Assert();

                while ( null != nextChild )
                {
                    if ( nextChild.CanSelect && nextChild.TabStop || null == nextChild.Parent )
                        break;

                    nextChild = container.GetNextControl( nextChild, true );
                }

                if ( nextChild != null )
                {
                    // make sure this is within our container
                    for ( System.Windows.Forms.Control tmp = nextChild; tmp != null; tmp = tmp.Parent )
                    {
                        if ( tmp == container )
                            return nextChild;
                    }
                }
            }
            catch ( SecurityException )
            {
                return null;
            }

            return null;
        }
        #endregion // ID2424 - Focus
    }
}
