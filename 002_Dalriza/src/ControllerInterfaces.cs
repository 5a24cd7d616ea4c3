/// <summary>
/// Declares the building blocks of a mouse-and-keyboard controller framework. IControllerItem
/// states what an item allows, IControllerHost hit-tests points to items and hands out lists of
/// controllers, and IToolController receives raw mouse and key input. The remaining interfaces are
/// optional capabilities: selection, range selection, activation, navigation, editing, dragging,
/// drag scrolling, insertion positions, cursors, data tips and context menus. Most of them take
/// points, items or the host as arguments. Mouse handling passes IInputState by ref, so a callee
/// can update or replace the reference the caller holds.
/// </summary>
public interface IControllerItem
{
    bool IsSelectable
    {
        get;
    }
    bool IsActivatable
    {
        get;
    }
    bool IsDraggable
    {
        get;
    }
    bool IsEditable
    {
        get;
    }
    bool IsClickable
    {
        get;
    }
    bool IsDoubleClickable
    {
        get;
    }
    /// <summary>
    /// Matches lets implementers define their own equality test between items, which callers can
    /// use instead of reference comparison.
    /// </summary>
    bool Matches(IControllerItem item);
}

/// <summary>
/// Adds a Matches test on top of IComparable, so positions can be both ordered and matched.
/// </summary>
public interface IInsertionPosition : System.IComparable
{
    bool Matches(IInsertionPosition position);
}

public interface ICursorProvider
{
    /// <summary>
    /// The host is passed with the point, so one provider can serve several hosts.
    /// </summary>
    System.Windows.Forms.Cursor GetCursor(System.Drawing.Point point, IControllerHost host);
}

public interface IDataTipSource
{
    bool MatchesDataTipItem(IDataTipSource item);
    bool NeedsDataTip(System.Drawing.Point point, IControllerHost host);
    string GetDataTipText(System.Drawing.Point point, IControllerHost host);
}

public interface IContextMenuSource
{
    /// <summary>
    /// The memento is an opaque object. IContextMenuHandler.ShowContextMenu takes an object memento
    /// alongside the point and the item.
    /// </summary>
    object GetContextMenuMemento(System.Drawing.Point point, IControllerHost host);
}

public interface IMouseHoverHandler
{
    void OnMouseEnter();
    void OnMouseLeave();
    void OnMouseOver(System.Drawing.Point point, IControllerHost host);
}

public interface IItemClickHandler
{
    /// <summary>
    /// IsClickRegion is a bool query on the same point, button and host arguments that ItemClicked
    /// and ItemDoubleClicked receive.
    /// </summary>
    bool IsClickRegion(System.Drawing.Point point, bool rightButton, IControllerHost host);
    void ItemClicked(System.Drawing.Point point, bool rightButton, IControllerHost host);
    void ItemDoubleClicked(System.Drawing.Point point, bool rightButton, IControllerHost host);
}

public interface IControllerProvider
{
    /// <summary>
    /// One overload looks up a controller for a point on a host. The other takes no location.
    /// </summary>
    IToolController GetController(System.Drawing.Point point, IControllerHost host);
    IToolController GetController();
}

public interface IDragOptions
{
    bool IsDragCancellable
    {
        get;
    }
    bool IsRightButtonDraggable
    {
        get;
    }
}

