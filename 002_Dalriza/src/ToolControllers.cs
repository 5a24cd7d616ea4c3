using System;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Controller;

// The mouse and keyboard controllers of a controller host (IControllerHost, for example the
// CalendarControl). A controller hooked to the host's control gets its mouse and key events,
// with the item under the mouse, and works the host through the manager interface it is
// about (selection, insertion position, editing, data tips, clicks, scrolling, focus).

/// <summary>The input state a controller host hands to its controllers.</summary>
public class InputState : IInputState
{
	private readonly Point location;
	private readonly MouseButtons button;
	private readonly Keys modifiers;
	private IControllerItem hitItem;

	public InputState(Point location, MouseButtons button, Keys modifiers)
	{
		this.location = location;
		this.button = button;
		this.modifiers = modifiers;
	}

	public Point Location { get { return location; } }
	public MouseButtons Button { get { return button; } }
	public Keys Modifiers { get { return modifiers; } }

	public IControllerItem HitItem
	{
		get { return hitItem; }
		set { hitItem = value; }
	}
}

/// <summary>
/// The base of the controllers: it passes the events of the control it is hooked to, with the
/// item the host finds under the mouse, to the handlers a controller overrides.
/// </summary>
public abstract class ToolController : IToolController
{
	private IControllerHost host;
	private IControllerItem currentItem;
	private bool capture;

	protected ToolController(IControllerHost host)
	{
		this.host = host;
	}

	public IControllerHost ControllerClient
	{
		get { return host; }
		set { host = value; }
	}

	/// <summary>The item the controller works on (the one under the mouse when the button went down).</summary>
	protected IControllerItem CurrentItem
	{
		get { return currentItem; }
	}

	public virtual void SetCurrentControllerItem(IControllerItem item)
	{
		currentItem = item;
	}

	public bool HasCapture
	{
		get { return capture; }
	}

	protected void SetCapture(bool value)
	{
		capture = value;
	}

	public virtual bool OnMouseDown(ref IInputState state) { return false; }
	public virtual void OnMouseMove(ref IInputState state) { }
	public virtual void OnMouseUp(ref IInputState state) { }
	public virtual void OnMouseWheel(MouseEventArgs e) { }
	public virtual void OnMouseLeave(ref IInputState state) { }
	public virtual bool OnKeyDown(KeyEventArgs e) { return false; }
	public virtual bool OnKeyUp(KeyEventArgs e) { return false; }
	public virtual void OnDoubleClick() { }
	public virtual void OnCancelMode() { capture = false; }
	public virtual void OnLostCapture() { OnCancelMode(); }
	public virtual void OnClientDisposed() { host = null; }

	public void HookControl(Control control)
	{
		control.MouseDown += HandleMouseDown;
		control.MouseMove += HandleMouseMove;
		control.MouseUp += HandleMouseUp;
		control.MouseWheel += HandleMouseWheel;
		control.MouseLeave += HandleMouseLeave;
		control.MouseCaptureChanged += HandleCaptureChanged;
		control.KeyDown += HandleKeyDown;
		control.KeyUp += HandleKeyUp;
		control.DoubleClick += HandleDoubleClick;
		control.Disposed += HandleDisposed;
	}

	public void UnhookControl(Control control)
	{
		control.MouseDown -= HandleMouseDown;
		control.MouseMove -= HandleMouseMove;
		control.MouseUp -= HandleMouseUp;
		control.MouseWheel -= HandleMouseWheel;
		control.MouseLeave -= HandleMouseLeave;
		control.MouseCaptureChanged -= HandleCaptureChanged;
		control.KeyDown -= HandleKeyDown;
		control.KeyUp -= HandleKeyUp;
		control.DoubleClick -= HandleDoubleClick;
		control.Disposed -= HandleDisposed;
	}

	/// <summary>The input state of a mouse event, with the item the host finds under the mouse.</summary>
	protected IInputState CreateState(MouseEventArgs e)
	{
		InputState state = new InputState(new Point(e.X, e.Y), e.Button, Control.ModifierKeys);
		if (host != null)
			state.HitItem = host.HitTest(state.Location);
		return state;
	}

	private void HandleMouseDown(object sender, MouseEventArgs e)
	{
		IInputState state = CreateState(e);
		OnMouseDown(ref state);
	}

