/*
 * Creates, reuses and places the child controls that the dock manager owns inside its host
 * control: the four unpinned tab areas, the auto-hide control, docking areas, dockable windows,
 * floating windows and MDI child forms. Docking areas, dockable windows, tab areas and floating
 * windows are first drawn from "unused" pools, which ManagedControlInitialized fills for several
 * of these types. Otherwise they come from the designer host when one exists, or are constructed
 * directly, and are then registered in the owner's collections. ReparentControl moves controls
 * between parents, keeping form activation intact and rebuilding native handles afterward. The
 * remaining members derive layout rectangles from the host's docked children and update tab area
 * and floating window visibility.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Reflection;
using System.Security;
using System.Security.Permissions;

using Design = Infragistics.Win.UltraWinDock.Design;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	public partial class UltraDockManager : UltraComponentControlManagerBase, 
		IUltraLicensedComponent, ISupportInitialize, ISerializable, IDeserializationCallback, IImageListProvider
	{
		#region Private/Internal Properties Not Related to Events

		/// <summary>
		/// Prefers the inheritance flag reported by the component's dockable designer. Only when
		/// the component has no such designer does it ask the inheritance service, which counts
		/// both Inherited and InheritedReadOnly as inherited. Outside a designer host it always
		/// returns false.
		/// </summary>
		internal bool IsInheritedDesignComponent(System.ComponentModel.Component component)
		{
			IDesignerHost host = this.DesignerHost;
			if (host == null)
				return false;

			Design.DockableControlDesignerBase designer = host.GetDesigner(component) as Design.DockableControlDesignerBase;

			if (designer != null)
				return designer.IsInheritedControl;

			IInheritanceService inheritanceService = this.GetService(typeof(IInheritanceService)) as IInheritanceService;
			if (inheritanceService == null)
				return false;

			InheritanceAttribute att = inheritanceService.GetInheritanceAttribute(component);

			return (att == InheritanceAttribute.Inherited || att == InheritanceAttribute.InheritedReadOnly);
		}

		/// <summary>
		/// Checks the manager itself, not a component. It is true only for InheritedReadOnly; plain
		/// Inherited returns false, and so does a missing inheritance service.
		/// </summary>
		private bool IsInheritedReadOnly
		{
			get
			{
				IInheritanceService inheritanceService = this.GetService(typeof(IInheritanceService)) as IInheritanceService;
				if (inheritanceService == null)
					return false;

				InheritanceAttribute att = inheritanceService.GetInheritanceAttribute(this);

				return (att == InheritanceAttribute.InheritedReadOnly);
			}
		}

		/// <summary>
		/// Returns null for any type that does not derive from Control, including Control itself,
		/// because IsSubclassOf excludes the type itself. It also returns null whenever there is no
		/// designer host, so every caller must supply its own runtime fallback.
		/// </summary>
		private Control CreateControl( System.Type type, string name )
		{
			if ( type == null || ! type.IsSubclassOf( typeof( Control ) ) )
				return null;

			IDesignerHost host = this.DesignerHost;

			if ( host != null )
				return host.CreateComponent( type, name ) as Control;

			return null;
		}

		#endregion Private/Internal Properties Not Related to Events

		#region Private/Internal Properties and UpdateAll

		/// <summary>
		/// tabAreas is indexed by DockedSide, so this is true as soon as any one of the slots is
		/// filled.
		/// </summary>
		private bool HasUnpinnedTabAreas
		{
			get
			{
				foreach( UnpinnedTabArea tabArea in this.tabAreas )
				{
					if ( tabArea != null )
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// For a host named "Form1" and DockedSide.Left this yields "_Form1UnpinnedTabAreaLeft",
		/// because the enum's member name is appended.
		/// </summary>
		internal string GetUnpinnedTabAreaName(DockedSide side)
		{
			// We need to include the host control's name in the tab name.
			//
			string controlName = this.HostControl.Name;

			return string.Format("_{0}UnpinnedTabArea{1}", controlName, (((System.Enum)(side)).ToString()));
		}

		/// <summary>
		/// A pooled, undisposed tab area whose Dock matches the side is taken first and stored in
		/// its slot. That path returns early, so the reused area is neither reparented nor given a
		/// new Owner here.
		/// </summary>
		private void CreateUnpinnedTabArea( DockedSide side )
		{
			UnpinnedTabArea tabArea = null;

			if ( this.UnusedUnpinnedTabAreas.Count > 0 )
			{
				DockStyle dockStyle = DockedSideToDockStyle(side);

				foreach ( UnpinnedTabArea unpinnedTabArea in this.UnusedUnpinnedTabAreas )
				{
					if ( unpinnedTabArea.Dock == dockStyle && unpinnedTabArea.IsDisposed == false )
					{
						tabArea = unpinnedTabArea;
						break;
					}
				}

				if ( tabArea != null )
				{
					this.UnusedUnpinnedTabAreas.Remove( tabArea );
					this.SetTabArea( tabArea );
					return;
				}
			}

			string name = this.GetUnpinnedTabAreaName(side);

			// Going through the designer host registers the new area with the design container. At
			// run time CreateControl returns null, and an area with the same name is constructed
			// directly.
			tabArea = this.CreateControl( typeof( UnpinnedTabArea ), name ) as UnpinnedTabArea;

			if ( tabArea == null )
			{
				tabArea          = new UnpinnedTabArea();
				tabArea.Name     = name;
			}

			// Dock must be set before SetTabArea, because SetTabArea computes the slot index from
			// Dock.
			tabArea.Dock         = DockedSideToDockStyle( side );
			tabArea.Owner        = this;
			this.SetTabArea( tabArea );

			this.ReparentControl( tabArea, this.HostControl );
		}

		/// <summary>
		/// Silently does nothing for a null or disposed control, a disposed new parent, a designer
		/// host with no root component, or during dispose unhooking. Every exception raised while
		/// moving the control is swallowed.
		/// </summary>
		internal void ReparentControl( Control control, Control newParent )
		{
			if ( control == null )
				return;

			if ( this.DesignerHost != null && this.DesignerHost.RootComponent == null )
				return;

			if (control.Disposing || control.IsDisposed)
				return;

			if (newParent != null)
			{
				if (newParent.IsDisposed || newParent.Disposing)
					return;
			}

			if (this.isUnhookingDuringDispose == true)
				return;

			try
			{
				Control oldParent = Utilities.GetParent(control);

				// Already under the requested parent, so nothing changes and focus is left alone.
				if (oldParent == newParent)
					return;

				// Check for being halfway through closing down a nested designer
				if (this.IsWithinClosingNestedHostDesigner)
				{
					return;
				}

				// Both flags are read before detaching, because detaching changes the control's
				// parent chain and with it the answer.
				bool onOldActiveForm = this.IsOnActiveForm(control);
				bool onNewActiveForm = this.IsOnActiveForm(newParent);

				// detach control from old parent if any
				if ( null != oldParent ) 
				{
					Form oldForm = Utilities.FindForm(oldParent);

					// At run time, when the control holds the old form's focus, activation is
					// handed to the control's current parent if that parent is not the form
					// itself. The control's nearest container also has its active control cleared
					// while it still points into the control.
					if (this.IsDesignMode == false && oldForm != null && this.ContainsActiveControl(control, oldForm) == true)
					{
						try
						{
							Control activeContainerControl = Utilities.GetParent(control);

							if (activeContainerControl != oldForm)
								Utilities.SetActiveControl(oldForm, activeContainerControl);

							IContainerControl directContainer = Utilities.GetContainerControl(control);
							if (directContainer != null && directContainer != oldForm && ContainsActiveControl(control) == true)
								Utilities.SetActiveControl(directContainer, null);

						}
						catch
						{
							// ignore -- the SetActiveControl operation can fail and 
							// since everything after this needs to occur we let it go.
						}
					}

					// Controls.Remove is called explicitly only when there is no new parent; in
					// both cases Parent is then cleared.
					if ( newParent == null )
						oldParent.Controls.Remove( control );

					control.Parent = null;
				}

				// attach control to the new parent
				if ( null != newParent )
				{
					// don't Layout until all is complete
					newParent.SuspendLayout();

					// Both the new parent and its form are suspended, so adding the control
					// triggers no layout until the resumes below.
					Form newForm = Utilities.FindForm(newParent);

					if ( null != newForm )
						newForm.SuspendLayout();

					newParent.Controls.Add( control );

					if ( null != newForm )
					{
						// ResumeLayout(false) re-enables layout without running the layout
						// requests that piled up while it was suspended.
						newParent.ResumeLayout(false);
						newForm.ResumeLayout(false);

						// At run time the new form is activated if either the old or the new
						// location was on the active form and some form is currently active.
						if ( false == this.IsDesignMode && (onOldActiveForm || onNewActiveForm) && 
							Utilities.ActiveForm != null )
						{
							Utilities.ActivateForm(newForm);
						}
					}
					else
					{
						newParent.ResumeLayout(false);
					}
				}
				else
				{
					control.Parent = null;
				}

				// After reparenting the tooltip control may be owned in an inappropriate way.
				// We need to make sure that the tooltip control is the first control and
				// is topmost in the ZOrder.
				//
				this.ResetTreeToolTips(control);

				// Switching ScrollBars away and back restores the original value and makes a
				// TextBox with a live handle rebuild it. Unlike the general handle recreation
				// below, this runs for every host type.
				if (control is TextBox)
				{
					TextBox textBox = control as TextBox;
					if (textBox.IsHandleCreated)
					{
						ScrollBars scrollBars = textBox.ScrollBars;

						if (scrollBars == ScrollBars.None)
							textBox.ScrollBars = ScrollBars.Both;
						else
							textBox.ScrollBars = ScrollBars.None;
						textBox.ScrollBars = scrollBars;
					}
				}

				// May need to force handle recreation after changing parents. 
				if (!this.DesignMode && this.HostControl is System.Windows.Forms.UserControl)
					this.RecreateControlHandles(control);
			}
			catch
			{
				// ignore -- it does not impact the reparenting operation
			}
		}

		/// <summary>
		/// Tries the reflection route first; the property toggles are the fallback only when that
		/// route reports failure.
		/// </summary>
		private void RecreateControlHandles(Control control)
		{
			if ( IsHandleRecreationNeeded( control ) )
			{
				if ( !ForceRecreateHandle( control ) )
					ForceRecreateHandleManually(control);
			}
		}
		
		/// <summary>
		/// Forces a recreation of a contained system control's handle.
		/// </summary>
		/// <param name="control">The control whose handle should be recreated.</param>
		private static void ForceRecreateHandleManually( Control control )
		{
			if ( control is TextBox )
			{
				// change the scrollbars style temporarily to force a handle recreation
				TextBox textBox = control as TextBox;
				if (textBox != null)
				{
					ScrollBars oldScrollBars = textBox.ScrollBars;

					if (oldScrollBars == ScrollBars.None)
						textBox.ScrollBars = ScrollBars.Both;
					else
						textBox.ScrollBars = ScrollBars.None;
					textBox.ScrollBars = oldScrollBars;
				}
				return;
			}

			// Toggling CheckBoxes twice leaves the TreeView unchanged while still going through
			// the setter that rebuilds the handle.
			if ( control is TreeView )
			{
				( control as TreeView ).CheckBoxes = ! ( control as TreeView ).CheckBoxes;
				( control as TreeView ).CheckBoxes = ! ( control as TreeView ).CheckBoxes;
				return;
			}

			// Same away-and-back pattern as TextBox; TickStyle ends at its original value.
			if ( control is TrackBar )
			{
				// change the tick style temporarily to force a handle recreation
				TickStyle oldTickStyle = ( control as TrackBar ).TickStyle;
				if ( oldTickStyle == TickStyle.None ) ( control as TrackBar ).TickStyle = TickStyle.Both; else ( control as TrackBar ).TickStyle = TickStyle.None;
				( control as TrackBar ).TickStyle = oldTickStyle;
				return;
			}

			// Assigning MonthlyBoldedDates its own value is the MonthCalendar route through a
			// setter.
			if ( control is MonthCalendar )
			{
				( control as MonthCalendar ).MonthlyBoldedDates = ( control as MonthCalendar ).MonthlyBoldedDates;
				return;
			}

			if ( control is ListView )
			{
				( control as ListView ).Scrollable = ! ( control as ListView ).Scrollable;
				( control as ListView ).Scrollable = ! ( control as ListView ).Scrollable;
				return;
			}

			if ( control is DateTimePicker )
			{
				( control as DateTimePicker ).ShowCheckBox = ! ( control as DateTimePicker ).ShowCheckBox;
				( control as DateTimePicker ).ShowCheckBox = ! ( control as DateTimePicker ).ShowCheckBox;
				return;
			}

			// RichTextBox does not derive from TextBox, so the TextBox branch above does not catch
			// it and it needs its own RichTextBoxScrollBars toggle.
			if ( control is RichTextBox )
			{
				// change the scrollbars style temporarily to force a handle recreation
				RichTextBox richTextBox = control as RichTextBox;
				if (richTextBox != null)
				{
					RichTextBoxScrollBars oldScrollBars = richTextBox.ScrollBars;

					if (oldScrollBars == RichTextBoxScrollBars.None)
						richTextBox.ScrollBars = RichTextBoxScrollBars.Both;
					else
						richTextBox.ScrollBars = RichTextBoxScrollBars.None;
					richTextBox.ScrollBars = oldScrollBars;
				}
				return;
			}
         
			if ( control is ToolBar )
			{
				( control as ToolBar ).Divider = ! ( control as ToolBar ).Divider;
				( control as ToolBar ).Divider = ! ( control as ToolBar ).Divider;
				return;
			}

			// The last branch, so no return is needed; any type not listed falls through
			// unchanged.
			if ( control is StatusBar )
			{
				( control as StatusBar ).SizingGrip = ! ( control as StatusBar ).SizingGrip;
				( control as StatusBar ).SizingGrip = ! ( control as StatusBar ).SizingGrip;
			}
		}

		/// <summary>
		/// Requires a created handle, so controls never shown are skipped. The nine types listed
		/// are exactly the ones ForceRecreateHandleManually knows how to toggle.
		/// </summary>
		private static bool IsHandleRecreationNeeded(Control control)
		{
			if (control == null || !control.IsHandleCreated)
				return false;

			return ((control is TextBox) ||
				(control is TrackBar) ||
				(control is MonthCalendar) ||
				(control is ListView) ||
				(control is RichTextBox) ||
				(control is DateTimePicker) ||
				(control is StatusBar) ||
				(control is ToolBar) ||
				(control is TreeView)
				);
		}

		/// <summary>
		/// Forces a recreation of a contained system control's handle.
		/// </summary>
		/// <param name="control">The control whose handle should be recreated.</param>
		private static bool ForceRecreateHandle(Control control)
		{
			// Asserts MemberAccess and then calls the non-public instance method RecreateHandle
			// through reflection. Only SecurityException and MissingMethodException turn into
			// false, which lets RecreateControlHandles fall back to the manual toggles; any other
			// exception propagates to the caller.
			ReflectionPermission rPerm = new ReflectionPermission(
				ReflectionPermissionFlag.MemberAccess);

			try
			{
				rPerm.Assert();

				BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod;

				control.GetType().InvokeMember("RecreateHandle", bf, null, control, null);
			}
			catch(SecurityException)
			{
				return false;
			}
			catch ( System.MissingMethodException )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Matches when the container's active control is the control itself or one of its
		/// descendants. Otherwise it recurses into the active control if that is a nested
		/// ContainerControl. A null ActiveControl ends the search with false.
		/// </summary>
		private bool ContainsActiveControl(Control control, ContainerControl container)
		{
			if (control == null || container == null)
				return false;

			Control activeControl = container.ActiveControl;

			if (control == activeControl || control.Contains(activeControl) == true)
				return true;

			Control containerControl = activeControl as ContainerControl;

			if (containerControl != null)
				return this.ContainsActiveControl(control, containerControl as ContainerControl);

			return false;
		}

		/// <summary>
		/// Walks upward from the nearest container's active control through its parents; it is true
		/// if the control is reached on the way, meaning focus sits at or below it.
		/// </summary>
		private static bool ContainsActiveControl(Control control)
		{
			IContainerControl container = Utilities.GetContainerControl(control);

			if (container == null)
				return false;

			Control activeControl = container.ActiveControl;

			while (activeControl != null)
			{
				if (activeControl == control)
					return true;

				activeControl = Utilities.GetParent(activeControl);
			}

			return false;
		}

		/// <summary>
		/// Recursion stops at the first TreeView on each branch, so the tooltip reset is applied to
		/// it and not to its children. A control without a handle is skipped along with its whole
		/// subtree.
		/// </summary>
		internal void ResetTreeToolTips(Control control)
		{
			if (control.IsHandleCreated == false)
				return;

			TreeView treeView = control as TreeView;

			// We don't have to call it on any TreeView chilren.
			// 
			if (treeView != null)
			{
				NativeWindowMethods.ResetTreeTooltips(treeView);

				return;
			}

			foreach (Control childControl in control.Controls)
			{
				this.ResetTreeToolTips(childControl);
			}
		}

		/// <summary>
		/// Asserts AllWindows to read Form.ActiveForm, then climbs the parent chain looking for it.
		/// A null control, no active form or a SecurityException all give false.
		/// </summary>
		private bool IsOnActiveForm(Control control)
		{
			try
			{
				UIPermission uiperm = new UIPermission(UIPermissionWindow.AllWindows);
				uiperm.Assert();
				Form activeForm = Form.ActiveForm;

				while(control != null)
				{
					if (control == activeForm)
						return true;

					control = control.Parent;
				}
			}
			catch (SecurityException)
			{
			}

			return false;
		}

		/// <summary>
		/// For a host named "Form1" this yields "_Form1AutoHideControl".
		/// </summary>
		internal string GetAutoHideControlName()
		{
			string controlName = this.HostControl.Name;

			return string.Format("_{0}AutoHideControl", controlName);	
		}

		/// <summary>
		/// Keeps an existing auto-hide control unless it has been disposed, so repeated calls
		/// create at most one.
		/// </summary>
		private void CreateAutoHideControl()
		{
			if (this.AutoHideControl != null && !this.AutoHideControl.IsDisposed)
				return;

			string name = this.GetAutoHideControlName();

			this.autoHideControl  = this.CreateControl(typeof(AutoHideControl), name) as AutoHideControl;

			if (this.autoHideControl == null)
			{
				this.autoHideControl = new AutoHideControl();
				this.autoHideControl.Name = name;
			}

			this.autoHideControl.Owner      = this;

			this.ReparentControl( this.autoHideControl, this.HostControl );
		}

		private void CreateManagedControls()
		{
			// Only create the unpinned tab areas if there are none in the HostControl
			if (!this.HasUnpinnedTabAreas)
			{
				this.CreateUnpinnedTabArea(DockedSide.Left);
				this.CreateUnpinnedTabArea(DockedSide.Right);
				this.CreateUnpinnedTabArea(DockedSide.Top);
				this.CreateUnpinnedTabArea(DockedSide.Bottom);
			}
			this.CreateAutoHideControl();
		}
		
		/// <summary>
		/// The pooled path calls itself with alwaysCreateNew set to true when the pool yields
		/// nothing usable, so the recursion is at most one level deep. Every path then gets the
		/// context menu, AllowDrop, the host's font and registration in WindowDockingAreas before
		/// Owner is set.
		/// </summary>
		private WindowDockingArea CreateDockingArea( bool inherited, bool alwaysCreateNew )
		{
			WindowDockingArea window = null;

			if ( alwaysCreateNew == false && this.UnusedWindowDockingAreas.Count > 0 )
			{
				window = this.GetControl( this.UnusedWindowDockingAreas, inherited ) as WindowDockingArea;
				
				if ( window == null || window.IsDisposed == true || window.Disposing == true )
					window = this.CreateDockingArea( inherited, true );
			}
			else
			{
				IDesignerHost host = this.DesignerHost;

				if ( host != null )
					window = host.CreateComponent( typeof( WindowDockingArea ) ) as WindowDockingArea;
				else
					window = new WindowDockingArea();
			}

			this.InitializeContextMenu( window );

			if (this.CanSetAllowDrop == true)
				this.InitializeAllowDrop(window, this.AllowDrop);

			if ( this.HostControl != null )
				window.Font = this.HostControl.Font;

			this.WindowDockingAreas.Add( window );
			window.Owner = this;

			return window;
		}

		/// <summary>
		/// Called only from CreateFloatingWindow while the UnmanagedCode assert is active.
		/// </summary>
		private FloatingWindowContainer CreateUnmanagedFloatingWindowContainer()
		{
			FloatingWindowContainer floatingWindow = new FloatingWindowContainerEx();

			return floatingWindow;
		}

		/// <summary>
		/// The pool is used last-in, first-out: the final entry is taken and removed. Either way
		/// the window is added to FloatingWindows and returned.
		/// </summary>
		private FloatingWindowContainer CreateFloatingWindow()
		{
			FloatingWindowContainer floatingWindow = null;

			if ( this.UnusedFloatingWindows.Count > 0 )
			{
				int lastIndex = this.UnusedFloatingWindows.Count - 1;
				floatingWindow = this.UnusedFloatingWindows[ lastIndex ] as FloatingWindowContainer;
				this.UnusedFloatingWindows.RemoveAt( lastIndex );
			}
			else
			{
				// First check if the calling code has unmanaged code permission
				//
				SecurityPermission sp = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);

				try
				{
					// Under the UnmanagedCode assert the extended container is built. Any
					// exception from the assert or the construction drops to the UI-permission
					// fallback.
					sp.Assert();

					floatingWindow = this.CreateUnmanagedFloatingWindowContainer();
				}
				catch (Exception)
				{
					// RevertAssert removes the failed assert first, because a stack frame may hold
					// only one active assert at a time.
					CodeAccessPermission.RevertAssert();

					UIPermission up = new UIPermission(UIPermissionWindow.SafeTopLevelWindows);
					// If asserting or demanding SafeTopLevelWindows throws, the method returns
					// null and nothing is added to FloatingWindows; otherwise a plain
					// FloatingWindowContainer is built.
					try
					{
						up.Assert();

						// Now just check for the ui permissions
						up.Demand();
					}
					catch (Exception)
					{
						return null;
					}

					floatingWindow = new FloatingWindowContainer();

				}
			}

			if (this.CanSetAllowDrop == true)
				this.InitializeAllowDrop(floatingWindow, this.AllowDrop);

			this.FloatingWindows.Add( floatingWindow );

			return floatingWindow;
		}

		/// <summary>
		/// Follows the same pool, recursion and designer-host pattern as CreateDockingArea.
		/// </summary>
		private DockableWindow CreateDockableWindow( bool inherited, bool alwaysCreateNew )
		{
			DockableWindow window = null;

			if ( alwaysCreateNew == false && this.UnusedDockableWindows.Count > 0 )
			{
				window = this.GetControl( this.UnusedDockableWindows, inherited ) as DockableWindow;

				if ( window == null || window.IsDisposed == true || window.Disposing == true )
					window = this.CreateDockableWindow( inherited, true );
			}
			else
			{
				IDesignerHost host = this.DesignerHost;

				if ( host != null )
					window = host.CreateComponent( typeof( DockableWindow ) ) as DockableWindow;
				else
					window = new DockableWindow();
			}

			this.InitializeContextMenu( window );

			if (this.CanSetAllowDrop == true)
				this.InitializeAllowDrop(window, this.AllowDrop);

			this.DockableWindows.Add( window );
			window.Owner = this;

			// At run time the window is given the host's BindingContext object, so bound controls
			// inside it use the same binding context as the host.
			if (this.HostControl != null && this.IsDesignMode == false)
				window.BindingContext = this.HostControl.BindingContext;

			return window;
		}

		/// <summary>
		/// Keeps the pane's existing container when it is alive, pulling it out of the unused pool
		/// if it is there. Otherwise it creates a window and links window and pane both ways.
		/// </summary>
		private void CreatePaneContainer( DockableControlPane pane, WindowDockingArea dockingArea )
		{
			DockableWindow window = pane.Container;

			if (window == null || window.Disposing || window.IsDisposed)
			{
				window = this.CreateDockableWindow(this.IsInheritedPane(pane), false);
				window.ControlPane = pane;
				pane.Container = window;
			}
			else if (this.UnusedDockableWindows.Contains(window))
			{
				this.UnusedDockableWindows.Remove(window);
			}

			window.Enabled = this.Enabled;
			window.Dock = DockStyle.None;
			// Visible only when both the manager and the pane are visible; e.g. a visible pane
			// under a hidden manager stays hidden.
			window.Visible = this.Visible && pane.IsVisible;

			// The container is placed in the docking area before the pane's control is moved into
			// the container, so the control lands in an already placed window.
			this.ReparentControl(pane.Container, dockingArea);
			this.ReparentControl(pane.Control, pane.Container);
		}

		private MdiChildFormBase CreateUnmanagedMdiChildForm( DockableControlPane pane )
		{
			MdiChildFormBase window = new MdiChildForm( pane, this );
			
			return window;
		}

		/// <summary>
		/// Uses the same permission sequence as CreateFloatingWindow: MdiChildForm under the
		/// UnmanagedCode assert, MdiChildFormBase under SafeTopLevelWindows, and null if both fail.
		/// </summary>
		private MdiChildFormBase CreateMdiChildForm( DockableControlPane pane )
		{
			MdiChildFormBase window = null;

			// Create the mdi child form through a code path
			// that first checks for permission.
			SecurityPermission sp = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);

			try
			{
				sp.Assert();

				window = this.CreateUnmanagedMdiChildForm( pane );
			}
			catch(Exception)
			{
				CodeAccessPermission.RevertAssert();

				// don't have unmamaged code permission so check for set of
				// permissions required to create our form unconditionally
				UIPermission up = new UIPermission(UIPermissionWindow.SafeTopLevelWindows);
				try
				{
					up.Assert();

					// Now just check for the ui permissions
					up.Demand();
				}
				catch(Exception)
				{
					return null;
				}

				// We have the correct ui permissions so allow our mdi child form to be created unconditionally
				window = new MdiChildFormBase( pane, this );
			}

			this.InitializeContextMenu( window );
			
			if (this.CanSetAllowDrop == true)
				this.InitializeAllowDrop(window, this.AllowDrop);

			this.MdiChildForms.Add( window );

			return window;
		}

		internal bool IsDisposing
		{
			get
			{
				return this.isDisposing;
			}
		}

		#endregion Private/Internal Properties and UpdateAll

		#region Private/Internal Methods

		/// <summary>
		/// called after a control is initialized. The control will only be intialized 
		/// if the host control is of the type UserControl, Form or Panel.
		/// </summary>
		/// <param name="control"></param>
		protected override void ManagedControlInitialized(System.Windows.Forms.Control control)
		{
			// Sorts an initialized control by type. A tab area with Dock None enters the unused
			// pool, and any other tab area takes its side's slot, replacing the previous occupant.
			// Docking areas and dockable windows join their unused pools unless either list
			// already holds them. An AutoHideControl replaces the stored one, and all other types
			// are ignored.
			if (control == null)
				return;

			if (control is UnpinnedTabArea)
			{
				if (control.Dock == DockStyle.None)
				{
					this.UnusedUnpinnedTabAreas.Add(control);
				}
				else
				{
					this.SetTabArea((UnpinnedTabArea)control);
				}
				return;
			}

			if (control is WindowDockingArea)
			{
				if (this.WindowDockingAreas.Contains(control) ||
					this.UnusedWindowDockingAreas.Contains(control))
					return; 

				this.UnusedWindowDockingAreas.Add(control);
				// Pooled docking areas are undocked so they take no space until they are reused.
				control.Dock = DockStyle.None;
				return;

			}


			if (control is DockableWindow)
			{
				if (this.DockableWindows.Contains(control) ||
					this.UnusedDockableWindows.Contains(control))
					return; 

				this.UnusedDockableWindows.Add(control);
				return;

			}

			if (control is AutoHideControl)
			{
				this.autoHideControl = (AutoHideControl)control;
				return;
			}

		}
		/// <summary>
		/// initializes the control panes collection
		/// </summary>
		private void InitializeControlPanesCollection()
		{
			this.FindPaneWithCriteria(this.ControlPanes, new DoesPaneMeetCriteria(this.DoesControlPaneExist));
		}

		private void InitializeUnpinnedTabAreas()
		{
			// Each of the four slots must already hold a tab area, because every slot is
			// dereferenced without a null check.
			for ( int i = 0; i < 4; i ++ )
			{
				UnpinnedTabArea tabArea = this.tabAreas[ i ];

				tabArea.Enabled = base.Enabled;
				tabArea.Visible = this.IsUnpinnedTabAreaVisible( tabArea );
			}
		}

		/// <summary>
		/// An explicit False always hides the area. Otherwise it needs a visible manager plus
		/// either a resolved True setting or at least one tab group; e.g. a resolved False with 2
		/// tab groups is still visible.
		/// </summary>
		internal bool IsUnpinnedTabAreaVisible( UnpinnedTabArea tabArea )
		{
			if ( tabArea == null )
				return false;

			if ( this.ShowUnpinnedTabAreas == DefaultableBoolean.False )
				return false;

			return this.Visible && (this.ShowUnpinnedTabAreasResolved == DefaultableBoolean.True || tabArea.TabGroups.Count > 0);
		}

		/// <summary>
		/// Matches the pane's docked location to an area's Dock. It returns null when no area is
		/// docked on that side.
		/// </summary>
		internal UnpinnedTabArea GetUnpinnedAreaForPane( DockableControlPane pane )
		{
			DockStyle dockStyle = DockAreaPane.DockedLocationToDockStyle( pane.DockAreaPane.DockedLocation );

			foreach( UnpinnedTabArea area in this.UnpinnedTabAreas )
			{
				if ( area.Dock == dockStyle )
					return area;
			}

			return null;
		}

		/// <summary>
		/// called after AutoHideMode has been changed to update
		/// the visible state of all overlapped panes collections
		/// </summary>
		private void ResetUnpinnedTabAreaVisibility()
		{
			foreach( UnpinnedTabArea tabArea in this.UnpinnedTabAreas )
			{
				if ( tabArea != null )
					tabArea.Visible = this.IsUnpinnedTabAreaVisible( tabArea );
			}
		}

		/// <summary>
		/// Graphics caching is bracketed by try/finally, so EndGraphicsCaching runs even if a
		/// Visible change throws.
		/// </summary>
		private void ResetFloatingWindowVisibility( bool show )
		{
			try
			{
				DrawUtility.BeginGraphicsCaching();

				// Only show floating windows if the associated host control container form is not minimized.
				bool isHostControlFormMinimized = false;
				// Counts as minimized when the hooked host form is minimized, or, failing that,
				// when the indirectly hooked parent form is.
				if (this.hookedHostControlForm != null &&
					this.hookedHostControlForm.WindowState == FormWindowState.Minimized)
				{
					isHostControlFormMinimized = true;
				}
				else
				{
					// We must ALSO check the indirectly associated form parent as a fallback
					if (this.hookedHostFormParent != null)
					{
						if (this.hookedHostFormParent.WindowState == FormWindowState.Minimized)
						{
							isHostControlFormMinimized = true;
						}
					}
				}
			
				foreach( FloatingWindowContainer window in this.FloatingWindows )
				{
					if (window != null && window.IsDisposed == false && window.Disposing == false)
					{
						// Do not show floating win if any of these conditions hold true...
						if (show == false ||
							window.DockAreaPane == null ||
							isHostControlFormMinimized == true ||
							window.DockAreaPane.IsVisible == false)
						{
							window.Visible = false;
						}
						else
						{
							// In design mode we need to let the setting determine
							// whether we should show floating windows
							//
							// We also need to let the Visible property determine whether
							// the floating window should be shown
							//
							if (this.IsDesignMode == true)
							{
								window.Visible = (show && 
									this.Visible &&
									this.ShowFloatingWindows &&
									!this.HideFloatingWindowsAtDesignTime);
							}
							else
							{
								// Runtime behavior is based solely upon the actual Visible and ShowFloatingWindows settings.
								window.Visible = (show && 
									this.Visible &&
									this.ShowFloatingWindows);
							}
						}
					}
				}
			}
			finally
			{
				DrawUtility.EndGraphicsCaching();
			}
		}

		/// <summary>
		/// Shrinks the host's DisplayRectangle by every visible docked child whose priority is at
		/// least the given level; Fill and None docking are ignored. E.g. an 800x600 display area
		/// with a 100-wide Left child and a 50-high Bottom child gives X=100, Width=700,
		/// Height=550.
		/// </summary>
		internal Rectangle ContainingRect( int lowestDockAreaValue )
		{
			Control control = this.HostControl;

			if ( control == null )
				return Rectangle.Empty;

			Rectangle rect = control.DisplayRectangle;

			int count = control.Controls.Count;

			for ( int i = 0; i < count; i ++ )
			{
				Control c = control.Controls[ i ];
				
				// Make sure the control is visible, otherwise don't include it
				if (!c.Visible)
					continue;

				int val = DockingAreaManager.GetPriorityLevel( c );
				if ( val < lowestDockAreaValue )
					continue;

				Rectangle bounds = c.Bounds;

				switch ( c.Dock )
				{
					case DockStyle.Left:
						rect.Width -= bounds.Width;
						rect.X += bounds.Width;
						continue;

					case DockStyle.Right:
						rect.Width -= bounds.Width;
						continue;

					case DockStyle.Top:
						rect.Height -= bounds.Height;
						rect.Y += bounds.Height;
						continue;

					case DockStyle.Bottom:
						rect.Height -= bounds.Height;
						continue;
				}
			}

			return rect;
		}
		internal Rectangle OuterUnpinnedTabAreaBounds
		{
			get
			{
				// Only children whose priority is above the vertical unpinned tab area level are
				// subtracted.
				return this.ContainingRect( DockingAreaManager.PRIORITY_LEVEL_UNPINNED_TAB_AREA_VERTICAL + 1 );
			}
		}

		internal Rectangle InnerUnpinnedTabAreaBounds
		{
			get
			{
				// Subtracts children with a priority at or above one below the horizontal unpinned
				// tab area level.
				return this.ContainingRect( DockingAreaManager.PRIORITY_LEVEL_UNPINNED_TAB_AREA_HORIZONTAL - 1 );
			}
		}

		internal Rectangle InnerDockAreaBounds
		{
			get
			{
				// The threshold drops by one for each docking area; e.g. with 3 areas, priorities
				// down to PRIORITY_LEVEL_DOCKED_WINDOW - 3 are subtracted.
				return this.ContainingRect( DockingAreaManager.PRIORITY_LEVEL_DOCKED_WINDOW - this.WindowDockingAreas.Count );
			}
		}

		/// <summary>
		/// Unlike ContainingRect there is no priority filter: it finds the innermost edge reached
		/// by any visible docked child. Left keeps the largest Right, right the smallest Left, top
		/// the largest Bottom and bottom the smallest Top.
		/// </summary>
		internal Rectangle InnerDockedControlsBounds
		{
			get
			{
				if ( this.HostControl == null )
					return Rectangle.Empty;

				ContainerControl containerControl = this.HostControl;

				Rectangle rect = containerControl.DisplayRectangle;

				int left, right, top, bottom;

				left= right = top = bottom = -1;

				foreach( Control control in containerControl.Controls )
				{
					if ( control.Visible == false )
						continue;

					switch( control.Dock )
					{
						case DockStyle.Left:
							if ( left != -1 && control.Right <= left )
								continue;

							left = control.Right;

							continue;

						case DockStyle.Right:
							if ( right != -1 && control.Left >= right )
								continue;

							right = control.Left;

							continue;

						case DockStyle.Top:
							if ( top != -1 && control.Bottom <= top )
								continue;

							top = control.Bottom;

							continue;

						case DockStyle.Bottom:
							if ( bottom == -1 || control.Top < bottom )
								bottom = control.Top;

							continue;

						default:
							continue;
					}
				}

				// -1 marks a side with no docked child, which falls back to the display
				// rectangle's edge. E.g. with only a Left child ending at x=120, the result spans
				// from 120 to the display area's right, top and bottom.
				if ( left == -1 )
					left = rect.Left;

				if ( right == -1 )
					right = rect.Right;

				if ( top == -1 )
					top = rect.Top;

				if ( bottom == -1 )
					bottom = rect.Bottom;

				Rectangle dockedBounds = Rectangle.FromLTRB( left, top, right, bottom );

				return dockedBounds;
			}
		}

		/// <summary>
		/// The DockedSide value is used directly as the array index, so it must fall within the
		/// bounds of tabAreas.
		/// </summary>
		internal UnpinnedTabArea GetTabArea(DockedSide side)
		{
			return this.tabAreas[(int)side];
		}

		/// <summary>
		/// The slot comes from the area's current Dock. Any area already in that slot is replaced
		/// without being disposed or returned to a pool.
		/// </summary>
		private void SetTabArea( UnpinnedTabArea tabArea )
		{
			DockedSide side = DockStyleToDockedSide( tabArea.Dock );
			int index				= (int)side;
			this.tabAreas[index]    = tabArea;
		}

		internal AutoHideControl AutoHideControl
		{
			get 
			{
				return this.autoHideControl;
			}
		}

		#endregion Private/Internal Methods
	}
}