public interface IToolController
{
    /// <summary>
    /// Of the mouse callbacks, only OnMouseDown returns bool. OnMouseWheel takes the WinForms
    /// MouseEventArgs directly instead of the shared IInputState.
    /// </summary>
    bool OnMouseDown(ref IInputState state);
    void OnMouseMove(ref IInputState state);
    void OnMouseUp(ref IInputState state);
    void OnMouseWheel(System.Windows.Forms.MouseEventArgs e);
    void OnMouseLeave(ref IInputState state);
    /// <summary>
    /// OnKeyDown and OnKeyUp return bool, while the key hooks on the drag interfaces return void.
    /// </summary>
    bool OnKeyDown(System.Windows.Forms.KeyEventArgs e);
    bool OnKeyUp(System.Windows.Forms.KeyEventArgs e);
    void OnDoubleClick();
    void OnCancelMode();
    void OnLostCapture();
    void OnClientDisposed();
    /// <summary>
    /// HookControl and UnhookControl take the control explicitly, so the caller is responsible for
    /// pairing them on the same instance.
    /// </summary>
    void HookControl(System.Windows.Forms.Control control);
    void UnhookControl(System.Windows.Forms.Control control);
    /// <summary>
    /// ControllerClient is settable, so the host a controller works with can change after
    /// construction.
    /// </summary>
    IControllerHost ControllerClient
    {
        get;
        set;
    }
    void SetCurrentControllerItem(IControllerItem item);
    bool HasCapture
    {
        get;
    }
}

public interface IToolControllerProvider
{
    IToolController GetToolController();
    IToolController GetToolController(IControllerItem item, System.Drawing.Point point);
}

public interface ISelectionManager2
{
    bool HasSelection
    {
        get;
    }
    bool IsItemSelected(IControllerItem item);
    System.Collections.ArrayList GetSelectedItems();
    bool IsItemSelectableWithCurrentSelection(IControllerItem item);
    IControllerItem SelectItemHitTest(System.Drawing.Point point, IControllerItem item);
    /// <summary>
    /// Returns its verdict and also reports through the ref flag. The language requires the
    /// caller's bool to be assigned before the call.
    /// </summary>
    bool CanChangeSelection(ref bool selectionChanged);
    bool SelectItem(IControllerItem item, bool extendSelection);
    /// <summary>
    /// UnselectItem has a notify flag that SelectItem lacks.
    /// </summary>
    bool UnselectItem(IControllerItem item, bool notify);
    bool IsMaxSelectedItemsExceeded(IControllerItem item);
    IControllerItem TranslateItem(IControllerItem item);
}

public interface IRangeSelector
{
    IControllerItem GetPivotItem();
    void SetPivotItem(IControllerItem item);
    /// <summary>
    /// SelectRange takes explicit endpoints. The pivot held by GetPivotItem and SetPivotItem is
    /// stored separately and is not passed in.
    /// </summary>
    bool SelectRange(IControllerItem fromItem, IControllerItem toItem, bool extendSelection);
}

public interface IActiveItemTracker
{
    IControllerItem GetActiveItem();
    bool ActivateItem(IControllerItem item);
}

public interface IItemNavigator
{
    /// <summary>
    /// Each move takes the shift and control modifier states. The two tab moves take only shift.
    /// </summary>
    void MoveActiveItemUp(bool shift, bool control);
    void MoveActiveItemDown(bool shift, bool control);
    void MoveActiveItemLeft(bool shift, bool control);
    void MoveActiveItemRight(bool shift, bool control);
    void MoveActiveItemPageUp(bool shift, bool control);
    void MoveActiveItemPageDown(bool shift, bool control);
    void MoveActiveItemHome(bool shift, bool control);
    void MoveActiveItemEnd(bool shift, bool control);
    void MoveActiveItemTabNext(bool shift);
    void MoveActiveItemTabPrevious(bool shift);
}

public interface IItemEditor
{
    /// <summary>
    /// ShouldEditItem receives the EnterEditModeReason. EditItem returns the editor control, and
    /// ExitEditMode, CancelEdit and ClearEdit take that control back together with the item.
    /// </summary>
    bool ShouldEditItem(IControllerItem item, Dalriza.Controller.EnterEditModeReason reason);
    System.Windows.Forms.Control EditItem(IControllerItem item);
    bool ExitEditMode(IControllerItem item, System.Windows.Forms.Control editor);
    void CancelEdit(IControllerItem item, System.Windows.Forms.Control editor);
    void ClearEdit(IControllerItem item, System.Windows.Forms.Control editor);
}