	private void HandleMouseMove(object sender, MouseEventArgs e)
	{
		IInputState state = CreateState(e);
		OnMouseMove(ref state);
	}

	private void HandleMouseUp(object sender, MouseEventArgs e)
	{
		IInputState state = CreateState(e);
		OnMouseUp(ref state);
	}

	private void HandleMouseWheel(object sender, MouseEventArgs e)
	{
		OnMouseWheel(e);
	}

	private void HandleMouseLeave(object sender, EventArgs e)
	{
		IInputState state = new InputState(Point.Empty, MouseButtons.None, Control.ModifierKeys);
		OnMouseLeave(ref state);
	}

	private void HandleCaptureChanged(object sender, EventArgs e)
	{
		if (capture && !((Control)sender).Capture)
			OnLostCapture();
	}

	private void HandleKeyDown(object sender, KeyEventArgs e)
	{
		if (!e.Handled && OnKeyDown(e))
			e.Handled = true;
	}

	private void HandleKeyUp(object sender, KeyEventArgs e)
	{
		if (!e.Handled && OnKeyUp(e))
			e.Handled = true;
	}

	private void HandleDoubleClick(object sender, EventArgs e)
	{
		OnDoubleClick();
	}

	private void HandleDisposed(object sender, EventArgs e)
	{
		OnClientDisposed();
	}
}

/// <summary>Gives the host's control the focus when the mouse goes down in it.</summary>
public class FocusController : ToolController
{
	public FocusController(IControllerHost host) : base(host)
	{
	}

	public override bool OnMouseDown(ref IInputState state)
	{
		Control control = ControllerClient != null ? ControllerClient.GetControl() : null;
		if (control != null && !control.ContainsFocus)
			control.Focus();
		return false;
	}
}

/// <summary>
/// Selects the item under the mouse (Ctrl adds it to the selection), clears the selection on a
/// press outside any item, and drags draggable items (IItemDragHandler) once the mouse moves
/// beyond the system drag distance.
/// </summary>
public class SelectionController : ToolController
{
	private Point downPoint;
	private bool dragPrepared;
	private bool dragging;

	public SelectionController(IControllerHost host) : base(host)
	{
	}

	private ISelectionManager2 Manager
	{
		get { return ControllerClient as ISelectionManager2; }
	}

	public override bool OnMouseDown(ref IInputState state)
	{
		ISelectionManager2 manager = Manager;
		if (manager == null || state.Button != MouseButtons.Left)
			return false;
		IControllerItem item = manager.SelectItemHitTest(state.Location, state.HitItem);
		SetCurrentControllerItem(item);
		bool extend = (state.Modifiers & Keys.Control) != 0;
		if (item == null || !item.IsSelectable)
		{
			bool clear = !extend;
			if (clear && manager.CanChangeSelection(ref clear))
				ControllerClient.ClearSelection();
			return false;
		}
		if (extend && manager.IsItemSelected(item))
			manager.UnselectItem(item, false);
		else if (!manager.IsMaxSelectedItemsExceeded(item))
			manager.SelectItem(manager.TranslateItem(item), extend);

		downPoint = state.Location;
		IItemDragHandler dragHandler = ControllerClient as IItemDragHandler;
		dragPrepared = item.IsDraggable && dragHandler != null && dragHandler.PrepareForDragItem(item, ref state, false);
		SetCapture(dragPrepared);
		return true;
	}

	public override void OnMouseMove(ref IInputState state)
	{
		IItemDragHandler dragHandler = ControllerClient as IItemDragHandler;
		if (!dragPrepared || dragHandler == null)
			return;
		bool copy = (state.Modifiers & Keys.Control) != 0;
		if (!dragging)
		{
			Size dragSize = SystemInformation.DragSize;
			if (Math.Abs(state.Location.X - downPoint.X) < dragSize.Width && Math.Abs(state.Location.Y - downPoint.Y) < dragSize.Height)
				return;
			dragging = dragHandler.OnDragItemStart(downPoint, copy);
			if (!dragging)
			{
				dragPrepared = false;
				return;
			}
		}
		dragHandler.OnDragItemMove(state.Location, copy);
	}

