// Helpers of the dock library: control-tree utilities, window helpers, the ordering of the docked
// controls of a host, and the drag state of the manager.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Control-tree helpers of the dock library.</summary>
	internal static class Utilities
	{
		/// <summary>What in the tab managers has to be worked out again.</summary>
		[Flags]
		internal enum TabManagerChangeType
		{
			None = 0,
			Invalidate = 1,
			AllMetrics = 2,
			Font = 4,
			Images = 8,
			Appearance = 16,
			Style = 32,
		}

		/// <summary>The change in the tabs that a changed property of the manager or its settings brings.</summary>
		internal static TabManagerChangeType GetTabChangeType( PropertyIds id )
		{
			switch ( id )
			{
				case PropertyIds.ImageList:
				case PropertyIds.ImageSizeTab:
				case PropertyIds.ScaleImages:
				case PropertyIds.ImageTransparentColor:
					return TabManagerChangeType.Images | TabManagerChangeType.AllMetrics | TabManagerChangeType.Invalidate;
				case PropertyIds.WindowStyle:
				case PropertyIds.CaptionStyle:
				case PropertyIds.UnpinnedTabStyle:
				case PropertyIds.CompressUnpinnedTabs:
					return TabManagerChangeType.Style | TabManagerChangeType.AllMetrics | TabManagerChangeType.Invalidate;
				case PropertyIds.TabAppearance:
				case PropertyIds.ActiveTabAppearance:
				case PropertyIds.HotTrackingTabAppearance:
				case PropertyIds.SelectedTabAppearance:
					return TabManagerChangeType.Appearance | TabManagerChangeType.Invalidate;
				case PropertyIds.TabWidth:
					return TabManagerChangeType.AllMetrics | TabManagerChangeType.Invalidate;
				default:
					return TabManagerChangeType.Invalidate;
			}
		}

		/// <summary>The change a settings object's property change brings: the change of the property that started it.</summary>
		internal static TabManagerChangeType GetTabChangeType( PropertyIds id, PropChangeInfo propChange )
		{
			PropChangeInfo trigger = propChange != null ? propChange.FindTrigger( null ) : null;
			if ( trigger != null && trigger.PropId is PropertyIds )
				return GetTabChangeType( (PropertyIds)trigger.PropId );
			return GetTabChangeType( id );
		}

		internal static Control GetParent( Control control )
		{
			return control != null ? control.Parent : null;
		}

		internal static Form FindForm( Control control )
		{
			if ( control == null )
				return null;
			return control as Form ?? control.FindForm();
		}

		/// <summary>The form that owns a (floating) form.</summary>
		internal static Form GetOwner( Form form )
		{
			return form != null ? form.Owner : null;
		}

		internal static IContainerControl GetContainerControl( Control control )
		{
			return control != null ? control.GetContainerControl() : null;
		}

		internal static void SetActiveControl( IContainerControl container, Control control )
		{
			if ( container == null )
				return;
			if ( control != null && control is ContainerControl && control == container )
				return;
			try
			{
				container.ActiveControl = control;
			}
			catch ( ArgumentException )
			{
				// the control is not a child of the container; the active control stays.
			}
		}

		internal static Form ActiveForm { get { return Form.ActiveForm; } }

		internal static void ActivateForm( Form form )
		{
			if ( form != null && !form.IsDisposed && form.Visible )
				form.Activate();
		}

		internal static bool IsWindowVisible( IntPtr handle )
		{
			Control control = Control.FromHandle( handle );
			return control != null && control.Visible;
		}
	}

	/// <summary>Window helpers of the dock library, done through Windows Forms.</summary>
	internal static class NativeWindowMethods
	{
		/// <summary>Turns the drawing (layout) of a control off or back on; true when it was turned off.</summary>
		internal static bool SetRedraw( Control control, bool redraw, bool invalidate )
		{
			if ( control == null || control.IsDisposed )
				return false;
			if ( !redraw )
			{
				control.SuspendLayout();
				return true;
			}
			control.ResumeLayout( true );
			if ( invalidate )
				control.Invalidate( true );
			return true;
		}

		/// <summary>The window handle of the parent of a window (zero at the top).</summary>
		internal static IntPtr GetParentApi( IntPtr handle )
		{
			Control control = Control.FromHandle( handle );
			return control != null && control.Parent != null ? control.Parent.Handle : IntPtr.Zero;
		}

		internal static void CloseForm( Form form )
		{
			if ( form != null && !form.IsDisposed )
				form.Close();
		}

		/// <summary>Erases the old reversible frame and draws the new one (an empty rectangle is skipped).</summary>
		internal static void DrawReversibleFrame( Rectangle newRect, int width, Rectangle oldRect )
		{
			if ( !oldRect.IsEmpty )
				ControlPaint.DrawReversibleFrame( oldRect, SystemColors.ControlDark, FrameStyle.Thick );
			if ( !newRect.IsEmpty )
				ControlPaint.DrawReversibleFrame( newRect, SystemColors.ControlDark, FrameStyle.Thick );
		}

		/// <summary>Makes a tree view's tool tips follow its new parent.</summary>
		internal static void ResetTreeTooltips( TreeView treeView )
		{
			if ( treeView.ShowNodeToolTips )
			{
				treeView.ShowNodeToolTips = false;
				treeView.ShowNodeToolTips = true;
			}
		}
	}

	/// <summary>
	/// Keeps the docked controls of a host in the right order: the unpinned tab areas outside the dock
	/// areas, and the dock areas outside the host's other content.
	/// </summary>
	internal static class DockingAreaManager
	{
		internal const int PRIORITY_LEVEL_OUTER_CONTROL = 4000;
		internal const int PRIORITY_LEVEL_UNPINNED_TAB_AREA_VERTICAL = 3000;
		internal const int PRIORITY_LEVEL_UNPINNED_TAB_AREA_HORIZONTAL = 2000;
		internal const int PRIORITY_LEVEL_DOCKED_WINDOW = 1000;

		private static readonly ConditionalWeakTable<Control, object> parents = new ConditionalWeakTable<Control, object>();

		internal static void RegisterDockingAreaParent( Control parent )
		{
			object registered;
			if ( parent == null || parents.TryGetValue( parent, out registered ) )
				return;
			parents.Add( parent, true );
			parent.ControlAdded += OnControlAdded;
		}

		internal static void UnregisterDockingAreaParent( Control parent )
		{
			if ( parent == null )
				return;
			parents.Remove( parent );
			parent.ControlAdded -= OnControlAdded;
		}

		/// <summary>A dock area added to the host goes inside the unpinned tab areas.</summary>
		private static void OnControlAdded( object sender, ControlEventArgs e )
		{
			Control parent = (Control)sender;
			if ( !( e.Control is WindowDockingArea ) )
				return;
			int firstTabArea = -1;
			for ( int i = 0; i < parent.Controls.Count; i++ )
			{
				if ( parent.Controls[ i ] is UnpinnedTabArea )
				{
					firstTabArea = i;
					break;
				}
			}
			int index = parent.Controls.GetChildIndex( e.Control );
			if ( firstTabArea >= 0 && index > firstTabArea )
				parent.Controls.SetChildIndex( e.Control, firstTabArea );
		}

		/// <summary>How far out a docked control sits among the host's docked controls (higher is further out).</summary>
		internal static int GetPriorityLevel( Control control )
		{
			if ( control is UnpinnedTabArea )
				return control.Dock == DockStyle.Left || control.Dock == DockStyle.Right
					? PRIORITY_LEVEL_UNPINNED_TAB_AREA_VERTICAL
					: PRIORITY_LEVEL_UNPINNED_TAB_AREA_HORIZONTAL;
			if ( control is WindowDockingArea )
			{
				Control parent = control.Parent;
				int below = 0;
				if ( parent != null )
				{
					int index = parent.Controls.GetChildIndex( control );
					for ( int i = 0; i < index; i++ )
					{
						if ( parent.Controls[ i ] is WindowDockingArea )
							below++;
					}
				}
				return PRIORITY_LEVEL_DOCKED_WINDOW - below;
			}
			if ( control.Dock != DockStyle.None && control.Dock != DockStyle.Fill && control.Parent != null )
			{
				// a docked control further out than the manager's controls (a toolbar, a status bar)
				int index = control.Parent.Controls.GetChildIndex( control );
				for ( int i = index + 1; i < control.Parent.Controls.Count; i++ )
				{
					Control c = control.Parent.Controls[ i ];
					if ( c is UnpinnedTabArea || c is WindowDockingArea )
						return 0;
				}
				return PRIORITY_LEVEL_OUTER_CONTROL;
			}
			return 0;
		}
	}

	/// <summary>The state of a pane being dragged by the user (by its caption); dropping it outside its dock area floats it there.</summary>
	internal class DragManager
	{
		private UltraDockManager manager;
		private DockablePaneBase dragPane;
		private DockablePaneBase sourcePane;
		private DockableControlPane previousActivePane;
		private bool isDragging;
		private bool isDragPending;
		private Rectangle outline = Rectangle.Empty;
		private Point dropPoint;

		internal DragManager()
		{
		}

		internal DockablePaneBase DragPane { get { return this.dragPane; } }

		internal DockablePaneBase SourcePane { get { return this.sourcePane; } }

		internal DockableControlPane PreviousActivePane { get { return this.previousActivePane; } }

		internal bool IsDragging { get { return this.isDragging; } }

		internal bool IsDragPending { get { return this.isDragPending; } }

		/// <summary>Layered windows are used when the drag window style asks for them.</summary>
		internal bool UseLayeredWindows
		{
			get
			{
				if ( this.manager == null )
					return false;
				DragWindowStyle style = this.manager.DragWindowStyle;
				return style == DragWindowStyle.LayeredWindow || style == DragWindowStyle.LayeredWindowWithIndicators;
			}
		}

		internal bool CanDragPaneBeDockedAsTab
		{
			get { return this.dragPane != null && this.dragPane.SettingsResolved.AllowDockAsTab != Infragistics.Win.DefaultableBoolean.False; }
		}

		internal bool CanDragPaneDisplayAsMdiChild
		{
			get
			{
				return this.dragPane is DockableControlPane && this.manager != null && this.manager.CanCreateMdiChildForms
					&& this.dragPane.Settings.CanDisplayAsMdiChild != Infragistics.Win.DefaultableBoolean.False;
			}
		}

		/// <summary>Whether the pane may be dropped at the current point (inside the host or as a floating window).</summary>
		internal bool IsDropLocationValid
		{
			get
			{
				if ( this.dragPane == null || this.manager == null )
					return false;
				Control host = this.manager.HostControl;
				if ( host != null && host.RectangleToScreen( host.ClientRectangle ).Contains( this.dropPoint ) )
					return true;
				return this.dragPane.SettingsResolved.AllowFloating != Infragistics.Win.DefaultableBoolean.False;
			}
		}

		/// <summary>Starts a drag of a pane (it begins once the mouse moves).</summary>
		internal void BeginDrag( UltraDockManager manager, DockablePaneBase pane, Point screenPoint )
		{
			this.manager = manager;
			this.dragPane = pane;
			this.sourcePane = pane;
			this.previousActivePane = this.manager.ActivePane;
			this.dropPoint = screenPoint;
			this.isDragPending = true;
		}

		internal void MoveTo( Point screenPoint )
		{
			if ( this.dragPane == null )
				return;
			Size drag = SystemInformation.DragSize;
			if ( this.isDragPending && Math.Abs( screenPoint.X - this.dropPoint.X ) <= drag.Width && Math.Abs( screenPoint.Y - this.dropPoint.Y ) <= drag.Height )
				return;
			this.isDragPending = false;
			this.isDragging = true;
			this.dropPoint = screenPoint;
			this.UpdateDragOutline();
		}

		/// <summary>Draws the outline of the dragged pane at the drop point.</summary>
		internal void UpdateDragOutline()
		{
			if ( !this.isDragging || this.dragPane == null )
				return;
			Rectangle newOutline = new Rectangle( this.dropPoint, this.dragPane.Size );
			NativeWindowMethods.DrawReversibleFrame( newOutline, 4, this.outline );
			this.outline = newOutline;
		}

		/// <summary>Shows a docking indicator form at a location.</summary>
		internal void ShowForm( Point location, bool topMost, Form form )
		{
			if ( form == null || form.IsDisposed )
				return;
			form.Location = location;
			form.TopMost = topMost;
			if ( !form.Visible )
				form.Show();
		}

		/// <summary>Ends the drag; a pane dropped outside its dock area's control floats at the drop point.</summary>
		internal void EndDrag( bool cancel )
		{
			DockablePaneBase pane = this.dragPane;
			bool dragged = this.isDragging;
			Point drop = this.dropPoint;
			UltraDockManager m = this.manager;
			this.Reset();
			if ( cancel || !dragged || pane == null || m == null )
				return;
			DockControlBase container = pane.DockAreaPane != null ? pane.DockAreaPane.Container : null;
			if ( container != null && container.RectangleToScreen( container.ClientRectangle ).Contains( drop ) )
				return;
			if ( pane.SettingsResolved.AllowFloating == Infragistics.Win.DefaultableBoolean.False || pane.IsUnpinned )
				return;
			m.FloatPane( pane, false, new Rectangle( drop, pane.Size ) );
		}

		private void Reset()
		{
			if ( !this.outline.IsEmpty )
				NativeWindowMethods.DrawReversibleFrame( Rectangle.Empty, 4, this.outline );
			this.outline = Rectangle.Empty;
			this.isDragging = false;
			this.isDragPending = false;
			this.dragPane = null;
			this.sourcePane = null;
			this.previousActivePane = null;
		}
	}
}
