// Stand-in for Infragistics.Win.UltraWinGrid.UltraGrid (vendor grid library, not in the tree): only the members this tree calls or overrides.
// Over the DataGridView: the active row and cell are the current row and cell; edits, row commits, selection,
// column moves and data errors raise the grid's events through the virtual On... methods a subclass overrides.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The grid: shows the data source's rows and columns and raises its events.</summary>
	public partial class UltraGrid : UltraGridBase, ISelectionManager
	{
		private readonly SelectedCollection selected;
		private readonly RowScrollRegion rowScrollRegion;
		private readonly ColScrollRegion colScrollRegion = new ColScrollRegion();
		private UltraGridRow lastActiveRow;
		private int updateDepth;
		private ISelectableItem pivotItem, dragItem;
		private Point dragStart;
		private bool dragging;

		public UltraGrid()
		{
			selected = new SelectedCollection(this);
			rowScrollRegion = new RowScrollRegion(this);
			SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
		}

		public event EventHandler AfterRowActivate;
		public event EventHandler AfterCellActivate;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event CellEventHandler ClickCellButton;

		/// <summary>Builds the children of elements (row selectors) before they are drawn.</summary>
		public IUIElementCreationFilter CreationFilter { get; set; }

		/// <summary>Picks the selection strategy of clicked items.</summary>
		public ISelectionStrategyFilter SelectionStrategyFilter { get; set; }

		/// <summary>The selected rows, cells and columns.</summary>
		public SelectedCollection Selected { get { return selected; } }

		public RowScrollRegion ActiveRowScrollRegion { get { return rowScrollRegion; } }
		public ColScrollRegion ActiveColScrollRegion { get { return colScrollRegion; } }

		/// <summary>True while the grid prints or builds its print preview (UltraGrid.Print.cs).</summary>
		public bool IsPrinting { get { return printing; } }

		public UltraGridRow ActiveRow
		{
			get { return CurrentCell != null ? RowFromGridRow(BaseRows[CurrentCell.RowIndex]) : null; }
			set
			{
				if (value == null) { CurrentCell = null; return; }
				DataGridViewRow r = value.GridRow;
				if (r == null || !r.Visible || r.Index < 0) return;
				int col = CurrentCell != null ? CurrentCell.ColumnIndex : FirstVisibleColumnIndex();
				if (col >= 0) MakeCurrent(r.Cells[col]);
			}
		}

		public UltraGridCell ActiveCell
		{
			get
			{
				DataGridViewCell c = CurrentCell;
				if (c == null) return null;
				UltraGridRow row = RowFromGridRow(BaseRows[c.RowIndex]);
				UltraGridColumn column = ColumnFromGridColumn(BaseColumns[c.ColumnIndex]);
				return row != null && column != null ? row.Cells[column] : null;
			}
			set
			{
				if (value == null) { CurrentCell = null; return; }
				DataGridViewCell c = value.GridCell;
				placingCell = true;
				if (c != null && c.Visible) MakeCurrent(c);
				placingCell = false;
			}
		}

		private bool placingCell;

		// Mono's grid, moving by itself to a row of its data with no cell current (a record added), takes
		// the first visible column by index; the grid's first cell is in the first column shown.
		protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
		{
			if (CurrentCell == null && columnIndex >= 0 && !throughMouseClick && !placingCell)
				columnIndex = FirstVisibleColumnIndex();
			if (base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick))
				return true;
			// Mono's grid, dropping its current cell as its rows go (read again), keeps it when the cell's edit could not end (a data error)
			// even though the error's handler took the edit back, and that cell then stays current outside the grid: it is dropped then.
			return columnIndex < 0 && rowIndex < 0 && CurrentCell != null && !IsCurrentCellInEditMode
				&& base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
		}

		// Mono's grid, showing no whole row, scrolls down to a row counting from the row above the first shown (row -1
		// at the top: it throws; else a row too far). There the stand-in has the row shown first, as the grid library
		// does, before and after Mono's grid makes it current (that grid takes its first row from its scroll bar on a resize).
		private void MakeCurrent(DataGridViewCell c)
		{
			bool noWholeRow = DisplayedRowCount(false) == 0 && c.RowIndex > 0;
			if (noWholeRow) ShowFirst(c.RowIndex);
			CurrentCell = c;
			if (noWholeRow) ShowFirst(c.RowIndex);
		}

		private void ShowFirst(int rowIndex)
		{
			int top = 0;
			for (int i = 0; i < rowIndex; i++)
				if (BaseRows[i].Visible) top += BaseRows[i].Height;
			VerticalScrollBar.Value = top;
			base.OnResize(EventArgs.Empty);
		}

		/// <summary>Where the active cell is: in edit mode, first or last in its row, first or last row.</summary>
		public UltraGridState CurrentState
		{
			get
			{
				UltraGridState state = 0;
				DataGridViewCell c = CurrentCell;
				if (c == null) return state;
				state |= UltraGridState.Row | UltraGridState.Cell;
				if (IsCurrentCellInEditMode) state |= UltraGridState.InEdit;
				if (FirstVisibleColumnIndex() == c.ColumnIndex) state |= UltraGridState.CellFirst;
				if (LastVisibleColumnIndex() == c.ColumnIndex) state |= UltraGridState.CellLast;
				if (BaseRows.GetFirstRow(DataGridViewElementStates.Visible) == c.RowIndex) state |= UltraGridState.RowFirst;
				if (BaseRows.GetLastRow(DataGridViewElementStates.Visible) == c.RowIndex) state |= UltraGridState.RowLast;
				return state;
			}
		}

		/// <summary>Stops painting until the matching <see cref="EndUpdate"/>.</summary>
		public void BeginUpdate()
		{
			if (updateDepth++ == 0)
				SuspendLayout();
		}

		public void EndUpdate()
		{
			if (updateDepth > 0 && --updateDepth == 0)
			{
				ResumeLayout();
				Invalidate();
			}
		}

		public bool PerformAction(UltraGridAction action)
		{
			return PerformAction(action, false, false);
		}

		/// <summary>Moves the active cell or changes edit mode; false when the action could not be done.</summary>
		public virtual bool PerformAction(UltraGridAction action, bool enterEditIfNeeded, bool exitEditIfNeeded)
		{
			DataGridViewCell c = CurrentCell;
			int firstCol = FirstVisibleColumnIndex();
			int firstRow = BaseRows.GetFirstRow(DataGridViewElementStates.Visible);
			switch (action)
			{
				case UltraGridAction.ExitEditMode:
					return !IsCurrentCellInEditMode || EndEdit();
				case UltraGridAction.EnterEditMode:
				case UltraGridAction.EnterEditModeAndDropdown:
					return c != null && BeginEdit(true);
				case UltraGridAction.ActivateCell:
					if (c == null && firstRow >= 0 && firstCol >= 0) return MoveTo(firstRow, firstCol);
					return c != null;
				case UltraGridAction.FirstRowInBand:
					return firstRow >= 0 && MoveTo(firstRow, c != null ? c.ColumnIndex : firstCol);
				case UltraGridAction.FirstRowFirstCell:
				case UltraGridAction.FirstCellInGrid:
					return firstRow >= 0 && MoveTo(firstRow, firstCol);
				case UltraGridAction.LastCellInGrid:
					return MoveTo(BaseRows.GetLastRow(DataGridViewElementStates.Visible), LastVisibleColumnIndex());
				case UltraGridAction.FirstCellInRow:
					return c != null && MoveTo(c.RowIndex, firstCol);
				case UltraGridAction.LastCellInRow:
					return c != null && MoveTo(c.RowIndex, LastVisibleColumnIndex());
				case UltraGridAction.NextCell:
				case UltraGridAction.PrevCell:
					return c != null && MoveToNeighbourCell(c, action == UltraGridAction.NextCell);
				case UltraGridAction.AboveCell:
				case UltraGridAction.AboveRow:
					return c != null && MoveTo(BaseRows.GetPreviousRow(c.RowIndex, DataGridViewElementStates.Visible), c.ColumnIndex);
				case UltraGridAction.BelowCell:
				case UltraGridAction.BelowRow:
					return c != null && MoveTo(BaseRows.GetNextRow(c.RowIndex, DataGridViewElementStates.Visible), c.ColumnIndex);
			}
			return false;
		}

		#region Events raised through virtual methods

		protected virtual bool OnActiveRowChange(UltraGridRow row, bool oldCellsDeactivated)
		{
			return true;
		}

		protected virtual void OnAfterRowActivate()
		{
			EventHandler handler = AfterRowActivate;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		protected virtual void OnAfterCellActivate()
		{
			EventHandler handler = AfterCellActivate;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		protected virtual void OnAfterSelectChange(AfterSelectChangeEventArgs e)
		{
			AfterSelectChangeEventHandler handler = AfterSelectChange;
			if (handler != null) handler(this, e);
		}

		protected virtual void OnClickCellButton(CellEventArgs e)
		{
			CellEventHandler handler = ClickCellButton;
			if (handler != null) handler(this, e);
		}

		protected virtual void OnCellChange(CellEventArgs e) { }

		protected virtual void OnAfterCellUpdate(CellEventArgs e) { }

		protected virtual void OnBeforeRowUpdate(CancelableRowEventArgs e) { }

		protected virtual void OnAfterRowUpdate(RowEventArgs e) { }

		protected virtual void OnAfterRowCancelUpdate(RowEventArgs e) { }

		protected virtual void OnBeforeCellListDropDown(CancelableCellEventArgs e) { }

		protected virtual void OnFilterRow(FilterRowEventArgs e) { }

		protected virtual void OnAfterRowFilterChanged(AfterRowFilterChangedEventArgs e) { }

		protected virtual void OnBeforeRowFilterDropDown(BeforeRowFilterDropDownEventArgs e) { }

		protected virtual void OnBeforeRowFilterDropDownPopulate(BeforeRowFilterDropDownPopulateEventArgs e) { }

		protected virtual void OnAfterColPosChanged(AfterColPosChangedEventArgs e) { }

		protected virtual void OnCellDataError(CellDataErrorEventArgs e) { }

		/// <summary>Shows the error's text unless a handler cancels.</summary>
		protected virtual void OnError(ErrorEventArgs e)
		{
			if (!e.Cancel)
				MessageBox.Show(this, e.ErrorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		protected virtual void OnInitializePrint(CancelablePrintEventArgs e) { }

		protected virtual void OnInitializePrintPreview(CancelablePrintPreviewEventArgs e) { }

		/// <summary>The selection manager used for drags; a subclass may wrap the grid's own.</summary>
		protected virtual ISelectionManager GetSelectionManager() { return this; }

		#endregion

		#region DataGridView events turned into the grid's events

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			UltraGridRow row = ActiveRow;
			if (row != lastActiveRow)
			{
				lastActiveRow = row;
				if (row != null && OnActiveRowChange(row, true))
					OnAfterRowActivate();
			}
			if (CurrentCell != null)
				OnAfterCellActivate();
		}

		// A key the grid's subclass handled in OnKeyDown is not acted on again by the runtime's grid
		// (Mono's moves Ctrl+End to no cell, finding no last column).
		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			return e.Handled || base.ProcessDataGridViewKey(e);
		}

		// Mono's grid takes Escape in ProcessDialogKey (cancelling a cell edit there), so it never
		// reaches OnKeyDown: it is handed to OnKeyDown first, which ends in the runtime's own handling.
		// A plain Insert in an editing cell, which the editing box would swallow, is handed on the same way,
		// and so is a plain Enter there, which Mono's grid would take itself, and a Ctrl+Enter, which it would drop.
		// An edit Escape undoes gives the keyboard back to the grid (Mono's grid takes away the editing box that had it, focusing nothing).
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool escapeInEdit = keyData == Keys.Escape && IsCurrentCellInEditMode;
			if (keyData == Keys.Escape || (keyData == Keys.Insert || (keyData & ~Keys.Control) == Keys.Enter) && IsCurrentCellInEditMode)
			{
				// An edit whose text its cell can't take can't end: Escape undoes it first (Mono's grid would keep
				// that cell current on a new row Escape takes away).
				if (keyData == Keys.Escape && IsCurrentCellInEditMode && !CanTakeEditedText())
					CancelEdit();
				KeyEventArgs e = new KeyEventArgs(keyData);
				OnKeyDown(e);
				if (escapeInEdit && !IsCurrentCellInEditMode)
					Focus();
				if (e.Handled)
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private bool CanTakeEditedText()
		{
			try
			{
				CurrentCell.ParseFormattedValue(CurrentCell.EditedFormattedValue, CurrentCell.InheritedStyle, null, null);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			OnAfterSelectChange(new AfterSelectChangeEventArgs(SelectedRows.Count > 0 ? typeof(UltraGridRow) : typeof(UltraGridCell)));
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			base.OnCellBeginEdit(e);
			UltraGridCell cell = ActiveCell;
			if (!e.Cancel && cell != null && cell.Column.ValueList != null)
			{
				CancelableCellEventArgs args = new CancelableCellEventArgs(cell);
				OnBeforeCellListDropDown(args);
			}
		}

		// CellChange follows each change made to the text of the cell being edited (Mono's grid marks no cell dirty),
		// not the text the edit opens with.
		private bool openingEdit;

		public override bool BeginEdit(bool selectAll)
		{
			openingEdit = true;
			try { return base.BeginEdit(selectAll); }
			finally { openingEdit = false; }
		}

		protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
		{
			base.OnEditingControlShowing(e);
			e.Control.TextChanged -= OnEditedTextChanged;
			e.Control.TextChanged += OnEditedTextChanged;
		}

		private void OnEditedTextChanged(object sender, EventArgs e)
		{
			UltraGridCell cell = ActiveCell;
			if (!openingEdit && IsCurrentCellInEditMode && cell != null)
				OnCellChange(new CellEventArgs(cell));
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			UltraGridRow row = RowFromGridRow(BaseRows[e.RowIndex]);
			UltraGridColumn column = ColumnFromGridColumn(BaseColumns[e.ColumnIndex]);
			if (row != null && column != null)
			{
				row.DataChanged = true;
				OnAfterCellUpdate(new CellEventArgs(row.Cells[column]));
			}
		}

		protected override void OnRowValidating(DataGridViewCellCancelEventArgs e)
		{
			base.OnRowValidating(e);
			UltraGridRow row = e.RowIndex >= 0 ? RowFromGridRow(BaseRows[e.RowIndex]) : null;
			if (row != null && row.DataChanged)
			{
				CancelableRowEventArgs args = new CancelableRowEventArgs(row);
				OnBeforeRowUpdate(args);
				e.Cancel = args.Cancel;
			}
		}

		protected override void OnRowValidated(DataGridViewCellEventArgs e)
		{
			base.OnRowValidated(e);
			UltraGridRow row = e.RowIndex >= 0 && e.RowIndex < BaseRows.Count ? RowFromGridRow(BaseRows[e.RowIndex]) : null;
			if (row != null && row.DataChanged)
			{
				row.DataChanged = false;
				OnAfterRowUpdate(new RowEventArgs(row));
			}
		}

		protected override void OnCancelRowEdit(QuestionEventArgs e)
		{
			base.OnCancelRowEdit(e);
			UltraGridRow row = ActiveRow;
			if (row != null)
			{
				row.DataChanged = false;
				OnAfterRowCancelUpdate(new RowEventArgs(row));
			}
		}

		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			UltraGridCell cell = ActiveCell;
			if (cell != null && cell.Column.Style == ColumnStyle.EditButton)
				OnClickCellButton(new CellEventArgs(cell));
		}

		// The column events follow the user's sizing and moving (with the mouse), not the layout's own settings.
		protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnWidthChanged(e);
			if (Control.MouseButtons != MouseButtons.None)
				OnAfterColPosChanged(new AfterColPosChangedEventArgs(PosChanged.Sized));
		}

		protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnDisplayIndexChanged(e);
			if (Control.MouseButtons != MouseButtons.None)
				OnAfterColPosChanged(new AfterColPosChangedEventArgs(PosChanged.Moved));
		}

		/// <summary>A value the cell could not take: the handler decides, then the error event shows it.</summary>
		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			CellDataErrorEventArgs args = new CellDataErrorEventArgs((e.Context & DataGridViewDataErrorContexts.LeaveControl) != 0);
			OnCellDataError(args);
			if (args.RestoreOriginalValue)
				CancelEdit();
			e.Cancel = args.StayInEditMode && !args.RestoreOriginalValue;
			if (args.RaiseErrorEvent && e.Exception != null)
				OnError(new ErrorEventArgs(ErrorType.Data, new DataErrorInfo(e.Exception), e.Exception.Message));
		}

		/// <summary>Tests one row against the column filters and raises the filter event.</summary>
		internal override void FilterRow(UltraGridRow row)
		{
			bool filteredOut = !DisplayLayout.Bands[0].ColumnFilters.Matches(row);
			row.SetFilteredOut(filteredOut);
			OnFilterRow(new FilterRowEventArgs(row, filteredOut));
		}

		/// <summary>Tests the rows against the column filters and raises the filter events (AfterRowFilterChanged not for the filters InitializeLayout sets up).</summary>
		internal override void ApplyFilters(UltraGridColumn changedColumn)
		{
			base.ApplyFilters(changedColumn);
			if (changedColumn != null && !InInitializeLayout)
				OnAfterRowFilterChanged(new AfterRowFilterChangedEventArgs(changedColumn));
		}

		/// <summary>Lets the creation filter draw into the row selectors.</summary>
		protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
		{
			base.OnRowPostPaint(e);
			UltraGridRow row = CreationFilter != null && RowHeadersVisible ? RowFromGridRow(BaseRows[e.RowIndex]) : null;
			if (row == null)
				return;
			RowUIElement rowElement = new RowUIElement(DisplayLayout.UIElement, row);
			RowSelectorUIElement selector = new RowSelectorUIElement(rowElement);
			selector.Rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, RowHeadersWidth, e.RowBounds.Height);
			if (CreationFilter.BeforeCreateChildElements(selector))
				foreach (UIElement child in selector.ChildElements)
					child.Draw(e.Graphics);
			CreationFilter.AfterCreateChildElements(selector);
		}

		#endregion

		#region Dragging selected rows through the selection manager

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Mono's grid keeps the focus where it is (on its scroll bar, once that was clicked): keys would miss the cell clicked.
			if (!Focused && !IsCurrentCellInEditMode) Focus();
			base.OnMouseDown(e);
			dragItem = null;
			HitTestInfo hit = HitTest(e.X, e.Y);
			// Mono's grid selects the row whose selector is clicked but leaves the current cell where it was: that row becomes the active row.
			if (hit.Type == DataGridViewHitTestType.RowHeader && BaseRows[hit.RowIndex].Selected)
				SetCurrentCellAddressCore(CurrentCell != null ? CurrentCell.ColumnIndex : FirstVisibleColumnIndex(), hit.RowIndex, false, true, false);
			if (e.Button == MouseButtons.Left && hit.RowIndex >= 0 && BaseRows[hit.RowIndex].Selected)
			{
				dragItem = RowFromGridRow(BaseRows[hit.RowIndex]);
				dragStart = e.Location;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragItem == null || e.Button != MouseButtons.Left)
				return;
			ISelectionManager manager = GetSelectionManager();
			if (!dragging)
			{
				Size drag = SystemInformation.DragSize;
				if (Math.Abs(e.X - dragStart.X) < drag.Width && Math.Abs(e.Y - dragStart.Y) < drag.Height)
					return;
				dragging = manager.OnDragStart(dragItem, PointToScreen(e.Location));
				if (!dragging)
					dragItem = null;
				return;
			}
			MouseMessageInfo info = new MouseMessageInfo(e.X, e.Y);
			manager.OnDragMove(ref info);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (dragging)
			{
				dragging = false;
				GetSelectionManager().OnDragEnd(false);
			}
			dragItem = null;
		}

		#endregion

		#region ISelectionManager: the grid's own selection handling

		public bool ActivateItem(ISelectableItem item)
		{
			UltraGridCell cell = item as UltraGridCell;
			if (cell != null) { ActiveCell = cell; return ActiveCell == cell; }
			UltraGridRow row = item as UltraGridRow;
			if (row != null) { ActiveRow = row; return ActiveRow == row; }
			return false;
		}

		public bool SelectItem(ISelectableItem item, bool keepExistingItems)
		{
			if (!keepExistingItems) ClearSelection();
			return SetSelected(item, true);
		}

		public bool UnselectItem(ISelectableItem item, bool keepExistingItems)
		{
			if (!keepExistingItems) ClearSelection();
			return SetSelected(item, false);
		}

		public bool SelectRange(ISelectableItem item, bool keepExistingItems)
		{
			return SetRange(item, keepExistingItems, true);
		}

		public bool UnselectRange(ISelectableItem item, bool keepExistingItems)
		{
			return SetRange(item, keepExistingItems, false);
		}

		public void SetPivotItem(ISelectableItem pivotItem, bool snaking) { this.pivotItem = pivotItem; }
		public ISelectableItem GetPivotItem(ISelectableItem clickedItem) { return pivotItem; }
		public bool IsMaxSelectedItemsExceeded(ISelectableItem newItem) { return !MultiSelect && SelectedRows.Count > 0; }
		public void ClearInitialSelection() { ClearSelection(); }
		public void SetInitialSelection(ISelectableItem item) { SelectItem(item, false); }
		public void TranslateItem(ref ISelectableItem item) { }
		public bool OnDragStart(ISelectableItem clickedItem, Point screenPos) { return false; }
		public void OnDragMove(ref MouseMessageInfo mouseInfo) { }
		public void OnDragEnd(bool cancelled) { }
		public void OnMouseUp(ref MouseMessageInfo mouseInfo) { }

		public ISelectionStrategy GetSelectionStrategy(ISelectableItem newItem)
		{
			ISelectionStrategy strategy = SelectionStrategyFilter != null ? SelectionStrategyFilter.GetSelectionStrategy(newItem) : null;
			return strategy ?? new SelectionStrategyExtendedAutoDrag(this);
		}

		public bool IsItemSelectableWithCurrentSelection(ISelectableItem item)
		{
			if (item is UltraGridRow) return SelectedCells.Count == 0 || SelectedRows.Count > 0;
			return SelectedRows.Count == 0;
		}

		public Control GetControl() { return this; }

		public ISelectableItem ItemNearestPoint(Point p, ISelectableItem startItem)
		{
			HitTestInfo hit = HitTest(p.X, p.Y);
			return hit.RowIndex >= 0 ? RowFromGridRow(BaseRows[hit.RowIndex]) : startItem;
		}

		public void DoDragScrollVertical(int delta)
		{
			int first = FirstDisplayedScrollingRowIndex;
			int target = Math.Max(0, Math.Min(BaseRows.Count - 1, first + delta));
			if (target >= 0 && BaseRows[target].Visible) FirstDisplayedScrollingRowIndex = target;
		}

		public void DoDragScrollHorizontal(int delta)
		{
			HorizontalScrollingOffset = Math.Max(0, HorizontalScrollingOffset + delta);
		}

		public bool DoesDragNeedScrollVertical(Point screenPos, ref int delta)
		{
			Point p = PointToClient(screenPos);
			delta = p.Y < ColumnHeadersHeight ? -1 : (p.Y > ClientSize.Height ? 1 : 0);
			return delta != 0;
		}

		public bool DoesDragNeedScrollHorizontal(Point screenPos, ref int delta)
		{
			Point p = PointToClient(screenPos);
			delta = p.X < RowHeadersWidth ? -10 : (p.X > ClientSize.Width ? 10 : 0);
			return delta != 0;
		}

		public void EnterSnakingMode(ISelectableItem item) { }

		private bool SetSelected(ISelectableItem item, bool value)
		{
			UltraGridRow row = item as UltraGridRow;
			if (row != null) { row.Selected = value; return true; }
			UltraGridCell cell = item as UltraGridCell;
			if (cell != null) { cell.Selected = value; return true; }
			return false;
		}

		private bool SetRange(ISelectableItem item, bool keepExistingItems, bool value)
		{
			UltraGridRow from = pivotItem as UltraGridRow, to = item as UltraGridRow;
			if (from == null || to == null || from.Index < 0 || to.Index < 0)
				return SetSelected(item, value);
			if (!keepExistingItems) ClearSelection();
			int a = Math.Min(from.Index, to.Index), b = Math.Max(from.Index, to.Index);
			for (int i = a; i <= b; i++)
				Rows[i].Selected = value;
			return true;
		}

		#endregion

		private bool MoveTo(int rowIndex, int columnIndex)
		{
			if (rowIndex < 0 || columnIndex < 0)
				return false;
			if (IsCurrentCellInEditMode && !EndEdit())
				return false;
			MakeCurrent(BaseRows[rowIndex].Cells[columnIndex]);
			return true;
		}

		private bool MoveToNeighbourCell(DataGridViewCell c, bool forward)
		{
			DataGridViewColumn next = NeighbourColumn(BaseColumns[c.ColumnIndex], forward);
			if (next != null)
				return MoveTo(c.RowIndex, next.Index);
			int row = forward ? BaseRows.GetNextRow(c.RowIndex, DataGridViewElementStates.Visible) : BaseRows.GetPreviousRow(c.RowIndex, DataGridViewElementStates.Visible);
			return MoveTo(row, forward ? FirstVisibleColumnIndex() : LastVisibleColumnIndex());
		}
	}

	/// <summary>The vertical scrolling of the grid.</summary>
	public class RowScrollRegion
	{
		private readonly UltraGrid grid;

		internal RowScrollRegion(UltraGrid grid) { this.grid = grid; }

		/// <summary>The first row shown.</summary>
		public UltraGridRow FirstRow
		{
			get
			{
				int i = grid.FirstDisplayedScrollingRowIndex;
				return i >= 0 ? grid.RowFromGridRow(grid.BaseRows[i]) : null;
			}
			set
			{
				if (value != null && value.GridRow != null && value.GridRow.Visible && value.GridRow.Index >= 0)
					grid.FirstDisplayedScrollingRowIndex = value.GridRow.Index;
			}
		}

		/// <summary>Scrolls until a row shows.</summary>
		public void ScrollRowIntoView(UltraGridRow row)
		{
			if (row == null || row.GridRow == null || !row.GridRow.Visible || row.GridRow.Index < 0)
				return;
			int index = row.GridRow.Index;
			int first = grid.FirstDisplayedScrollingRowIndex;
			int shown = grid.DisplayedRowCount(false);
			if (index < first || index >= first + shown)
				grid.FirstDisplayedScrollingRowIndex = index;
		}
	}

	/// <summary>The horizontal scrolling of the grid.</summary>
	public class ColScrollRegion
	{
		internal ColScrollRegion() { }
	}

	/// <summary>The selected rows, cells and columns of the grid.</summary>
	public class SelectedCollection
	{
		private readonly UltraGrid grid;

		internal SelectedCollection(UltraGrid grid) { this.grid = grid; }

		public SelectedRowsCollection Rows { get { return new SelectedRowsCollection(grid); } }
		public SelectedCellsCollection Cells { get { return new SelectedCellsCollection(grid); } }
		public SelectedColsCollection Columns { get { return new SelectedColsCollection(grid); } }
	}

	/// <summary>The selected rows, in grid order.</summary>
	public class SelectedRowsCollection : IEnumerable
	{
		private readonly UltraGrid grid;
		private readonly ArrayList rows = new ArrayList();

		internal SelectedRowsCollection(UltraGrid grid)
		{
			this.grid = grid;
			foreach (UltraGridRow row in grid.Rows)
				if (row.Selected)
					rows.Add(row);
		}

		public int Count { get { return rows.Count; } }
		public UltraGridRow this[int index] { get { return (UltraGridRow)rows[index]; } }
		public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }

		public void Clear()
		{
			foreach (DataGridViewRow r in grid.SelectedRows)
				r.Selected = false;
			rows.Clear();
		}
	}

	/// <summary>The selected cells of rows that are not selected whole.</summary>
	public class SelectedCellsCollection : IEnumerable, ICollection
	{
		private readonly UltraGrid grid;
		private readonly ArrayList cells = new ArrayList();

		internal SelectedCellsCollection(UltraGrid grid)
		{
			this.grid = grid;
			foreach (DataGridViewCell c in grid.SelectedCells)
			{
				if (grid.BaseRows[c.RowIndex].Selected)
					continue;
				UltraGridRow row = grid.RowFromGridRow(grid.BaseRows[c.RowIndex]);
				UltraGridColumn column = grid.ColumnFromGridColumn(grid.BaseColumns[c.ColumnIndex]);
				if (row != null && column != null)
					cells.Add(row.Cells[column]);
			}
		}

		public int Count { get { return cells.Count; } }
		public UltraGridCell this[int index] { get { return (UltraGridCell)cells[index]; } }
		public IEnumerator GetEnumerator() { return cells.GetEnumerator(); }

		public void Clear()
		{
			foreach (UltraGridCell cell in cells)
				cell.Selected = false;
			cells.Clear();
		}

		/// <summary>Puts the cells in row, then column order.</summary>
		public void Sort()
		{
			cells.Sort(new CellOrder());
		}

		public void CopyTo(Array array, int index) { cells.CopyTo(array, index); }
		public bool IsSynchronized { get { return false; } }
		public object SyncRoot { get { return cells; } }

		private class CellOrder : IComparer
		{
			public int Compare(object x, object y)
			{
				UltraGridCell a = (UltraGridCell)x, b = (UltraGridCell)y;
				int r = a.Row.Index.CompareTo(b.Row.Index);
				return r != 0 ? r : a.Column.Header.VisiblePosition.CompareTo(b.Column.Header.VisiblePosition);
			}
		}
	}

	/// <summary>The selected columns.</summary>
	public class SelectedColsCollection
	{
		private readonly UltraGrid grid;

		internal SelectedColsCollection(UltraGrid grid) { this.grid = grid; }

		public void Clear()
		{
			foreach (DataGridViewColumn c in grid.SelectedColumns)
				c.Selected = false;
		}
	}
}