	public override void OnMouseUp(ref IInputState state)
	{
		IItemDragHandler dragHandler = ControllerClient as IItemDragHandler;
		if (dragHandler != null && dragPrepared)
		{
			if (dragging)
				dragHandler.OnDragItemEnd(state.Location, (state.Modifiers & Keys.Control) != 0, false);
			else
				dragHandler.NoDragPerformed();
		}
		EndDrag();
	}

	public override bool OnKeyDown(KeyEventArgs e)
	{
		IItemDragHandler dragHandler = ControllerClient as IItemDragHandler;
		if (dragging && dragHandler != null)
		{
			if (e.KeyCode == Keys.Escape)
			{
				dragHandler.NoDragPerformed();
				EndDrag();
			}
			else
				dragHandler.DragKeyDown(e);
			return true;
		}
		return false;
	}

	public override bool OnKeyUp(KeyEventArgs e)
	{
		IItemDragHandler dragHandler = ControllerClient as IItemDragHandler;
		if (dragging && dragHandler != null)
		{
			dragHandler.DragKeyUp(e);
			return true;
		}
		return false;
	}

	public override void OnCancelMode()
	{
		IItemDragHandler dragHandler = ControllerClient as IItemDragHandler;
		if (dragPrepared && dragHandler != null)
			dragHandler.NoDragPerformed();
		EndDrag();
	}

	private void EndDrag()
	{
		dragPrepared = false;
		dragging = false;
		SetCapture(false);
	}
}

/// <summary>
/// Moves the insertion position (IInsertionPositionManager): a press outside any item sets it
/// (Shift keeps the pivot, so the range grows), dragging extends the range, and the arrow,
/// Home, End and page keys move it.
/// </summary>
public class InsertionController : ToolController
{
	private bool tracking;

	public InsertionController(IControllerHost host) : base(host)
	{
	}

	private IInsertionPositionManager Manager
	{
		get { return ControllerClient as IInsertionPositionManager; }
	}

	public override bool OnMouseDown(ref IInputState state)
	{
		IInsertionPositionManager manager = Manager;
		if (manager == null || state.Button != MouseButtons.Left || state.HitItem != null)
			return false;
		IInsertionPosition position = manager.GetInsertionPosition(state.Location, false);
		if (position == null)
			return false;
		bool shift = (state.Modifiers & Keys.Shift) != 0;
		manager.SetCurrentInsertionPosition(position);
		if (!shift || manager.GetPivotInsertionPosition() == null)
			manager.SetPivotInsertionPosition(position);
		tracking = manager.InsertionPositionDragStarted();
		SetCapture(tracking);
		return true;
	}

	public override void OnMouseMove(ref IInputState state)
	{
		IInsertionPositionManager manager = Manager;
		if (!tracking || manager == null)
			return;
		IInsertionPosition position = manager.GetInsertionPosition(state.Location, true);
		if (position != null && !position.Matches(manager.GetCurrentInsertionPosition()))
			manager.SetCurrentInsertionPosition(position);
	}

	public override void OnMouseUp(ref IInputState state)
	{
		if (tracking && Manager != null)
			Manager.InsertionPositionDragCompleted();
		tracking = false;
		SetCapture(false);
	}

	public override bool OnKeyDown(KeyEventArgs e)
	{
		IInsertionPositionManager manager = Manager;
		if (manager == null || manager.GetCurrentInsertionPosition() == null)
			return false;
		IInsertionPosition current = manager.GetCurrentInsertionPosition();
		IInsertionPosition next;
		switch (e.KeyCode)
		{
			case Keys.Up: next = manager.MoveInsertionPositionUp(current, e.Shift, e.Control); break;
			case Keys.Down: next = manager.MoveInsertionPositionDown(current, e.Shift, e.Control); break;
			case Keys.Left: next = manager.MoveInsertionPositionLeft(current, e.Shift, e.Control); break;
			case Keys.Right: next = manager.MoveInsertionPositionRight(current, e.Shift, e.Control); break;
			case Keys.PageUp: next = manager.MoveInsertionPositionPageUp(current, e.Shift, e.Control); break;
			case Keys.PageDown: next = manager.MoveInsertionPositionPageDown(current, e.Shift, e.Control); break;
			case Keys.Home: next = manager.MoveInsertionPositionHome(current, e.Shift, e.Control); break;
			case Keys.End: next = manager.MoveInsertionPositionEnd(current, e.Shift, e.Control); break;
			default: return false;
		}
		manager.SetCurrentInsertionPosition(next, true);
		if (!e.Shift)
			manager.SetPivotInsertionPosition(next);
		return true;
	}
}