public interface IDragSelectionRegion
{
    /// <summary>
    /// SelectRangeRegion works on a rectangle, while the Start, Move and End callbacks work on
    /// points. Start returns bool and End reports whether the drag was cancelled.
    /// </summary>
    bool SelectRangeRegion(System.Drawing.Rectangle region, bool extendSelection);
    bool OnDragSelectionRegionStart(System.Drawing.Point startPoint, System.Drawing.Point currentPoint);
    void OnDragSelectionRegionMove(System.Drawing.Point point);
    void OnDragSelectionRegionEnd(bool cancelled);
}

public interface IInsertionPositionManager
{
    IInsertionPosition GetInsertionPosition(System.Drawing.Point point, bool nearest);
    IInsertionPosition GetCurrentInsertionPosition();
    /// <summary>
    /// There are two forms, one with a scrollIntoView flag and one without. The implementer decides
    /// what the short form does about scrolling.
    /// </summary>
    void SetCurrentInsertionPosition(IInsertionPosition position, bool scrollIntoView);
    void SetCurrentInsertionPosition(IInsertionPosition position);
    void SetPivotInsertionPosition(IInsertionPosition position);
    IInsertionPosition GetPivotInsertionPosition();
    /// <summary>
    /// Each Move method takes a starting position and returns an IInsertionPosition. The caller can
    /// pass the result to SetCurrentInsertionPosition if it should become current.
    /// </summary>
    IInsertionPosition MoveInsertionPositionUp(IInsertionPosition position, bool shift, bool control);
    IInsertionPosition MoveInsertionPositionDown(IInsertionPosition position, bool shift, bool control);
    IInsertionPosition MoveInsertionPositionLeft(IInsertionPosition position, bool shift, bool control);
    IInsertionPosition MoveInsertionPositionRight(IInsertionPosition position, bool shift, bool control);
    IInsertionPosition MoveInsertionPositionPageUp(IInsertionPosition position, bool shift, bool control);
    IInsertionPosition MoveInsertionPositionPageDown(IInsertionPosition position, bool shift, bool control);
    IInsertionPosition MoveInsertionPositionHome(IInsertionPosition position, bool shift, bool control);
    IInsertionPosition MoveInsertionPositionEnd(IInsertionPosition position, bool shift, bool control);
    /// <summary>
    /// SelectPositionRange and UnselectPositionRange share one shape: a pivot, two ends, an extend
    /// flag, a notify flag and a bool result.
    /// </summary>
    bool SelectPositionRange(IInsertionPosition pivot, IInsertionPosition fromPosition, IInsertionPosition toPosition, bool extendSelection, bool notify);
    bool UnselectPositionRange(IInsertionPosition pivot, IInsertionPosition fromPosition, IInsertionPosition toPosition, bool extendSelection, bool notify);
    bool InsertionPositionDragStarted();
    void InsertionPositionDragCompleted();
}

public interface IItemDragHandler
{
    /// <summary>
    /// PrepareForDragItem is the only drag method here that takes the input state by ref. It and
    /// OnDragItemStart return bool; Move and End return nothing.
    /// </summary>
    bool PrepareForDragItem(IControllerItem item, ref IInputState state, bool rightButton);
    bool OnDragItemStart(System.Drawing.Point point, bool rightButton);
    void OnDragItemMove(System.Drawing.Point point, bool rightButton);
    void OnDragItemEnd(System.Drawing.Point point, bool rightButton, bool cancelled);
    void NoDragPerformed();
    void DragKeyDown(System.Windows.Forms.KeyEventArgs e);
    void DragKeyUp(System.Windows.Forms.KeyEventArgs e);
}

public interface IDragScrollHandler
{
    void DoDragScrollVertical(int amount, bool forward);
    void DoDragScrollHorizontal(int amount, bool forward);
    /// <summary>
    /// Both DoesDragNeedScroll methods report the amount and direction through out parameters.
    /// These are the same values the matching DoDragScroll method takes as inputs.
    /// </summary>
    bool DoesDragNeedScrollVertical(IControllerItem item, System.Drawing.Point point, out int amount, out bool forward);
    bool DoesDragNeedScrollHorizontal(IControllerItem item, System.Drawing.Point point, out int amount, out bool forward);
    /// <summary>
    /// Point is a value type, so the adjusted point comes back as the return value and the argument
    /// is not changed.
    /// </summary>
    System.Drawing.Point AdjustDragScrollPoint(IControllerItem item, System.Drawing.Point point);
}

