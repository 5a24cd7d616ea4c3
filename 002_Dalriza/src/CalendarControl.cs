/*
 * A Windows Forms control that shows a run of calendar records as day columns above a time bar,
 * and draws the events spanning those days as bars stacked in lanes. It implements the controller
 * host interfaces. Mouse and keyboard controllers call back into HitTest and the insertion,
 * selection, drag, edit, click and context-menu methods, which turn these calls into calls on
 * eventStore and then lay out or repaint again. Data moves from RebuildDayColumns (records for the
 * columns) to RebuildLayout (events in range, UI wrappers, lanes), then to LayoutControls
 * (positions) and OnPaint. The drawForPrinting flag, read through IsPainting, switches every paint
 * path to a plain print style.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using XControl = System.Windows.Forms.Control;

public partial class CalendarControl : XControl, ICalendarEventRenderer, IControllerHost, IInsertionPositionManager, ISelectionManager2, ICursorController, IDataTipDisplay, IItemDragHandler, IDragScrollHandler, IItemEditor, IItemClickListener, IContextMenuHandler {
	/// <summary>
	/// Compared with the icon hit in ItemClicked. Only a click on this icon toggles the event's
	/// completion state.
	/// </summary>
	public static readonly Guid calendarEventIconId = new Guid("{FBAFBC99-14C3-4B36-9A01-E26215CAC477}");
	/// <summary>
	/// Shared list used as visibleEvents when the store returns null, so the later loops need no
	/// null check.
	/// </summary>
	protected static readonly ArrayList EmptyList = new ArrayList();
	Container window = null;
	private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollbar_horz;
	private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollbar_vert;

	CalendarEventHandler eventActivated;
	CalendarEventHandler contextMenuRequested;
	CalendarEventHandler eventEdit;
	EventHandler changed;
	/// <summary>
	/// Store record shown in the leftmost column. The horizontal scrollbar value is this index plus
	/// scrollRange_Offset.
	/// </summary>
	protected int firstRecordIndex = 0;
	protected TimeBar timeBar;
	bool interactive;
	protected ICalendarController eventStore;
	Size scrollBarSize;
	int scrollBarOffset;
	/// <summary>
	/// Character size taken from the font by SetSystemDependentStandardSize. The header heights,
	/// lane gaps and bar insets derive from it.
	/// </summary>
	Size largestCharSize;
	ArrayList dayColumns;

	/// <summary>
	/// Scrollbar range in scrollbar units. Subtracting scrollRange_Offset turns a scrollbar value
	/// into a record index, as GetMinScrollValue and GetMaxScrollValue do.
	/// </summary>
	int scrollRange_Minimum;
	int scrollRange_Maximum;
	int scrollRange_Offset;

	/// <summary>
	/// Height of the event area between the header labels and the time bar, set by
	/// UpdateHeaderHeight. PaintCalendar lays out again when it differs from the lanes' total
	/// height.
	/// </summary>
	int dayHeaderHeight;
	/// <summary>
	/// When positive, the smallest height that the label plus the event area may have in
	/// interactive mode.
	/// </summary>
	int minimumHeaderHeight;
	bool skipRecords;
	/// <summary>
	/// Events in the visible records, sorted by SortEventList. EventLayout reads this list
	/// directly.
	/// </summary>
	ArrayList visibleEvents;
	/// <summary>
	/// One UI wrapper per visible event, used for drawing and hit testing. It stays empty when the
	/// control is not interactive.
	/// </summary>
	ArrayList calendarEventUIs;
	EventLayout eventLayout;

	FocusController focusController;
	InsertionController insertionController;
	ScrollController scrollController;
	SelectionController selectionController;
	DataTipController dataTipController;
	EditController editController;
	ClickController clickController;

	/// <summary>
	/// True when the columns from selectedRangePivot to selectedRangeEnd form the current
	/// selection, rather than selected events or a time-bar selection.
	/// </summary>
	bool selectedRangeIsValid;
	InsertionPosition selectedRangeEnd;
	InsertionPosition selectedRangePivot;
	MessageBalloon dataTip;
	DragHandler dragHandler;

	TextBox editBox;
	CalendarEventUI editUI;
	/// <summary>
	/// True while the edit box is editing an event just created by typing. Leaving the edit
	/// completes that creation; cancelling it cancels the creation.
	/// </summary>
	bool waitingForTextEdit;
	bool showsDayHeaders;
	bool allowsEventSorting;
	bool scrollBarEnabled;
	bool drawForPrinting;

	/// <summary>
	/// Only event bars can be hit. Empty areas, and any point when the control is not interactive,
	/// return null.
	/// </summary>
	public IControllerItem HitTest(Point clientPt) {
		Point logicalPt = ConvertClientToLogical(clientPt);
		if (this.IsInteractive()) {
			CalendarEventUI eventUI;
			CalendarEventUI.HitTestResult hitTestResult = this.HitTestEventUI(logicalPt, out eventUI);
			if (hitTestResult != CalendarEventUI.HitTestResult.NoHit) {
				ControllerItem selectionInfo = new ControllerItem(eventUI, hitTestResult);
				return selectionInfo;
			}
		}
		return null;
	}

	public bool PerformHitTest(ref IInputState currentAction) {
		return true;
	}

	/// <summary>
	/// The same controllers as GetMouseControllers, but regardless of interactive mode.
	/// focusController appears in none of these lists.
	/// </summary>
	public ArrayList GetAllControllers() {
		ArrayList output = new ArrayList();

		output.Add(selectionController);
		output.Add(dataTipController);
		output.Add(clickController);
		output.Add(scrollController);
		output.Add(insertionController);
		output.Add(editController);

		return output;
	}

	public ArrayList GetMouseControllers(IControllerItem item, ref IInputState currentAction) {
		ArrayList output = new ArrayList();

		if (this.IsInteractive()) {
			output.Add(selectionController);
			output.Add(dataTipController);
			output.Add(clickController);
			output.Add(scrollController);
			output.Add(insertionController);
			output.Add(editController);
		}

		return output;
	}

	/// <summary>
	/// The data tip controller stays active even when the control is not interactive. Editing and
	/// insertion keys work only in interactive mode.
	/// </summary>
	public ArrayList GetKeyboardControllers() {
		ArrayList output = new ArrayList();
		output.Add(dataTipController);
		if (this.IsInteractive()) {
			output.Add(editController);
			output.Add(insertionController);
		}
		return output;
	}

	/// <summary>
	/// Clears the store's event selection and the edit item, then repaints including child
	/// controls.
	/// </summary>
	public void ClearSelection() {
		eventStore.ClearSelection();
		editController.SetEditItem(null);
		Invalidate(true);
	}

	public void OnMouseUp(ref IInputState currentAction) {
		dataTipController.ResetDataTip();
	}

	public XControl GetControl() {
		return this;
	}

	/// <summary>
	/// Maps a point to the record index of the column whose body contains it. Returns null outside
	/// every body, and always when the control is not interactive, because ContainsPoint checks
	/// that.
	/// </summary>
	public IInsertionPosition GetInsertionPosition(Point clientPt, bool isExtend) {
		Point logicalPt = ConvertClientToLogical(clientPt);
		foreach (DayColumn column in dayColumns) {
			if (column.ContainsPoint(logicalPt)) {
				return new InsertionPosition(column.GetRecordIndex());
			}
		}
		return null;
	}

	public IInsertionPosition GetCurrentInsertionPosition() {
		return this.selectedRangeEnd;
	}

	/// <summary>
	/// Clamps the index into the scroll range, changing the passed object; for example, with a
	/// range of 0 to 30 an index of 35 becomes 30. A reset position, or a control that is not
	/// interactive, hands the selection to the time bar. Otherwise the column range becomes the
	/// selection: the time-bar selection is cleared when no range was valid before, the end is
	/// scrolled into view on request, and the control takes focus.
	/// </summary>
	public void SetCurrentInsertionPosition(IInsertionPosition position, bool scrollVisible) {
		InsertionPosition startInsertionPosition = (InsertionPosition) position;
		startInsertionPosition.Index = Math.Max(this.GetMinScrollValue(), Math.Min(this.GetMaxScrollValue(), startInsertionPosition.Index));

		ClearSelection();

		if (startInsertionPosition.IsReset || !IsInteractive()) {
			this.selectedRangeIsValid = false;
			timeBar.SetSelection(true, false, false, startInsertionPosition.Index);
		} else {
			if (!this.selectedRangeIsValid) {
				timeBar.SetSelection(false, false, false, 0);
			}
			this.selectedRangeEnd = startInsertionPosition;
			if (scrollVisible) {
				this.SnapRecordIntoView(startInsertionPosition.Index);
			}
			this.selectedRangeIsValid = true;
			if (!Focused) {
				Focus();
			}
		}
		Invalidate(true);
	}

	public void SetCurrentInsertionPosition(IInsertionPosition position) {
		SetCurrentInsertionPosition( position, true );
	}

	/// <summary>
	/// Only stores the pivot. IsPositionInSelection pairs it with selectedRangeEnd in either order.
	/// </summary>
	public void SetPivotInsertionPosition(IInsertionPosition position) {
		InsertionPosition endInsertionPosition = (InsertionPosition) position;

		this.selectedRangePivot = endInsertionPosition;
		Invalidate(true);
	}

	public IInsertionPosition GetPivotInsertionPosition() {
		return this.selectedRangePivot;
	}

	public IInsertionPosition MoveInsertionPositionUp(IInsertionPosition currentPosition, bool shiftPressed, bool ctrlPressed) {
		return currentPosition;
	}

	public IInsertionPosition MoveInsertionPositionDown(IInsertionPosition currentPosition, bool shiftPressed, bool ctrlPressed) {
		return new InsertionPosition(true, this.selectedRangeEnd.Index);
	}

	/// <summary>
	/// Steps to the previous record that is not skipped (when skipping is on), then clamps into the
	/// scroll range so the position never leaves the scrollable records.
	/// </summary>
	public IInsertionPosition MoveInsertionPositionLeft(IInsertionPosition currentPosition, bool shiftPressed, bool ctrlPressed) {
		InsertionPosition vo = (InsertionPosition) currentPosition;

		int idx = eventStore.GetPreviousNonSkipRecord(vo.Index, this.skipRecords, 1);
		idx = Math.Max(this.GetMinScrollValue(), Math.Min(this.GetMaxScrollValue(), idx));
		return new InsertionPosition(idx);
	}

	/// <summary>
	/// Mirror of the left move: next non-skipped record, clamped the same way.
	/// </summary>
	public IInsertionPosition MoveInsertionPositionRight(IInsertionPosition currentPosition, bool shiftPressed, bool ctrlPressed) {
		InsertionPosition vo = (InsertionPosition) currentPosition;

		int idx = eventStore.GetNextNonSkipRecord(vo.Index, this.skipRecords, 1);
		idx = Math.Max(this.GetMinScrollValue(), Math.Min(this.GetMaxScrollValue(), idx));
		return new InsertionPosition(idx);
	}

	public IInsertionPosition MoveInsertionPositionPageUp(IInsertionPosition currentPosition, bool shiftPressed, bool ctrlPressed) {
		return currentPosition;
	}

	public IInsertionPosition MoveInsertionPositionPageDown(IInsertionPosition currentPosition, bool shiftPressed, bool ctrlPressed) {
		return currentPosition;
	}

	/// <summary>
	/// Home and End go to the first or last visible column, not the first or last record. With no
	/// columns the position stays unchanged.
	/// </summary>
	public IInsertionPosition MoveInsertionPositionHome(IInsertionPosition currentPosition, bool shiftPressed, bool ctrlPressed) {
		if (this.GetVisibleColumnCount() > 0) {
			DayColumn rec = this.GetDayColumn(0);
			return new InsertionPosition(rec.GetRecordIndex());
		}
		return currentPosition;
	}

	public IInsertionPosition MoveInsertionPositionEnd(IInsertionPosition currentPosition, bool shiftPressed, bool ctrlPressed) {
		if (this.GetVisibleColumnCount() > 0) {
			DayColumn rec = this.GetDayColumn(this.GetVisibleColumnCount() - 1);
			return new InsertionPosition(rec.GetRecordIndex());
		}
		return currentPosition;
	}

	public bool SelectPositionRange(IInsertionPosition anchorInsertionPosition, IInsertionPosition startInsertionPosition, IInsertionPosition endInsertionPosition, bool shiftPressed, bool ctrlPressed) {
		return false;
	}

	public bool UnselectPositionRange(IInsertionPosition anchorInsertionPosition, IInsertionPosition startInsertionPosition, IInsertionPosition endInsertionPosition, bool shiftPressed, bool ctrlPressed) {
		return false;
	}

	public bool InsertionPositionDragStarted() {
		return true;
	}

	public void InsertionPositionDragCompleted() {
	}

	/// <summary>
	/// True only for a non-empty event list from the store. A column-range selection does not
	/// count.
	/// </summary>
	public bool HasSelection {
		get {
			return eventStore.GetSelectedEvents() != null && eventStore.GetSelectedEvents().Count > 0;
		}
	}

	public bool IsItemSelected(IControllerItem item) {
		ControllerItem info = (ControllerItem) item;

		return info != null && eventStore.IsEventSelected(info.Event);
	}

	/// <summary>
	/// Returns a copy, so callers can change the list without touching the store's list.
	/// </summary>
	public ArrayList GetSelectedItems() {
		if (eventStore.GetSelectedEvents() != null)
			return new ArrayList(eventStore.GetSelectedEvents());
		return new ArrayList();
	}

	public bool IsItemSelectableWithCurrentSelection(IControllerItem item) {
		ControllerItem info = (ControllerItem) item;
		if (info != null) {
			return true;
		}
		return false;
	}

	public IControllerItem SelectItemHitTest(Point pt, IControllerItem myHit) {
		return HitTest(pt);
	}

	public bool CanChangeSelection(ref bool clearCurrentSelection) {
		return true;
	}

	/// <summary>
	/// After the store selects the event, the range end and pivot move to the column dated exactly
	/// at the event's end. If no column matches, they go to the last column in list order that is
	/// dated before it. Example: columns for the 3rd, 4th and 5th and an event ending on the 7th
	/// leave both on the 5th's record. The column range is then marked invalid so that the event
	/// selection takes over, and an additive selection also becomes the edit item.
	/// </summary>
	public bool SelectItem(IControllerItem item, bool clearCurrentSelection) {
		bool b = false;

		ControllerItem info = item as ControllerItem;
		if (info != null) {
			eventStore.SelectEvent(info.Event, clearCurrentSelection);
			b = true;

			foreach (DayColumn column in dayColumns) {
				if (column.GetDate() == info.Event.GetEndDate()) {
					this.selectedRangeEnd.Index = column.GetRecordIndex();
					this.selectedRangePivot.Index = column.GetRecordIndex();
					break;
				} else if (column.GetDate() < info.Event.GetEndDate()) {
					this.selectedRangeEnd.Index = column.GetRecordIndex();
					this.selectedRangePivot.Index = column.GetRecordIndex();
				}
			}

			if (!clearCurrentSelection)
				editController.SetEditItem(info);
			else
				editController.SetEditItem(null);
		}

		this.selectedRangeIsValid = false;
		Invalidate(false);

		return b;
	}

	public bool UnselectItem(IControllerItem item, bool clearCurrentSelection) {
		bool b = false;

		ControllerItem info = item as ControllerItem;
		if (info != null) {
			// With clearCurrentSelection the whole selection and the edit item are cleared;
			// otherwise only this event leaves the store's selection.
			if (clearCurrentSelection) {
				ClearSelection();
			} else {
				eventStore.UnselectEvent(info.Event);
			}
		}
		Invalidate(false);

		return b;
	}

	public bool CanMoveItemTo(IControllerItem begin, IControllerItem end, bool selectOrUnselect) {
		return false;
	}

	public bool CanCopyItemTo(IControllerItem begin, IControllerItem end, bool selectOrUnselect) {
		return false;
	}

	public bool IsMaxSelectedItemsExceeded(IControllerItem proposedItem) {
		return false;
	}

	public IControllerItem TranslateItem(IControllerItem item) {
		return item;
	}

	public void SetCursor(Cursor cursor) {
		Cursor = cursor;
	}

	public void RestoreDefaultCursor() {
		Cursor = Cursors.Arrow;
	}

	/// <summary>
	/// No tip is shown for a null item or while a drag handler exists. The balloon is created once,
	/// parented to the top-level control when there is one, and reused. It is placed below the left
	/// end of the event's rectangle, shifted right by the time-bar width, with Y kept at least 1.
	/// </summary>
	public bool ShowDataTip(IDataTipSource dataTipSrc) {
		ControllerItem hit = (ControllerItem) dataTipSrc;

		if (hit == null || dragHandler != null) {
			return false;
		}
		if (dataTip == null) {
			Control hwndControl = TopLevelControl;
			dataTip = new MessageBalloon(hwndControl != null ? hwndControl : this);
		}

		Point pos = Control.MousePosition;
		Point clientPt = PointToClient(pos);
		ConvertClientToLogical(clientPt);

		this.dataTip.ClearLines();

		string dataTipText = dataTipSrc.GetDataTipText(clientPt, this);
		this.dataTip.AddLine(dataTipText);

		Rectangle eventRect = GetCalendarEventRect(hit.Event, false);
		Point dataTipPos = new Point(eventRect.Left, eventRect.Bottom);
		dataTipPos.X += timeBar.GetTimeBarWidth();
		if (dataTipPos.Y <= 0)
			dataTipPos.Y = 1;
		this.dataTip.PositionNear(PointToScreen(dataTipPos));
		dataTip.Show();
		dataTip.BringToFront();

		return true;
	}

	public void HideDataTip() {
		if (dataTip != null) {
			dataTip.Hide();
		}
	}

	/// <summary>
	/// Any earlier handler is dropped first, so returning false leaves no handler. A movable event
	/// gets a single-item handler. An event that can only change its duration gets a multi-item
	/// handler carrying a fresh UI wrapper for every selected event.
	/// </summary>
	public bool PrepareForDragItem(IControllerItem item, ref IInputState currentAction, bool trackingOnly) {
		ControllerItem hit = item as ControllerItem;

		this.dragHandler = null;

		if (hit != null) {
			if (CalendarEventUI.CanMoveEvent(hit.Event)) {
				this.dragHandler = new SingleItemDragHandler(this, hit);
				return true;
			} else {
				if (CalendarEventUI.CanMoveEventDuration(hit.Event)) {
					ArrayList selectedEvents = eventStore.GetSelectedEvents();
					ArrayList selectedUIs = new ArrayList((selectedEvents!=null) ? selectedEvents.Count :0);
					if (selectedEvents != null) {
						foreach (ICalendarEvent ce in selectedEvents) {
							CalendarEventUI selectedUI = CreateEventUI(ce);
							selectedUIs.Add(selectedUI);
						}
					}
					this.dragHandler = new MultiItemDragHandler(this, hit, selectedUIs);
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Clears the edit item and the data tip before the drag starts. Returns false when there is no
	/// handler or the handler declines to start.
	/// </summary>
	public bool OnDragItemStart(Point clientPt, bool makeCopies) {
		editController.SetEditItem(null);
		dataTipController.ResetDataTip();
		if (dragHandler != null && dragHandler.DragStart(clientPt, makeCopies)) {
			if (!Focused) {
				Focus();
			}
			return true;
		}
		return false;
	}

	public void OnDragItemMove(Point clientPt, bool makeCopies) {
		if (dragHandler != null)
			dragHandler.DragMove(clientPt, makeCopies);
	}

	/// <summary>
	/// When the drag changed something, each dragged event is either created as a copy or reported
	/// as changed, all inside one compound action named by whether a copy is made. The action is
	/// ended in finally even if a store call throws, and all views are updated afterwards. The
	/// handler is always disposed and cleared, and the lanes are rebuilt without the drag copies.
	/// </summary>
	public void OnDragItemEnd(Point clientPt, bool makeCopies, bool draggedToContextMenu) {
		if (dragHandler != null) {
			dragHandler.DragEnd(clientPt, makeCopies, draggedToContextMenu);
			if (dragHandler.EventInfoHasChanged) {
				string szAction = TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u00175,?"));
				if (dragHandler.PerformingCopy) {
					szAction = TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u00195*#"));
				}
				eventStore.BeginCompoundAction(szAction);
				try {
					foreach (CalendarEventUI eventUI in dragHandler.GetDragEventUIs()) {
						if (dragHandler.PerformingCopy) {
							eventStore.CreateCopy(eventUI.Event);
						} else {
							eventStore.EventChanged(eventUI.Event);
						}
					}
				} finally {
					eventStore.EndCompoundAction();
				}
				eventStore.UpdateAllViews();
			}
			dragHandler.Dispose();
		}

		this.dragHandler = null;
		this.eventLayout.LayoutEvents();
		Invalidate(true);
	}

	/// <summary>
	/// Ends a drag that never happened: disposes the handler, restores the normal lanes and
	/// repaints.
	/// </summary>
	public void NoDragPerformed() {
		if (dragHandler != null) {
			dragHandler.Dispose();
		}
		this.dragHandler = null;
		this.eventLayout.LayoutEvents();
		Invalidate(true);
	}

	/// <summary>
	/// Key down and key up both pass the current Ctrl state, so the handler can follow Ctrl presses
	/// and releases during a drag.
	/// </summary>
	public void DragKeyDown(KeyEventArgs e) {
		if (dragHandler != null)
			dragHandler.UpdateControlKeyState((ModifierKeys & Keys.Control) != 0);
	}

	public void DragKeyUp(KeyEventArgs e) {
		if (dragHandler != null)
			dragHandler.UpdateControlKeyState((ModifierKeys & Keys.Control) != 0);
	}

	public void DoDragScrollVertical(int amount, bool backward) {
	}

	/// <summary>
	/// Drag scrolling moves one record at a time through the normal scroll path. Vertical drag
	/// scrolling does nothing.
	/// </summary>
	public void DoDragScrollHorizontal(int amount, bool backward) {
		ScrollByEvent(backward ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement);
	}

	public bool DoesDragNeedScrollVertical(IControllerItem item, Point mouseScreenPt, out int outNormalizedDistance, out bool outberIsBackward) {
		outNormalizedDistance = 0;
		outberIsBackward = false;
		return false;
	}

	/// <summary>
	/// Scrolling is needed when the point lies left of the first visible column's body or right of
	/// the last one's. The overshoot is divided by three character widths and capped, giving 0 to
	/// 100. Example: with a character width of 7 the divisor is 21; a point 7 pixels left of the
	/// first body gives 100 × 7 / 21 = 33, and 30 pixels gives 100.
	/// </summary>
	public bool DoesDragNeedScrollHorizontal(IControllerItem item, Point mouseScreenPt, out int outNormalizedDistance, out bool outberIsBackward) {
		outberIsBackward = false;
		outNormalizedDistance = 0;
		if (!IsScrollBarEnabled())
			return false;

		double normalizer = Math.Max((double)(3 * largestCharSize.Width), 1);
		double distance = 0;
		int minDistance = 0;
		bool needScroll = false;

		if (GetVisibleColumnCount() <= 0)
			return false;

		DayColumn firstRecord = GetDayColumn(0);
		DayColumn lastRecord = GetDayColumn(GetVisibleColumnCount() - 1);

		if (mouseScreenPt.X < firstRecord.GetBodyRect().Left + minDistance) {
			outberIsBackward = true;
			needScroll = true;
			distance = firstRecord.GetBodyRect().Left + minDistance - mouseScreenPt.X;
		} else if (mouseScreenPt.X > lastRecord.GetBodyRect().Right - minDistance) {
			outberIsBackward = false;
			needScroll = true;
			distance = mouseScreenPt.X - (lastRecord.GetBodyRect().Right - minDistance);
		}

		if (needScroll) {
			outNormalizedDistance = (int)(100.0 * Math.Min(distance / normalizer, 1));
		}

		return needScroll;
	}

	/// <summary>
	/// Clamps each coordinate into the range from 0 to the client width or height, inclusive.
	/// </summary>
	public Point AdjustDragScrollPoint(IControllerItem item, Point mouseScreenPt) {
		Point pt = mouseScreenPt;
		pt.X = Math.Min(pt.X, ClientSize.Width);
		pt.X = Math.Max(pt.X, 0);
		pt.Y = Math.Min(pt.Y, ClientSize.Height);
		pt.Y = Math.Max(pt.Y, 0);

		return pt;
	}

	/// <summary>
	/// For any reason other than the mouse, an event may always be edited. A mouse action allows
	/// editing only on the text part of the event.
	/// </summary>
	public bool ShouldEditItem(IControllerItem item, Dalriza.Controller.EnterEditModeReason reason) {
		ControllerItem info = item as ControllerItem;
		return info != null && ((reason != Dalriza.Controller.EnterEditModeReason.Mouse) ||
								(info.HitResult == CalendarEventUI.HitTestResult.Text));
	}

	public XControl EditItem(IControllerItem item) {
		ControllerItem info = item as ControllerItem;
		if (info != null) {
			this.CreateAppointmentTextEditBox(info.EventUI);
			return editBox;
		}
		return null;
	}

	/// <summary>
	/// The event takes the edit box text only when it changed. For an event created by typing, the
	/// creation is completed and the layout rebuilt. Otherwise a text change is reported to the
	/// store. In every case the box is hidden, focus returns here and the pending edit state is
	/// cleared. Returns true only when both the item and the box exist.
	/// </summary>
	public bool ExitEditMode(IControllerItem item, XControl cellEditor) {
		bool handled = false;
		bool needsRedraw = false;
		bool needsUpdateAllViews = false;

		ControllerItem info = item as ControllerItem;
		if (info != null && editBox != null) {
			string newText = editBox.Text;
			if (info.Event.GetText() != newText) {
				info.Event.SetText(newText);
				needsUpdateAllViews = true;
			}
			handled = true;
		}

		if (editBox != null) {
			editBox.Hide();
		}
		Focus();

		if (editUI != null && waitingForTextEdit) {
			this.waitingForTextEdit = false;
			this.eventStore.CompleteEventCreate(this.editUI.Event, true);
			needsRedraw = true;
		} else if (needsUpdateAllViews) {
			this.eventStore.EventChanged(info.Event);
		}

		waitingForTextEdit = false;
		this.editUI = null;

		if (needsRedraw) {
			RebuildLayout(true);
		}

		return handled;
	}

	/// <summary>
	/// A pending typed event is cancelled in the store and the column range becomes the selection
	/// again. An edit of an existing event just drops the box text unsaved.
	/// </summary>
	public void CancelEdit(IControllerItem item, XControl cellEditor) {
		bool needsRedraw = false;

		if (editBox != null) {
			editBox.Hide();
		}
		Focus();

		if (editUI != null && waitingForTextEdit) {
			this.waitingForTextEdit = false;
			this.eventStore.CancelEventCreate(this.editUI.Event);
			needsRedraw = true;
			selectedRangeIsValid = true;
		}

		waitingForTextEdit = false;
		this.editUI = null;

		if (needsRedraw) {
			RebuildLayout(true);
		}
	}

	/// <summary>
	/// Like CancelEdit, but a pending typed event stays in the store and the layout is not rebuilt.
	/// </summary>
	public void ClearEdit(IControllerItem item, XControl cellEditor) {
		if (editBox != null) {
			editBox.Hide();
		}
		Focus();

		if (editUI != null && waitingForTextEdit) {
			this.waitingForTextEdit = false;
			this.selectedRangeIsValid = true;
		}

		waitingForTextEdit = false;
		this.editUI = null;
	}

	/// <summary>
	/// Only a click on the icon area of an event, and there only on the icon matching
	/// calendarEventIconId, toggles the completion state.
	/// </summary>
	public void ItemClicked(IControllerItem item, Point clientPt, bool isShiftKeyDown) {
		ControllerItem info = item as ControllerItem;
		if (info != null && info.EventUI != null && info.HitResult == CalendarEventUI.HitTestResult.Icon) {
			Point logicalPt = ConvertClientToLogical(clientPt);

			if (info.EventUI.HitTestIcon(this, logicalPt).Equals(calendarEventIconId)) {
				ICalendarEvent appt = info.Event;
				if (appt != null) {
					eventStore.ToggleCompletionState(appt);
				}
			}
		}
	}

	public void ItemDoubleClicked(IControllerItem item, Point clientPt, bool isShiftKeyDown) {
		ControllerItem info = item as ControllerItem;
		if (info != null) {
			this.RaiseEventActivated(new CalendarEventArgs(info.Event));
		}
	}

	/// <summary>
	/// A click on empty space raises the request with a null event.
	/// </summary>
	public void ShowContextMenu(Point clientPt, IControllerItem item, object oCMH) {
		ICalendarEvent hitApptPart = null;
		ControllerItem info = item as ControllerItem;
		if (info != null) {
			hitApptPart = info.Event;
		}
		this.RaiseContextMenu(new CalendarEventArgs(hitApptPart));
	}

	/// <summary>
	/// Uses the first selected event, or null when none is selected.
	/// </summary>
	public void ShowKeyboardContextMenu() {
		ArrayList selectedEvents = eventStore.GetSelectedEvents();
		ICalendarEvent hitAppt = null;
		if ((selectedEvents != null) && (selectedEvents.Count > 0)) {
			hitAppt = (ICalendarEvent)selectedEvents[0];
		}
		this.RaiseContextMenu(new CalendarEventArgs(hitAppt));
	}

	/// <summary>
	/// Ends a context-menu drag like a normal drag, with draggedToContextMenu passed as false.
	/// </summary>
	public void ContextDragEnd(Point mouseScreenPt, bool makeCopies) {
		OnDragItemEnd(mouseScreenPt, makeCopies, false);
	}

	public bool IsCalendarEventSelected(ICalendarEvent evt) {
		return eventStore.IsEventSelected(evt);
	}

	public int GetColumnCount() {
		return GetVisibleColumnCount();
	}

	/// <summary>
	/// True when IsInContainer holds for the date of any column with length 1. With no columns,
	/// nothing is visible.
	/// </summary>
	public bool IsCalendarEventVisible(ICalendarEvent evt) {
		foreach (DayColumn vo in dayColumns) {
			if (evt.IsInContainer(vo.GetDate(), 1)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The bar runs from the start column to the end column. An index of -1 uses the first or the
	/// last visible column's edge unchanged. An end inside the view pulls that side in by one
	/// column-width unit, the character width. Example: width 7, start body left 100, end body
	/// right 300 gives a bar from 107 to 293. The top is the start column's body top plus the
	/// event's lane top.
	/// </summary>
	public Rectangle GetCalendarEventRect(ICalendarEvent evt, bool omitMargins) {
		int startCol = GetCalendarEventStartColIndex(evt);
		int endCol = GetCalendarEventEndColIndex(evt);

		int height = this.CalendarEventHeight(evt);

		int left = 0;
		int right = 0;

		DayColumn col0 = GetDayColumn(Math.Max(0, startCol));
		DayColumn col1 = GetDayColumn(endCol >= 0 ? endCol : this.GetVisibleColumnCount() - 1);

		left = col0.GetBodyRect().Left;
		right = col1.GetBodyRect().Right;

		if (startCol >= 0)
			left += this.GetDayColumnWidth();
		if (endCol >= 0)
			right -= this.GetDayColumnWidth();

		int apptTop = this.eventLayout.GetEventTop(evt);

		return new Rectangle(left, col0.GetBodyRect().Top + apptTop, right - left, height);
	}

	/// <summary>
	/// The height is 1.75 times the font's line height, measured with the control's Graphics once
	/// the handle exists. Example: a 16-pixel line gives 28.
	/// </summary>
	public int CalendarEventHeight(ICalendarEvent evt) {
		Font font = GetCalendarEventTextFont(evt);

		int cellHeight = 0;
		if (IsHandleCreated) {
			using (Graphics g = CreateGraphics()) {
				cellHeight = (int)((1.75) * font.GetHeight(g));
			}
		} else {
			cellHeight = (int)((1.75) * font.GetHeight());
		}
		return cellHeight;
	}

	/// <summary>
	/// Returns -1 when the event's start day has no column, for example when it starts before the
	/// first column.
	/// </summary>
	public int GetCalendarEventStartColIndex(ICalendarEvent evt) {
		int rowIdx = 0;
		foreach (DayColumn rec in dayColumns) {
			if (rec.GetDate().Date == evt.GetStartDate().Date) {
				return rowIdx;
			}
			rowIdx++;
		}
		return -1;
	}

	/// <summary>
	/// Returns the column on the event's end day. If that day has no column, it returns the last
	/// column before the first later one. It returns -1 when the end lies after every column, and
	/// also when the end lies before the first column (0 − 1).
	/// </summary>
	public int GetCalendarEventEndColIndex(ICalendarEvent evt) {
		int idx = 0;
		DateTime startOfNextCol = evt.GetEndDate().Date;

		foreach (DayColumn rec in dayColumns) {
			if (rec.GetDate().Date == startOfNextCol) {
				return idx;
			} else if (rec.GetDate().Date > startOfNextCol) {
				return idx - 1;
			}
			idx++;
		}
		return -1;
	}

	public int GetTimeBarWidth() {
		return timeBar.GetTimeBarWidth();
	}

	public Brush GetCalendarEventBackgroundBrush(ICalendarEvent evt) {
		return eventStore.GetCalendarEventBackgroundBrush(evt);
	}

	/// <summary>
	/// Each of these returns a new clone, so disposing it never touches the shared stock pen, font
	/// or brush.
	/// </summary>
	public Pen GetCalendarEventPen(ICalendarEvent appt) {
		return (Pen)Pens.Black.Clone();
	}

	public Font GetCalendarEventTextFont(ICalendarEvent appt) {
		return (Font)Font.Clone();
	}

	public Brush GetCalendarEventTextBrush(ICalendarEvent appt) {
		return (Brush)Brushes.Black.Clone();
	}

	public ArrayList GetCalendarEventIcons(ICalendarEvent appt) {
		return eventStore.GetCalendarEventIcons(appt);
	}

	/// <summary>
	/// Inclusive test between end and pivot in either order. Example: end 5 and pivot 2 select
	/// columns 2 to 5.
	/// </summary>
	public bool IsPositionInSelection(int colIdx) {
		if (selectedRangeIsValid) {
			if ((colIdx >= selectedRangeEnd.Index && colIdx <= selectedRangePivot.Index) ||
				(colIdx <= selectedRangeEnd.Index && colIdx >= selectedRangePivot.Index)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A skipped record is replaced by the previous allowed record when useNormalizedDate is set,
	/// otherwise by the next. The columns are then rebuilt with the current count, which also lays
	/// out and rebuilds the events.
	/// </summary>
	public void ScrollToRecord(int firstVisibleRecord, bool useNormalizedDate) {
		if (eventStore.IsSkipRecord(firstVisibleRecord, this.skipRecords)) {
			if (useNormalizedDate) {
				firstVisibleRecord = eventStore.GetPreviousNonSkipRecord(firstVisibleRecord, this.skipRecords, 1);
			} else {
				firstVisibleRecord = eventStore.GetNextNonSkipRecord(firstVisibleRecord, this.skipRecords, 1);
			}
		}

		this.firstRecordIndex = firstVisibleRecord;
		RebuildDayColumns(GetVisibleColumnCount());
		UpdateScrollBar();
	}

	public void ShowRecord(int firstVisibleRecord) {
		ScrollToRecord(firstVisibleRecord, false);
	}

	/// <summary>
	/// Sends a scroll type through HandleScroll as if the horizontal scrollbar had raised it.
	/// </summary>
	public void ScrollByEvent(ScrollEventType se) {
		HandleScroll(this.scrollbar_horz, new ScrollEventArgs(se, 0));
	}

	/// <summary>
	/// Does nothing until the window handle exists; OnHandleCreated calls it then. The order
	/// matters: the edit is dropped, events are fetched for the visible records, sorted and
	/// wrapped, and column dates are refreshed with their selected flags cleared. Only then are the
	/// lanes built from the sorted list, followed by the time bar.
	/// </summary>
	public void RebuildLayout(bool invalidate) {
		if (!IsHandleCreated)
			return;

		editController.ClearEdit();
		editController.SetCurrentControllerItem(null);

		ArrayList columnRecords = GetDayColumnDates();
		visibleEvents = eventStore.GetEventsInRange(columnRecords);
		if (visibleEvents == null) {
			visibleEvents = EmptyList;
		}
		SortEventList();
		RebuildEventUIs();

		foreach (DayColumn column in dayColumns) {
			DateTime recordDate = eventStore.GetDateInfo(column.GetRecordIndex());
			column.SetDate(recordDate);
			column.SetSelected(false);
		}

		eventLayout.LayoutEvents();
		timeBar.Rebuild(invalidate);

		// With sorting allowed, the gaps between visible record indexes are checked. If any hidden
		// record's date has an event here or on the time bar, the column before the gap is marked
		// selected so that its indicator shows. Example: for visible records 3, 4 and 7, records 5
		// and 6 are checked, and a hit marks the column for 4.
		if (AllowsEventSorting()) {
			columnRecords.Sort();
			for (int i = 0; i < columnRecords.Count - 1; i++) {
				int current = (int)columnRecords[i];
				int next = (int)columnRecords[i + 1];
				if (next > current + 1) {
					for (int hidden = current + 1; hidden < next; hidden++) {
						DateTime hiddenDate = eventStore.GetDateInfo(hidden);
						if (HasEventOnDate(hiddenDate) || timeBar.HasEventOnDate(hiddenDate)) {
							DayColumn column = FindDayColumn(current);
							if (column != null) {
								column.SetSelected(true);
								column.InvalidateDragHandles();
								break;
							}
						}
					}
				}
			}
		}

		// With no event selected, a focused control without a time-bar selection falls back to a
		// column-range selection. Otherwise the range end and pivot follow the first selected
		// event's end date, as in SelectItem.
		ArrayList selectedEvents = eventStore.GetSelectedEvents();
		if (selectedEvents == null || selectedEvents.Count == 0) {
			if (Focused && !selectedRangeIsValid && !timeBar.HasSelection()) {
				selectedRangeIsValid = true;
				invalidate = true;
			}
		} else {
			selectedRangeIsValid = false;
			ICalendarEvent firstSelected = (ICalendarEvent)selectedEvents[0];
			foreach (DayColumn column in dayColumns) {
				if (column.GetDate() == firstSelected.GetEndDate()) {
					this.selectedRangeEnd.Index = column.GetRecordIndex();
					this.selectedRangePivot.Index = column.GetRecordIndex();
					break;
				} else if (column.GetDate() < firstSelected.GetEndDate()) {
					this.selectedRangeEnd.Index = column.GetRecordIndex();
					this.selectedRangePivot.Index = column.GetRecordIndex();
				}
			}
		}
		if (invalidate) {
			Invalidate(true);
		}
	}

	public void SetFocusState(bool valid, bool focusEvent, bool unused) {
		if (valid) {
			selectedRangeIsValid = true;
			if (!Focused) {
				Focus();
			}
		} else {
			selectedRangeIsValid = false;
		}
		Invalidate(true);
	}

	/// <summary>
	/// Returns the first column, in list order, whose body ends to the right of x. A point past
	/// every column gives the last column's date, and no columns give today.
	/// </summary>
	public DateTime GetDateAtPoint(Point pt) {
		foreach (DayColumn column in dayColumns) {
			if (pt.X < column.GetBodyRect().Right) {
				return column.GetDate();
			}
		}
		if (this.GetVisibleColumnCount() > 0) {
			return this.GetDayColumn(this.GetVisibleColumnCount() - 1).GetDate();
		}
		return DateTime.Now.Date;
	}

	/// <summary>
	/// Client and logical coordinates are the same; the point is returned as it is.
	/// </summary>
	public Point ConvertClientToLogical(Point clientPt) {
		return clientPt;
	}

	/// <summary>
	/// Repaints only the drag handles outside OnPaint, taking each handle state from the time bar
	/// by column position.
	/// </summary>
	public void RepaintAllColumns() {
		if (!IsHandleCreated)
			return;

		using (Graphics g = CreateGraphics()) {
			int index = 0;
			bool drawLeft, drawRight;
			foreach (DayColumn column in dayColumns) {
				timeBar.GetDragHandleState(index++, out drawLeft, out drawRight);
				column.PaintDragHandles(g, drawLeft, drawRight);
			}
		}
	}

	/// <summary>
	/// Times are dropped, and a reversed range shrinks to one day. The column count starts at the
	/// number of days and drops while the last column's date passes lastDate, for example when
	/// skipped records spread the columns over more days; at least one column is kept. Example: the
	/// 1st to the 7th gives 7 columns.
	/// </summary>
	public void SetDateRange(DateTime newDate, DateTime lastDate) {
		newDate = newDate.Date;
		lastDate = lastDate.Date;
		if (lastDate < newDate)
			lastDate = newDate;
		int numCols = DateUtil.DaysBetween(newDate, lastDate) + 1;

		SetFirstDate(newDate);
		this.SetColumnCount(numCols);

		while (this.GetLastDate() > lastDate && numCols > 1) {
			numCols--;
			this.SetColumnCount(numCols);
		}
	}

	public CalendarAppointment CreateAppointmentAtSelection() {
		DateTime minDate;
		DateTime maxDate;
		timeBar.GetSelectionRange(out minDate, out maxDate);
		return eventStore.CreateNewAppointment(minDate, maxDate);
	}

	public ICalendarEvent GetSelectedCalendarEvent() {
		ArrayList selectedEvents = eventStore.GetSelectedEvents();
		if (selectedEvents != null && selectedEvents.Count > 0) {
			return (ICalendarEvent) selectedEvents[0];
		}
		return null;
	}

	public void GetSelectionRange(out DateTime minDate, out DateTime maxDate) {
		timeBar.GetSelectionRange(out minDate, out maxDate);
	}

	/// <summary>
	/// Copy and cut build the same content from the selected appointments and events. Only
	/// CreatesCopies differs, and PasteClipboard uses it to choose between cloning and moving.
	/// </summary>
	public ClipboardContent CopySelection() {
		ClipboardContent out_HtmlData = new ClipboardContent();
		out_HtmlData.CreatesCopies = true;
		ArrayList selectedAppts = eventStore.GetSelectedAppointments();
		ArrayList selectedEvents = eventStore.GetSelectedEvents();
		if (selectedAppts != null) {
			out_HtmlData.Appointments.AddRange(selectedAppts);
		}
		if (selectedEvents != null) {
			out_HtmlData.Events.AddRange(selectedEvents);
		}
		return out_HtmlData;
	}

	public ClipboardContent CutSelection() {
		ClipboardContent out_HtmlData = new ClipboardContent();
		out_HtmlData.CreatesCopies = false;
		ArrayList selectedAppts = eventStore.GetSelectedAppointments();
		ArrayList selectedEvents = eventStore.GetSelectedEvents();
		if (selectedAppts != null) {
			out_HtmlData.Appointments.AddRange(selectedAppts);
		}
		if (selectedEvents != null) {
			out_HtmlData.Events.AddRange(selectedEvents);
		}
		return out_HtmlData;
	}

	/// <summary>
	/// Each event goes to the base date, with its time dropped, plus its stored offset. Copies are
	/// cloned, moved and created; cut events are moved in place and reported as changed. Everything
	/// is one compound action ended in finally. Example: base date the 10th at 14:00 and an offset
	/// of two days place the event on the 12th at 00:00. The time bar gets the original base time.
	/// </summary>
	public void PasteClipboard(ClipboardContent in_PasteFrom) {
		in_PasteFrom.PrepareForPaste();
		DateTime originalSelDateTimeRange = GetBaseDateForNewEvents();
		DateTime selDateRange = originalSelDateTimeRange.Date;
		string szAction = TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u00175,?"));
		if(in_PasteFrom.CreatesCopies)
			szAction = TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u00195*#"));
		eventStore.BeginCompoundAction(szAction);
		try {
			foreach (ICalendarEvent evt in in_PasteFrom.Events) {
				TimeSpan offset = in_PasteFrom.GetEventOffset(evt);
				if(in_PasteFrom.CreatesCopies) {
					ICalendarEvent newEvt  = evt.CloneCalendarEvent();
					newEvt.MoveEvent(selDateRange.Add(offset));
					eventStore.CreateCopy(newEvt);
				} else {
					evt.MoveEvent(selDateRange.Add(offset));
					eventStore.EventChanged(evt);
				}
			}
			timeBar.SelectPasted(in_PasteFrom, originalSelDateTimeRange);
		} finally {
			eventStore.EndCompoundAction();
		}
		eventStore.UpdateAllViews();
	}

	/// <summary>
	/// Checks only the events loaded for the visible records.
	/// </summary>
	public bool HasEventOnDate(DateTime dt) {
		foreach (ICalendarEvent appt in visibleEvents) {
			if (appt.IsInDate(dt)) {
				return true;
			}
		}
		return false;
	}

	public void AddAppointment(CalendarAppointment appointment) {
		timeBar.AddAppointment(appointment);
	}

	public void ExpandTimeBar() {
		timeBar.Expand();
	}

	public void CollapseTimeBar() {
		timeBar.Collapse();
	}

	public void SetDropTargets(bool allowDropOnControl, bool allowDropOnTimeBar) {
		AllowDrop = allowDropOnControl;
		timeBar.AllowDrop = allowDropOnTimeBar;
	}

	public void SetTimeBarDate(DateTime date) {
		timeBar.SetDate(date);
	}

	/// <summary>
	/// Switches to a print layout for the duration of the call: the flag is set, the scrollbars are
	/// hidden, and the control is resized to the target bounds and laid out again. The calendar is
	/// painted translated to the bounds, and then the time bar prints into its own clipped band.
	/// The finally blocks restore the graphics state, the flag, the scrollbars, the size, the dock
	/// and the layout, even if painting throws.
	/// </summary>
	public void PrintCalendar(Graphics g, Rectangle bounds, DateTime startDate, DateTime endDate) {
		Size size = Size;
		DockStyle dock = Dock;
		drawForPrinting = true;
		try {
			if (scrollbar_horz != null) {
				scrollbar_horz.Visible = false;
			}
			if (scrollbar_vert != null) {
				scrollbar_vert.Visible = false;
			}
			// A docked calendar takes the size of its window again at once: it is undocked while printing.
			Dock = DockStyle.None;
			Size = bounds.Size;
			LayoutControls();

			GraphicsState outerState = g.Save();
			try {
				g.TranslateTransform((float)bounds.Left, (float)bounds.Top);
				PaintCalendar(g);

				GraphicsState innerState = g.Save();
				try {
					// The clip is set before the second translation, so it covers the time bar's
					// band in bounds-relative coordinates. The time bar then draws from its own
					// origin.
					RectangleF clipRect = new RectangleF(0f, (float)timeBar.Top, (float)Width, (float)timeBar.Height);
					g.SetClip(clipRect);
					g.TranslateTransform(0f, (float)timeBar.Top);
					timeBar.Print(g, startDate, endDate);
				} finally {
					g.Restore(innerState);
				}
				g.DrawRectangle(Pens.Black, RectangleHelper.ToDrawingRect(ClientRectangle));
			} finally {
				g.Restore(outerState);
			}
		} finally {
			drawForPrinting = false;
			if (scrollbar_horz != null) {
				scrollbar_horz.Visible = true;
			}
			if (scrollbar_vert != null) {
				scrollbar_vert.Visible = true;
			}
			Size = size;
			Dock = dock;
			LayoutControls();
		}
	}

	/// <summary>
	/// Ends the time-bar edit first, then leaves edit mode only if an edit is active.
	/// </summary>
	public void EndEditSession() {
		timeBar.EndEdit();
		if (editController != null && editController.IsEditing()) {
			editController.ExitEditMode();
		}
	}

	/// <summary>
	/// In interactive mode the lanes are recomputed on every paint. If the header area no longer
	/// matches their total height, the controls are laid out again before drawing. Columns are
	/// painted before events so that the bars lie on top. The year of the first column is centred
	/// over the time-bar label area last.
	/// </summary>
	protected void PaintCalendar(Graphics g) {
		if (this.IsInteractive()) {
			this.eventLayout.LayoutEvents();
		}
		if (dayHeaderHeight != eventLayout.GetTotalHeight()) {
			this.LayoutControls();
		}
		PaintDayColumns(g);
		if (this.IsInteractive()) {
			PaintCalendarEvents(g);
		}
		if (ShowsDayHeaders()) {
			Rectangle rect = new Rectangle(0, 0, timeBar.GetLabelBounds().Width, this.GetHeaderTotalHeight());
			DialogHelper.GradientPainter.Fill(g, SystemColors.ControlLightLight, SystemColors.Control, rect, Infragistics.Win.GradientStyle.Horizontal);

			if (this.GetVisibleColumnCount() > 0) {
				int year = GetDayColumn(0).GetDate().Year;
				StringFormat sfmt = new StringFormat();
				try {
					sfmt.Alignment = StringAlignment.Center;
					sfmt.LineAlignment = StringAlignment.Center;
					sfmt.Trimming = StringTrimming.None;
					g.DrawString(
						year.ToString(),
						Font,
						Brushes.Black,
						rect,
						sfmt);
				} finally {
					if (sfmt != null) {
						((IDisposable) sfmt).Dispose();
					}
				}
				if (this.IsPainting()) {
					g.DrawRectangle(Pens.Black, rect);
				}
			}
		}
	}

	protected CalendarEventUI FindEventUI(ICalendarEvent evt) {
		foreach (CalendarEventUI eventUI in calendarEventUIs) {
			if (eventUI.Event.MatchesId(evt)) {
				return eventUI;
			}
		}
		return null;
	}

	/// <summary>
	/// RebuildLayout and CreateGraphics need the handle, so the sizing, the layout and the first
	/// event load happen here.
	/// </summary>
	protected override void OnHandleCreated(EventArgs e) {
		base.OnHandleCreated(e);
		SetSystemDependentStandardSize();
		LayoutControls();
		RebuildLayout(false);
		Invalidate(true);
	}

	/// <summary>
	/// Focus passes to the time bar when nothing here can take keys: the control is not
	/// interactive, or neither a column range nor an event is selected.
	/// </summary>
	protected override void OnEnter(EventArgs e) {
		base.OnEnter(e);
		if (!this.IsInteractive() || (this.selectedRangeIsValid == false && !HasSelection)) {
			if (!timeBar.ContainsFocus) {
				timeBar.Focus();
			}
		}
	}

	/// <summary>
	/// Same rule as OnEnter, for focus gained without entering.
	/// </summary>
	protected override void OnGotFocus(EventArgs e) {
		base.OnGotFocus(e);
		if (!this.IsInteractive() || (this.selectedRangeIsValid == false && !HasSelection)) {
			if (!timeBar.ContainsFocus) {
				timeBar.Focus();
			}
		}
	}

	protected override void OnPaint(PaintEventArgs e) {
		base.OnPaint(e);
		this.PaintCalendar(e.Graphics);
	}

	protected override void OnResize(EventArgs e) {
		base.OnResize(e);
		LayoutControls();
		Invalidate(true);
	}

	/// <summary>
	/// Enter activates each selected event. With none selected, it starts typing a new event with
	/// empty text.
	/// </summary>
	protected override void OnKeyDown(KeyEventArgs e) {
		base.OnKeyDown(e);
		if (!e.Handled && e.KeyCode == Keys.Enter) {
			e.Handled = true;
			ArrayList selectedEvents = eventStore.GetSelectedEvents();
			if (selectedEvents != null && selectedEvents.Count > 0) {
				foreach (ICalendarEvent evt in selectedEvents) {
					RaiseEventActivated(new CalendarEventArgs(evt));
				}
			} else {
				BeginTypedEdit(false, '\0');
			}
		}
	}

	/// <summary>
	/// Any printable character not already handled starts a new event whose text begins with that
	/// character.
	/// </summary>
	protected override void OnKeyPress(KeyPressEventArgs e) {
		base.OnKeyPress(e);

		if (e.Handled)
			return;
		if (char.IsControl(e.KeyChar))
			return;

		BeginTypedEdit(true, e.KeyChar);
	}

	/// <summary>
	/// Needs interactive mode and a column-range selection; otherwise it beeps. The range end is
	/// scrolled into view, and a new event for the selected days is created, selected additively,
	/// flagged as waiting for text and opened in the edit box. The box then gets the typed
	/// character with the caret after it, or empty text.
	/// </summary>
	protected void BeginTypedEdit(bool forkeychar, char keychar) {
		if (IsInteractive() && this.selectedRangeIsValid) {
			this.SnapRecordIntoView(this.selectedRangeEnd.Index);
			CalendarEventUI newEvtUI = this.GetFocusedEventUI();
			if (newEvtUI != null) {
				ControllerItem csi = new ControllerItem(newEvtUI, CalendarEventUI.HitTestResult.Text);
				this.SelectItem(csi, false);
				this.waitingForTextEdit = true;
				this.editController.SetEditItem(csi);
				this.editController.EnterEditMode(csi, Dalriza.Controller.EnterEditModeReason.Other);

				if (editBox != null) {
					if (forkeychar) {
						editBox.Text = new string(keychar, 1);
						editBox.SelectionStart = 1;
						editBox.SelectionLength = 0;
					} else {
						editBox.Text = string.Empty;
						editBox.Select(0, 0);
					}
				}
			}
		} else {
			AlertService.Beep();
		}
	}

	/// <summary>
	/// Dates come from the range end and pivot in ascending order. Without a column range, both
	/// dates are the time bar's insertion point.
	/// </summary>
	protected CalendarEventUI GetFocusedEventUI() {
		DateTime minDate = DateTime.MinValue;
		DateTime maxDate = DateTime.MaxValue;

		if (this.selectedRangeIsValid == true) {
			if (selectedRangeEnd.CompareTo(selectedRangePivot) < 0) {
				minDate = eventStore.GetDateInfo(selectedRangeEnd.Index);
				maxDate = eventStore.GetDateInfo(selectedRangePivot.Index);
			} else {
				maxDate = eventStore.GetDateInfo(selectedRangeEnd.Index);
				minDate = eventStore.GetDateInfo(selectedRangePivot.Index);
			}
		} else {
			minDate = timeBar.GetInsertionPoint().GetDate();
			maxDate = minDate;
		}
		return this.GetOrCreateEventUI(minDate, maxDate, true);
	}

	/// <summary>
	/// The store always creates a new event. With createObjectWithID, the layout is rebuilt and the
	/// wrapper from calendarEventUIs is returned, which is the one drawn and positioned. If the
	/// event is not among the visible ones, a detached wrapper is returned.
	/// </summary>
	protected CalendarEventUI GetOrCreateEventUI(DateTime minDate, DateTime maxDate, bool createObjectWithID) {
		ICalendarEvent newEvent = eventStore.CreateNewEvent(minDate, maxDate);

		if (createObjectWithID) {
			this.RebuildLayout(true);
			CalendarEventUI newEventUI = FindEventUI(newEvent);
			if (newEventUI != null) {
				return newEventUI;
			}
		}
		return new CalendarEventUI(newEvent);
	}

	/// <summary>
	/// Index is a position in dayColumns, not a record index; ArrayList throws when it is out of
	/// range.
	/// </summary>
	protected DayColumn GetDayColumn(int index) {
		return (DayColumn) dayColumns[index];
	}

	/// <summary>
	/// Searches by record index and returns null when that record is not shown.
	/// </summary>
	protected DayColumn FindDayColumn(int index_norm) {
		foreach (DayColumn rec in this.dayColumns) {
			if (rec.GetRecordIndex() == index_norm){
				return rec;
			}
		}
		return null;
	}

	protected void PaintDayColumns(Graphics g) {
		for (int i = 0; i < this.GetVisibleColumnCount(); i++) {
			DayColumn column = this.GetDayColumn(i);
			column.PaintColumn(g, i == 0, i == this.GetVisibleColumnCount() - 1);
			bool drawLeft, drawRight;
			timeBar.GetDragHandleState(i, out drawLeft, out drawRight);
			column.PaintDragHandles(g, drawLeft, drawRight);
		}
	}

	/// <summary>
	/// The event area is twice the character height or the lanes' total height, whichever is
	/// larger, and zero when the control is not interactive. A positive minimum then pads it so
	/// that label plus area reaches that minimum. Example: a character height of 13 gives a label
	/// of 19 and an area of 26; a minimum of 60 pads the area to 41.
	/// </summary>
	protected void UpdateHeaderHeight() {
		int height = this.CalculateMinHeaderHeight();
		if (!this.IsInteractive()) {
			height = 0;
		}
		if (minimumHeaderHeight > 0 && this.IsInteractive()) {
			int totalHeight = this.GetHeaderLabelHeight() + height;
			if (totalHeight < minimumHeaderHeight) {
				height += minimumHeaderHeight - totalHeight;
			}
		}
		dayHeaderHeight = height;
	}

	/// <summary>
	/// The order matters. Lanes come first because UpdateHeaderHeight reads their total height. The
	/// header height then sets the vertical scrollbar's top and the top border below the header.
	/// The time bar fills the space between the borders, and the column headers are placed left to
	/// right using the time bar's column widths. While printing, the scrollbars are ignored and the
	/// full client area is used.
	/// </summary>
	protected void LayoutControls() {
		SuspendLayout();
		if (this.IsInteractive()) {
			eventLayout.LayoutEvents();
		}
		if (!this.IsPainting()) {
			scrollbar_horz.Top = ClientRectangle.Bottom - scrollBarSize.Height + scrollBarOffset;
			scrollbar_vert.Left = ClientRectangle.Right - scrollBarSize.Width + scrollBarOffset;
			scrollbar_horz.Left = timeBar.GetLabelBounds().Width;
			scrollbar_horz.Width = scrollbar_vert.Left - scrollbar_horz.Left;
		}
		this.UpdateHeaderHeight();
		if (!this.IsPainting()) {
			scrollbar_vert.Top = this.GetHeaderTotalHeight();
			scrollbar_vert.Height = scrollbar_horz.Top - scrollbar_vert.Top;
		}

		int borderHeight = this.GetBorderHeight();
		int bottom = this.IsPainting() ? ClientRectangle.Bottom : scrollbar_horz.Top;
		Rectangle topBorder = new Rectangle(0, 0, 0, 0);
		Rectangle bottomBorder = new Rectangle(0, 0, 0, 0);
		topBorder.Y = this.GetHeaderTotalHeight();
		topBorder.Height = borderHeight;
		bottomBorder.Y = bottom - borderHeight;
		bottomBorder.Height = borderHeight;

		timeBar.SetBounds(0, topBorder.Bottom, this.IsPainting() ? ClientRectangle.Right : scrollbar_vert.Left, bottomBorder.Top - topBorder.Bottom);

		// Headers start to the right of the time-bar label area, at y 0.
		Rectangle headerRect = new Rectangle(timeBar.GetLabelBounds().Width, 0, 0, this.GetHeaderLabelHeight());
		int count = this.GetVisibleColumnCount();
		for (int i = 0; i < count; i++) {
			headerRect.Width = timeBar.GetColumnWidth(i);
			this.GetDayColumn(i).SetLayout(headerRect, topBorder, bottomBorder);
			headerRect.X += headerRect.Width;
		}

		if (!this.IsPainting()) {
			this.UpdateScrollBar();
			this.SelectEditBoxIfNeeded(editUI);
		}
		ResumeLayout(false);
	}

	protected int CalculateMinHeaderHeight() {
		int layoutHeight = eventLayout.GetTotalHeight();
		return Math.Max((int)(largestCharSize.Height * 2d), layoutHeight);
	}

	/// <summary>
	/// The value is firstRecordIndex shifted by the offset and clamped to the range. LargeChange
	/// equals the visible column count, so a page step moves one screen. Example: first record 10,
	/// offset 5 and range 0 to 100 give 15.
	/// </summary>
	protected void UpdateScrollBar() {
		if (this.IsScrollBarEnabled() && !this.IsPainting()) {
			scrollbar_horz.Minimum = scrollRange_Minimum;
			scrollbar_horz.Maximum = scrollRange_Maximum;
			int value = firstRecordIndex + scrollRange_Offset;
			value = Math.Min(value, scrollRange_Maximum);
			value = Math.Max(value, scrollRange_Minimum);
			scrollbar_horz.Value = value;
			scrollbar_horz.SmallChange = 1;
			scrollbar_horz.LargeChange = this.GetVisibleColumnCount();
		}
	}

	/// <summary>
	/// Replaces every column with one per record index returned from firstRecordIndex, so records
	/// must hold at least columnCount entries. The same records go to the time bar, and then the
	/// control lays out and rebuilds its events.
	/// </summary>
	protected void RebuildDayColumns(int columnCount) {
		editController.SetCurrentControllerItem(null);
		ArrayList records = eventStore.GetRecordIndexInfo(firstRecordIndex, columnCount, this.AreSkipRecordsEnabled());
		dayColumns.Clear();
		for (int i = 0; i < columnCount; i++) {
			DateTime recordDate = eventStore.GetDateInfo((int)records[i]);
			dayColumns.Add(new DayColumn(this, (int)records[i], recordDate));
		}
		timeBar.SetRecords(columnCount, records, false);
		this.LayoutControls();
		this.RebuildLayout(true);
	}

	/// <summary>
	/// Turns a scroll event into a new first record. Small steps move one non-skipped record and
	/// large steps move one screen of columns. First, Last and thumb values convert scrollbar units
	/// back by subtracting the offset. Other types keep the current record but still redisplay.
	/// Afterwards the edit box is moved to follow its event.
	/// </summary>
	protected void HandleScroll(object o, ScrollEventArgs args) {
		if (this.IsScrollBarEnabled()) {
			int offset_norm = this.firstRecordIndex;
			switch (args.Type) {
				case ScrollEventType.SmallDecrement:
					offset_norm = eventStore.GetPreviousNonSkipRecord(offset_norm, this.skipRecords, 1);
					break;
				case ScrollEventType.SmallIncrement:
					offset_norm = eventStore.GetNextNonSkipRecord(offset_norm, this.skipRecords, 1);
					break;
				case ScrollEventType.LargeDecrement:
					offset_norm = eventStore.GetPreviousNonSkipRecord(offset_norm, this.skipRecords, this.GetVisibleColumnCount());
					break;
				case ScrollEventType.LargeIncrement:
					offset_norm = eventStore.GetNextNonSkipRecord(offset_norm, this.skipRecords, this.GetVisibleColumnCount());
					break;
				case ScrollEventType.First:
					offset_norm = this.scrollRange_Minimum - this.scrollRange_Offset;
					break;
				case ScrollEventType.Last:
					offset_norm = this.scrollRange_Maximum - this.scrollRange_Offset;
					break;
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.ThumbTrack:
					offset_norm = args.NewValue - this.scrollRange_Offset;
					break;
			}

			this.ShowRecord(offset_norm);
			Invalidate(true);
			this.SelectEditBoxIfNeeded(editUI);
		}
	}

	/// <summary>
	/// Originals hidden by a drag are skipped, and drag copies are drawn after the regular bars.
	/// Selected bars from both lists are held back until the end.
	/// </summary>
	protected void PaintCalendarEvents(Graphics g) {
		if (!this.IsInteractive()) {
			return;
		}

		ArrayList eventsToDraw = new ArrayList(); // the selected events need to be drawn last

		foreach (CalendarEventUI eventUI in calendarEventUIs) {
			bool draw = true;
			if (this.IsDragInProgress() &&
				dragHandler.Matches(eventUI) &&
				!dragHandler.DrawOriginalEvent) {
				draw = false;
			}

			if (draw) {
				if (IsCalendarEventSelected(eventUI.Event)) {
					eventsToDraw.Add(eventUI);
				} else {
					eventUI.DrawCalendarEvent(g, this);
				}
			}
		}

		if (this.IsDragInProgress() && dragHandler.DrawDragEvent) {
			foreach (CalendarEventUI eventUI in dragHandler.GetDragEventUIs()) {
				if (IsCalendarEventSelected(eventUI.Event)) {
					eventsToDraw.Add(eventUI);
				} else {
					eventUI.DrawCalendarEvent(g, this);
				}
			}
		}

		// draw selected events last
		foreach (CalendarEventUI eventUI in eventsToDraw) {
			eventUI.DrawCalendarEvent(g, this);
		}
	}

	protected bool IsDragInProgress() {
		return dragHandler != null && dragHandler.DragStarted;
	}

	/// <summary>
	/// Collects each column's record index in column order, for the store's event lookup.
	/// </summary>
	protected ArrayList GetDayColumnDates() {
		ArrayList itemList = new ArrayList();
		foreach (DayColumn rec in dayColumns) {
			itemList.Add(rec.GetRecordIndex());
		}
		return itemList;
	}

	protected void SortEventList() {
		visibleEvents.Sort();
	}

	protected void RebuildEventUIs() {
		calendarEventUIs.Clear();
		if (this.IsInteractive()) {
			CalendarEventUI eventUI;
			foreach (ICalendarEvent evt in visibleEvents) {
				eventUI = CreateEventUI(evt);
				calendarEventUIs.Add(eventUI);
			}
		}
	}

	protected CalendarEventUI CreateEventUI(ICalendarEvent evt) {
		return new CalendarEventUI(evt);
	}

	/// <summary>
	/// Unsubscribing removes the store's reference to this control. The removal works with a new
	/// delegate because delegates compare by target and method.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing) {
			if (eventStore != null) {
				eventStore.EventSelectionChanged -= new EventHandler(HandleSelectionChanged);
				eventStore = null;
			}

			if (window != null) {
				window.Dispose();
			}

			if (dataTip != null) {
				dataTip.Dispose();
				dataTip = null;
			}
			if (editBox != null) {
				editBox.Dispose();
			}
			editBox = null;
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Modifiers are stripped before comparing, so arrows, paging keys and Enter count as input
	/// with any modifiers. Tab counts only without Ctrl or Alt, and F2 only with no modifier. These
	/// keys then reach OnKeyDown instead of moving focus.
	/// </summary>
	protected override bool IsInputKey(Keys keyData) {
		bool shift = (((int)(keyData) & (int)Keys.Shift) != 0);
		bool ctrl = (((int)(keyData) & (int)Keys.Control) != 0);
		bool alt = (((int)(keyData) & (int)Keys.Alt) != 0);
		keyData = (Keys)((int)keyData & ~(int)Keys.Shift);
		keyData = (Keys)((int)keyData & ~(int)Keys.Control);
		keyData = (Keys)((int)keyData & ~(int)Keys.Alt);

		if (keyData == Keys.Down ||
			keyData == Keys.Up ||
			keyData == Keys.Left ||
			keyData == Keys.Right) {
			return true;
		}

		if (keyData == Keys.Tab && !ctrl && !alt) {
			return true;
		}

		if (keyData == Keys.PageDown ||
			keyData == Keys.PageUp ||
			keyData == Keys.Home ||
			keyData == Keys.End) {
			return true;
		}

		if (keyData == Keys.Enter) {
			return true;
		}

		if (keyData == Keys.F2 && !shift && !ctrl && !alt) {
			return true;
		}

		return base.IsInputKey(keyData);
	}

	/// <summary>
	/// Letters, digits, punctuation and whitespace reach OnKeyPress, which starts typed editing.
	/// </summary>
	protected override bool IsInputChar(char c) {
		if (char.IsLetterOrDigit(c) || char.IsPunctuation(c) || char.IsWhiteSpace(c)) {
			return true;
		}
		return base.IsInputChar(c);
	}

	/// <summary>
	/// Returns the first wrapper, in list order, that reports a hit, so where bars overlap the
	/// earlier one wins. Returns NoHit with a null wrapper when nothing is hit.
	/// </summary>
	protected CalendarEventUI.HitTestResult HitTestEventUI(Point pt, out CalendarEventUI outEventUI) {
		CalendarEventUI.HitTestResult hitTestResult = CalendarEventUI.HitTestResult.NoHit;
		outEventUI = null;

		foreach (CalendarEventUI eventUI in calendarEventUIs) {
			hitTestResult = eventUI.HitTest(this, pt);
			if (hitTestResult != CalendarEventUI.HitTestResult.NoHit) {
				outEventUI = eventUI;
				break;
			}
		}
		return hitTestResult;
	}

	/// <summary>
	/// Returns at once when the record is already shown. Otherwise lower ends as the largest
	/// visible index and upper as the smallest. The first record then steps one non-skipped record
	/// at a time, moving the bound with it, until the target is covered; a step that leaves the
	/// bound in place stops the loop. Example: visible 10 to 14 and target 16 move the first record
	/// to 12.
	/// </summary>
	protected void SnapRecordIntoView(int valueToHit_norm) {
		if (IsScrollBarEnabled()) {
			int lower = int.MinValue;
			int upper = int.MaxValue;

			// if not within range adjust offset
			foreach (DayColumn rec in dayColumns) {
				if (rec.GetRecordIndex() == valueToHit_norm) {
					return;
				}
				lower = Math.Max(lower, rec.GetRecordIndex());
				upper = Math.Min(upper, rec.GetRecordIndex());
			}
			int new_top = this.firstRecordIndex;

			if (valueToHit_norm > lower) {
				int prevLower = lower;
				while (valueToHit_norm > lower) {
					new_top = eventStore.GetNextNonSkipRecord(new_top, this.skipRecords, 1);
					lower = eventStore.GetNextNonSkipRecord(lower, this.skipRecords, 1);

					if (lower == prevLower) {
						break;
					}
					prevLower = lower;
				}
			} else {
				int prevUpper = upper;
				while (valueToHit_norm < upper) {
					new_top = eventStore.GetPreviousNonSkipRecord(new_top, this.skipRecords, 1);
					upper = eventStore.GetPreviousNonSkipRecord(upper, this.skipRecords, 1);
					if (upper == prevUpper) {
						break;
					}
					prevUpper = upper;
				}
			}

			if (this.firstRecordIndex != new_top) {
				ShowRecord(new_top);
				Invalidate(true);
			}
		}
	}

	/// <summary>
	/// The box is created once as a borderless multiline child that takes neither Return nor Tab.
	/// Each call loads the event text, puts the caret at the start and places the box over the
	/// event.
	/// </summary>
	protected bool CreateAppointmentTextEditBox(CalendarEventUI eventUI) {
		if (editBox == null) {
			editBox = new TextBox();
			editBox.Parent = this;
			editBox.BorderStyle = BorderStyle.None;
			editBox.Multiline = true;
			editBox.AcceptsReturn = false;
			editBox.AcceptsTab = false;
			editBox.Click += new EventHandler(editBox_Click);
		}

		editBox.Text = eventUI.Event.GetText();
		editBox.SelectionLength = 0;
		editBox.SelectionStart = 0;

		editUI = eventUI;

		if (this.SelectEditBoxIfNeeded(editUI)) {
			editBox.Show();
			editBox.Focus();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Fits the box two pixels inside the event rectangle but never shorter than one text line.
	/// Word wrap is on only when two lines fit. Example: an event height of 28 and a line height of
	/// 20 give a box 24 high without wrap. Returns false without a box or a wrapper.
	/// </summary>
	protected bool SelectEditBoxIfNeeded(CalendarEventUI eventUI) {
		if (editBox == null || eventUI == null) {
			return false;
		}

		int _PREV__preferred_height = editBox.PreferredHeight;

		Rectangle rect = GetCalendarEventRect(eventUI.Event, false);

		rect.Offset(2, 2);
		rect.Size = new Size(rect.Width - 4, rect.Height - 4);
		rect.Height = Math.Max(rect.Height, _PREV__preferred_height);
		if (rect.Height < 2 * _PREV__preferred_height) {
			editBox.WordWrap = false;
		} else {
			editBox.WordWrap = true;
		}

		editBox.Location = rect.Location;
		editBox.Width = rect.Width;
		editBox.Height = rect.Height;

		return true;
	}

	protected void HandleSelectionChanged(object sender, EventArgs e) {
		Invalidate(false);
	}

	/// <summary>
	/// The range end's date when a column range is selected, otherwise the time bar's default date.
	/// </summary>
	protected DateTime GetBaseDateForNewEvents() {
		if (selectedRangeIsValid) {
			return eventStore.GetDateInfo(selectedRangeEnd.Index);
		}

		return timeBar.GetDefaultDate();
	}

	/// <summary>
	/// The positions and sizes here are starting values only; LayoutControls moves and resizes both
	/// scrollbars.
	/// </summary>
	private void InitializeComponent() {
		scrollbar_horz = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
		scrollbar_vert = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
		SuspendLayout();

		scrollbar_horz.Location = new Point(2, 149);
		scrollbar_horz.Name = StringDecoder.DecodeString("7\u0012\t9(566\u0018;(");
		scrollbar_horz.NonAutoSize = new Size(158, 19);
		scrollbar_horz.Size = new Size(158, 19);
		scrollbar_horz.TabIndex = 0;
		scrollbar_horz.Scroll += new ScrollEventHandler(scrollbar_horz_Scroll);

		scrollbar_vert.Location = new Point(142, 0);
		scrollbar_vert.Name = StringDecoder.DecodeString("7\u000C\t9(566\u0018;(");
		scrollbar_vert.NonAutoSize = new Size(19, 150);
		scrollbar_vert.ScrollBarInfo.Enabled = true;
		scrollbar_vert.ScrollBarInfo.Orientation = Orientation.Vertical;
		scrollbar_vert.Size = new Size(19, 150);
		scrollbar_vert.TabIndex = 1;
		scrollbar_vert.Scroll += new ScrollEventHandler(scrollbar_vert_Scroll);

		Controls.AddRange(new XControl[] { scrollbar_vert, scrollbar_horz });
		Name = StringDecoder.DecodeString("\r??1\u000C3?-");
		Size = new Size(160, 168);
		ResumeLayout(false);
	}

	/// <summary>
	/// Form.GetAutoScaleSize gives the font's average character size, which drives the header, lane
	/// and inset measurements.
	/// </summary>
	private void SetSystemDependentStandardSize() {
		SizeF autoScaleSize = Form.GetAutoScaleSize(Font);
		largestCharSize.Height = (int)autoScaleSize.Height;
		largestCharSize.Width = (int)autoScaleSize.Width;
	}

	// Events //////////////////////////////////////////////////////////////////////////////////////

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddEventActivatedHandler(CalendarEventHandler handler) {
		// Synchronized locks on the instance, so concurrent add and remove calls keep every
		// handler. Raising the event takes no lock.
		eventActivated += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveEventActivatedHandler(CalendarEventHandler handler) {
		eventActivated -= handler;
	}

	/// <summary>
	/// Clears the edit item before handlers are notified; with no handlers, nothing else happens.
	/// </summary>
	protected void RaiseEventActivated(CalendarEventArgs args) {
		editController.SetEditItem(null);
		if (eventActivated != null) {
			eventActivated(this, args);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddContextMenuHandler(CalendarEventHandler handler) {
		contextMenuRequested += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveContextMenuHandler(CalendarEventHandler handler) {
		contextMenuRequested -= handler;
	}

	protected void RaiseContextMenu(CalendarEventArgs args) {
		editController.SetEditItem(null);
		if (contextMenuRequested != null) {
			contextMenuRequested(this, args);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddEventEditHandler(CalendarEventHandler handler) {
		eventEdit += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveEventEditHandler(CalendarEventHandler handler) {
		eventEdit -= handler;
	}

	protected void RaiseEventEdit(CalendarEventArgs args) {
		if (eventEdit != null) {
			eventEdit(this, args);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddChangedHandler(EventHandler handler) {
		changed += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveChangedHandler(EventHandler handler) {
		changed -= handler;
	}

	protected void RaiseChanged(EventArgs args) {
		if (changed != null) {
			changed(this, args);
		}
	}

	// Properties //////////////////////////////////////////////////////////////////////////////////

	public bool IsInteractive() {
		return interactive;
	}

	/// <summary>
	/// Changing the mode lays out again, because the header height and the lanes depend on it.
	/// </summary>
	public void SetInteractive(bool value) {
		interactive = value;
		LayoutControls();
		Invalidate(true);
	}

	public int GetHeaderTotalHeight() {
		return this.GetHeaderLabelHeight() + this.GetHeaderOffset();
	}

	public int GetHeaderLabelHeight() {
		return (int)(1.5 * largestCharSize.Height);
	}

	public int GetBorderHeight() {
		return (int)(SystemInformation.BorderSize.Height * 2d);
	}

	public int GetHeaderOffset() {
		return dayHeaderHeight;
	}

	/// <summary>
	/// The time bar owns the column count; dayColumns follows it through RebuildDayColumns.
	/// </summary>
	public int GetVisibleColumnCount() {
		return timeBar.GetColumnCount();
	}

	/// <summary>
	/// Ignored in design mode.
	/// </summary>
	public void SetColumnCount(int value) {
		if (!DesignMode) {
			RebuildDayColumns(value);
		}
	}

	/// <summary>
	/// Returns today when there are no columns, as GetLastDate does too.
	/// </summary>
	public DateTime GetFirstDate() {
		if (dayColumns.Count > 0) {
			DayColumn header = (DayColumn) dayColumns[0];
			return header.GetDate();
		}
		return DateTime.Today;
	}

	public DateTime GetLastDate() {
		if (dayColumns.Count > 0) {
			DayColumn header = (DayColumn) dayColumns[dayColumns.Count - 1];
			return header.GetDate();
		}
		return DateTime.Today;
	}

	protected Color GetEventBackColor() {
		return Color.White;
	}

	protected Color GetHeaderBackColor() {
		if (!IsPainting()) {
			return SystemColors.Control;
		}
		return Color.White;
	}

	protected Color GetTextColor() {
		return Color.Black;
	}

	public bool AreSkipRecordsEnabled() {
		return this.skipRecords;
	}

	/// <summary>
	/// Redisplays from the current first record, so the new skipping setting applies at once.
	/// </summary>
	public void SetSkipRecords(bool value) {
		this.skipRecords = value;
		this.ShowRecord(this.firstRecordIndex);
	}

	public int GetTimeBarColumns() {
		return timeBar.GetColumns();
	}

	public void SetTimeBarWidth(int value) {
		timeBar.SetWidth(value);
	}

	public ICalendarController GetEventStore() {
		return eventStore;
	}

	/// <summary>
	/// Moves the selection subscription from the old store to the new one and rebuilds when a store
	/// is set. Setting null only unsubscribes.
	/// </summary>
	public void SetEventStore(ICalendarController value) {
		if (eventStore != null) {
			eventStore.EventSelectionChanged -= new EventHandler(HandleSelectionChanged);
		}
		eventStore = value;
		if (eventStore != null) {
			eventStore.EventSelectionChanged += new EventHandler(HandleSelectionChanged);
			this.RebuildLayout(true);
		}
	}

	public bool ShowsDayHeaders() {
		return showsDayHeaders;
	}

	public void SetShowsDayHeaders(bool value) {
		showsDayHeaders = value;
		Invalidate();
	}

	public bool AllowsEventSorting() {
		return allowsEventSorting;
	}

	public void SetAllowsEventSorting(bool value) {
		allowsEventSorting = value;
	}

	public bool HasSelectedEvents() {
		return eventStore.HasSelection;
	}

	public bool HasAnySelection() {
		return eventStore.HasSelection;
	}

	public bool IsEventEditing() {
		return selectedRangeIsValid;
	}

	public bool IsScrollBarEnabled() {
		return scrollBarEnabled;
	}

	public void SetScrollBarEnabled(bool value) {
		scrollBarEnabled = value;
		if (value) {
			scrollbar_horz.Enabled = true;
		} else {
			scrollbar_horz.Enabled = false;
		}
	}

	/// <summary>
	/// Record-index bounds matching the scrollbar range; insertion moves clamp into them.
	/// </summary>
	public int GetMinScrollValue() {
		return scrollRange_Minimum - scrollRange_Offset;
	}

	public int GetMaxScrollValue() {
		return scrollRange_Maximum - scrollRange_Offset;
	}

	public int GetScrollMinimum() {
		return scrollRange_Minimum;
	}

	public void SetScrollMinimum(int value) {
		scrollRange_Minimum = value;
	}

	public int GetScrollMaximum() {
		return scrollRange_Maximum;
	}

	public void SetScrollMaximum(int value) {
		scrollRange_Maximum = value;
	}

	public int GetScrollOffset() {
		return scrollRange_Offset;
	}

	public void SetScrollOffset(int value) {
		scrollRange_Offset = value;
	}

	public bool IsTimeBarExpanded() {
		return timeBar.IsExpanded();
	}

	public void SetTimeBarVisible(bool value) {
		timeBar.SetVisible(value);
	}

	public int GetFirstRecordIndex() {
		return this.firstRecordIndex;
	}

	/// <summary>
	/// A quarter of the character height, used as the gap above and between lanes.
	/// </summary>
	protected int GetDayHeaderHeight() {
		return largestCharSize.Height / 4;
	}

	/// <summary>
	/// The character width, used as the inset of bars that begin or end inside the view.
	/// </summary>
	protected int GetDayColumnWidth() {
		return largestCharSize.Width;
	}

	public Color GetTimeBarColor() {
		return timeBar.BackColor;
	}

	public void SetTimeBarColor(Color value) {
		timeBar.BackColor = value;
	}

	public bool IsPainting() {
		return drawForPrinting;
	}

	// Event Handlers //////////////////////////////////////////////////////////////////////////////

	private void scrollbar_horz_Scroll(object o, ScrollEventArgs args) {
		HandleScroll(o, args);
	}

	/// <summary>
	/// The vertical scrollbar scrolls the time bar, not the columns.
	/// </summary>
	private void scrollbar_vert_Scroll(object o, ScrollEventArgs args) {
		timeBar.HandleScroll(o, args);
	}

	private void HandleEventActivated(object sender, CalendarEventArgs e) {
		this.RaiseEventActivated(e);
	}

	/// <summary>
	/// A click in the edit box is reported to the click controller at the cursor position, in this
	/// control's coordinates.
	/// </summary>
	private void editBox_Click(object sender, System.EventArgs e) {
		Point p = PointToClient(Cursor.Position);
		clickController.ReportClick(p, true);
	}

	private void HandleContextMenu(object sender, CalendarEventArgs e) {
		this.RaiseContextMenu(e);
	}

	private void HandleChanged(object sender, EventArgs e) {
		this.RaiseChanged(e);
	}

	private void HandleEventEdit(object sender, CalendarEventArgs e) {
		this.RaiseEventEdit(e);
	}
}