/// <summary>Scrolls the host (IDragScrollHandler) while the mouse is dragged near or past its edges, and one step per wheel notch.</summary>
public class ScrollController : ToolController
{
	public ScrollController(IControllerHost host) : base(host)
	{
	}

	public override void OnMouseMove(ref IInputState state)
	{
		IDragScrollHandler scroller = ControllerClient as IDragScrollHandler;
		if (scroller == null || state.Button != MouseButtons.Left)
			return;
		int amount;
		bool backward;
		if (scroller.DoesDragNeedScrollHorizontal(state.HitItem, state.Location, out amount, out backward))
			scroller.DoDragScrollHorizontal(amount, backward);
		if (scroller.DoesDragNeedScrollVertical(state.HitItem, state.Location, out amount, out backward))
			scroller.DoDragScrollVertical(amount, backward);
	}

	public override void OnMouseWheel(MouseEventArgs e)
	{
		IDragScrollHandler scroller = ControllerClient as IDragScrollHandler;
		if (scroller != null && e.Delta != 0)
			scroller.DoDragScrollHorizontal(1, e.Delta > 0);
	}
}

/// <summary>Shows the data tip of the item under the mouse (IDataTipDisplay) and hides it when the mouse leaves the item.</summary>
public class DataTipController : ToolController
{
	private IDataTipSource shown;
	private DataTipControllerState state = DataTipControllerState.Ready;

	public DataTipController(IControllerHost host) : base(host)
	{
	}

	public DataTipControllerState State
	{
		get { return state; }
	}

	public override void OnMouseMove(ref IInputState input)
	{
		IDataTipDisplay display = ControllerClient as IDataTipDisplay;
		if (display == null || input.Button != MouseButtons.None)
			return;
		IDataTipSource source = input.HitItem as IDataTipSource;
		if (source != null && shown != null && source.MatchesDataTipItem(shown))
			return;
		ResetDataTip();
		if (source != null && source.NeedsDataTip(input.Location, ControllerClient) && display.ShowDataTip(source))
		{
			shown = source;
			state = DataTipControllerState.DisplayingDataTip;
		}
	}

	public override void OnMouseLeave(ref IInputState input)
	{
		ResetDataTip();
	}

	public override bool OnMouseDown(ref IInputState input)
	{
		ResetDataTip();
		return false;
	}

	/// <summary>Hides the data tip shown and waits for the mouse to rest on an item again.</summary>
	public void ResetDataTip()
	{
		IDataTipDisplay display = ControllerClient as IDataTipDisplay;
		if (shown != null && display != null)
			display.HideDataTip();
		shown = null;
		state = DataTipControllerState.Ready;
	}
}

/// <summary>
/// Edits items in place (IItemEditor): a click on the item already chosen for editing
/// (SetEditItem), or F2, starts the editor the host gives; Enter or leaving the editor ends the edit, Escape
/// cancels it.
/// </summary>
public class EditController : ToolController
{
	private IControllerItem editItem;
	private IControllerItem editingItem;
	private Control editor;
	private bool armed;

	public EditController(IControllerHost host) : base(host)
	{
	}

	private IItemEditor Editor
	{
		get { return ControllerClient as IItemEditor; }
	}

	/// <summary>The item a click or F2 edits (null for none).</summary>
	public void SetEditItem(IControllerItem item)
	{
		editItem = item;
	}

	public bool IsEditing()
	{
		return editor != null;
	}

	/// <summary>Starts editing the item when the host agrees; true when an editor is shown.</summary>
	public bool EnterEditMode(IControllerItem item, EnterEditModeReason reason)
	{
		IItemEditor itemEditor = Editor;
		if (item == null || itemEditor == null || IsEditing() || !itemEditor.ShouldEditItem(item, reason))
			return false;
		Control control = itemEditor.EditItem(item);
		if (control == null)
			return false;
		editingItem = item;
		editor = control;
		editor.KeyDown += HandleEditorKeyDown;
		editor.Leave += HandleEditorLeave;
		return true;
	}