public interface ICursorController
{
    void SetCursor(System.Windows.Forms.Cursor cursor);
    void RestoreDefaultCursor();
}

public interface IDataTipDisplay
{
    /// <summary>
    /// Takes the same IDataTipSource whose NeedsDataTip and GetDataTipText supply the tip decision
    /// and text, and returns bool.
    /// </summary>
    bool ShowDataTip(IDataTipSource source);
    void HideDataTip();
}

public interface IContextMenuHandler
{
    void ShowContextMenu(System.Drawing.Point point, IControllerItem item, object memento);
    void ShowKeyboardContextMenu();
    /// <summary>
    /// ContextDragEnd carries a cancelled flag, like the other drag end callbacks.
    /// </summary>
    void ContextDragEnd(System.Drawing.Point point, bool cancelled);
}

/// <summary>
/// Extends ISelectionManager2, so tab navigation shares that interface's selection queries.
/// </summary>
public interface ITabNavigableSelection : ISelectionManager2
{
    IControllerItem GetNextTabItem(IControllerItem item);
    IControllerItem GetPreviousTabItem(IControllerItem item);
    void ScrollTabItemIntoView(IControllerItem item);
    void TabItemSelected(IControllerItem item, bool forward);
}

public interface IItemClickListener
{
    void ItemClicked(IControllerItem item, System.Drawing.Point point, bool rightButton);
    void ItemDoubleClicked(IControllerItem item, System.Drawing.Point point, bool rightButton);
}

/// <summary>
/// A sender/args delegate shape carrying ItemChangeArgs.
/// </summary>
public delegate void ItemChangeHandler(object sender, ItemChangeArgs e);

public interface IItemMouseHandler
{
    void MouseEnterItem(IControllerItem item);
    void MouseLeaveItem(IControllerItem item);
    void MouseOverItem(IControllerItem item, System.Drawing.Point point);
}

public interface IMouseWheelHandler
{
    /// <summary>
    /// Both methods take the raw wheel delta and a double factor. Scrolling and zooming are kept as
    /// separate entry points.
    /// </summary>
    void MouseWheelScroll(int delta, double factor);
    void MouseWheelZoom(int delta, double factor);
}

public interface IItemToolHandler
{
    void ItemToolMouseMove(System.Drawing.Point point);
    void ItemToolClick(System.Drawing.Point point);
    /// <summary>
    /// ItemToolDragStart is the only item tool call that returns a value, a bool.
    /// </summary>
    bool ItemToolDragStart(System.Drawing.Point point, bool rightButton);
    void ItemToolDragMove(System.Drawing.Point point, bool rightButton);
    void ItemToolDragEnd(System.Drawing.Point point, bool rightButton, bool cancelled);
    void ItemToolDragKeyDown(System.Windows.Forms.KeyEventArgs e);
    void ItemToolDragKeyUp(System.Windows.Forms.KeyEventArgs e);
}

public interface IControllerHost
{
    IControllerItem HitTest(System.Drawing.Point point);
    /// <summary>
    /// PerformHitTest works on the ref input state and returns bool, while HitTest maps a bare
    /// point to an item.
    /// </summary>
    bool PerformHitTest(ref IInputState state);
    System.Collections.ArrayList GetAllControllers();
    /// <summary>
    /// GetMouseControllers takes an item and the ref input state, while GetKeyboardControllers
    /// takes nothing. Both return untyped ArrayLists.
    /// </summary>
    System.Collections.ArrayList GetMouseControllers(IControllerItem item, ref IInputState state);
    System.Collections.ArrayList GetKeyboardControllers();
    void ClearSelection();
    void OnMouseUp(ref IInputState state);
    System.Windows.Forms.Control GetControl();
    System.Drawing.Point ConvertClientToLogical(System.Drawing.Point point);
}