	/// <summary>Ends the edit, keeping what was typed.</summary>
	public void ExitEditMode()
	{
		Control control = Detach();
		if (control != null)
			Editor.ExitEditMode(editingItem, control);
	}

	public void CancelEdit()
	{
		Control control = Detach();
		if (control != null)
			Editor.CancelEdit(editingItem, control);
	}

	/// <summary>Drops the edit without keeping or cancelling anything (the item is going away).</summary>
	public void ClearEdit()
	{
		Control control = Detach();
		if (control != null)
			Editor.ClearEdit(editingItem, control);
	}

	/// <summary>Notes whether the press is on the item already chosen for editing (before the other controllers change the choice).</summary>
	public override bool OnMouseDown(ref IInputState state)
	{
		armed = state.Button == MouseButtons.Left && editItem != null && state.HitItem != null && editItem.Matches(state.HitItem);
		return false;
	}

	/// <summary>A click on the item that was already chosen for editing edits it.</summary>
	public override void OnMouseUp(ref IInputState state)
	{
		IControllerItem item = state.HitItem;
		if (armed && item != null && item.IsEditable && editItem != null && editItem.Matches(item))
			EnterEditMode(item, EnterEditModeReason.Mouse);
		armed = false;
	}

	public override bool OnKeyDown(KeyEventArgs e)
	{
		if (e.KeyCode == Keys.F2 && !e.Shift && !e.Control && !e.Alt && editItem != null)
			return EnterEditMode(editItem, EnterEditModeReason.Keyboard);
		return false;
	}

	private Control Detach()
	{
		Control control = editor;
		if (control != null)
		{
			control.KeyDown -= HandleEditorKeyDown;
			control.Leave -= HandleEditorLeave;
		}
		editor = null;
		return control;
	}

	private void HandleEditorKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter)
		{
			e.Handled = true;
			ExitEditMode();
		}
		else if (e.KeyCode == Keys.Escape)
		{
			e.Handled = true;
			CancelEdit();
		}
	}

	private void HandleEditorLeave(object sender, EventArgs e)
	{
		ExitEditMode();
	}
}

/// <summary>
/// Reports clicks and double clicks on items to the host (IItemClickListener) and asks it
/// (IContextMenuHandler) for the context menu on a right click or the menu key.
/// </summary>
public class ClickController : ToolController
{
	private Point lastClick;

	public ClickController(IControllerHost host) : base(host)
	{
	}

	/// <summary>Reports a click at the point to the item there, if there is one.</summary>
	public void ReportClick(Point clientPt, bool extend)
	{
		IItemClickListener listener = ControllerClient as IItemClickListener;
		if (listener == null)
			return;
		IControllerItem item = ControllerClient.HitTest(clientPt);
		if (item != null && item.IsClickable)
			listener.ItemClicked(item, clientPt, extend);
	}

	public override void OnMouseUp(ref IInputState state)
	{
		lastClick = state.Location;
		if (state.Button == MouseButtons.Left)
			ReportClick(state.Location, (state.Modifiers & Keys.Shift) != 0);
		else if (state.Button == MouseButtons.Right)
		{
			IContextMenuHandler menus = ControllerClient as IContextMenuHandler;
			if (menus != null)
				menus.ShowContextMenu(state.Location, state.HitItem, null);
		}
	}

	public override void OnDoubleClick()
	{
		IItemClickListener listener = ControllerClient as IItemClickListener;
		if (listener == null)
			return;
		IControllerItem item = ControllerClient.HitTest(lastClick);
		if (item != null && item.IsDoubleClickable)
			listener.ItemDoubleClicked(item, lastClick, (Control.ModifierKeys & Keys.Shift) != 0);
	}

	public override bool OnKeyDown(KeyEventArgs e)
	{
		IContextMenuHandler menus = ControllerClient as IContextMenuHandler;
		if (menus != null && (e.KeyCode == Keys.Apps || (e.KeyCode == Keys.F10 && e.Shift)))
		{
			menus.ShowKeyboardContextMenu();
			return true;
		}
		return false;
	}
}
