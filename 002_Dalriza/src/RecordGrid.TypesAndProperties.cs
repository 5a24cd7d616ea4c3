/*
 * Nested helper types and accessor methods for RecordGrid, an UltraGrid subclass. A creation
 * filter writes each row's record index into its row selector and widens the selector column to
 * fit. A selection strategy filter hands one shared extended auto-drag strategy to data rows. A
 * selection manager proxy forwards calls to the grid itself, except drag start, move, end and
 * vertical drag scroll, which it routes to a RecordDragController while a record drag runs. Event
 * argument classes and delegates carry rows, drop placements, records and error choices to
 * handlers, and the get/set methods derive edit, drag and move permissions from the active cell,
 * active row and selection.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Dalriza.Record;

public partial class RecordGrid : UltraGrid
{
	/// <summary>
	/// Creation filter that fills row selectors with the record's index while record numbering is
	/// on; it reads and updates grid state through the parent grid passed to its constructor.
	/// </summary>
	protected class RowSelectorNumberingFilter : IUIElementCreationFilter
	{				
		private RecordGrid grid = null;

		public RowSelectorNumberingFilter(RecordGrid parentGrid)
		{
			grid = parentGrid;
		}
		
		public void AfterCreateChildElements(UIElement element)
		{
			// no-op
		}

		public bool BeforeCreateChildElements(UIElement element)
		{
			// Only row selectors are handled, and only while record numbers are shown; returning false
			// for everything else lets the grid build those elements itself.
			if (grid.GetShowRecordNumbers() && element is RowSelectorUIElement)
			{
				UltraGridRow row;
				RowSelectorUIElement selector;
				// The index stays 0 when the row has no record, and then no text is written below.
				int index = 0;
				TextUIElement textElement;

				selector = (RowSelectorUIElement)element;
				row = (UltraGridRow)selector.GetContext(typeof(UltraGridRow));

				GridRecord record = grid.GetRecord(row);
				if (record != null)
				{
					index = record.Index;
				}

				// Keeps the largest index drawn so far, and the value only grows here; drawing
				// records 3, 7 and then 5 leaves it at 7.
				grid.SetMaxRowIndex(Math.Max(index, grid.GetMaxRowIndex()));

				if (index > 0)
				{
					// The first pass creates the text element, and later passes reuse child 0 and
					// only change its text, so repainting a selector does not keep adding
					// elements.
					if (element.ChildElements.Count == 0)
					{
						textElement = new TextUIElement(element, index.ToString());
						element.ChildElements.Add(textElement);

					}
					else
					{
						textElement = (TextUIElement)element.ChildElements[0];
						textElement.Text = index.ToString();
					}
					// Rect is assigned on every pass so the text follows the selector's current
					// bounds.
					textElement.Rect = element.RectInsideBorders;
				}

				// recalc the width of the row selector
				int width = grid.GetRowHeightForCount();
				// Because of Math.Max, the selector width can only grow here and never shrinks as
				// rows scroll away.
				grid.DisplayLayout.Override.RowSelectorWidth = Math.Max(grid.DisplayLayout.Override.RowSelectorWidth, width);
				
				// True is returned for every row selector in this branch, including index 0, where
				// nothing was drawn.
				return true;
			}
			return false;
		}
	}
	/// <summary>
	/// Supplies a custom selection strategy for ordinary data rows, using the parent grid to tell
	/// group-by rows apart.
	/// </summary>
	protected class SelectionStrategyFilter : ISelectionStrategyFilter
	{
		private ISelectionStrategy strategy;

		private RecordGrid grid;

		public SelectionStrategyFilter(RecordGrid parentGrid)
		{
			grid = parentGrid;
		}

		
		public ISelectionStrategy GetSelectionStrategy(ISelectableItem clickedItem)
		{
			UltraGridRow clickedRow = clickedItem as UltraGridRow;
			if ((clickedRow != null) && (grid.IsGroupByRow(clickedRow) == false) && (clickedRow.IsFilterRow == false))
			{
				// The strategy is built once, from grid.SelectionManager() at the first data-row
				// click, and then reused for every later click.
				if (strategy == null)
				{
					strategy = new SelectionStrategyExtendedAutoDrag(grid.SelectionManager());
				}
				return strategy;
			}
			// Non-row items, group-by rows and the filter row get null.
			return null;
		}
	}
	/// <summary>
	/// Selection manager proxy in which innerManager is the grid itself viewed as an
	/// ISelectionManager, so most calls run the grid's own selection logic; only the drag members
	/// below add behaviour, keyed on the dragging flag.
	/// </summary>
	internal class RecordSelector : Infragistics.Win.ISelectionManager
	{
		ISelectionManager innerManager = null;
		private RecordGrid gridOwner = null; 
		/// <summary>
		/// True from a successful record drag start until OnDragEnd; while it is set, drag move and
		/// drag end calls skip the inner manager.
		/// </summary>
		private bool dragging = false;

		public RecordSelector(RecordGrid parentGrid)
		{
			innerManager = parentGrid;
			gridOwner = parentGrid;
		}

		
		#region Proxy Methods

		public bool ActivateItem(ISelectableItem item)
		{
			return innerManager.ActivateItem(item);
		}

		public bool SelectItem(ISelectableItem item, bool keepExistingItems)
		{
			return innerManager.SelectItem(item, keepExistingItems);
		}

		public bool UnselectItem(ISelectableItem item, bool keepExistingItems)
		{
			return innerManager.UnselectItem(item, keepExistingItems);
		}

		public bool SelectRange(ISelectableItem item, bool keepExistingItems)
		{
			return innerManager.SelectRange(item, keepExistingItems);
		}

		public bool UnselectRange(ISelectableItem item, bool keepExistingItems)
		{
			return innerManager.UnselectRange(item, keepExistingItems);
		}

		public void SetPivotItem(ISelectableItem pivotItem, bool snaking)
		{
			innerManager.SetPivotItem(pivotItem, snaking);
		}

		public ISelectableItem GetPivotItem(ISelectableItem clickedItem)
		{
			return innerManager.GetPivotItem(clickedItem);
		}

		public bool IsMaxSelectedItemsExceeded(ISelectableItem newItem)
		{
			return innerManager.IsMaxSelectedItemsExceeded(newItem);
		}

		public void ClearInitialSelection()
		{
			innerManager.ClearInitialSelection();
		}

		public void SetInitialSelection(ISelectableItem item)
		{
			innerManager.SetInitialSelection(item);
		}

		public void TranslateItem(ref ISelectableItem item)
		{
			innerManager.TranslateItem(ref item);
		}

		/// <summary>
		/// A record drag starts only for a row in record selection mode, and only when the
		/// controller accepts the current selection. In that case RowSelected is raised, the cursor
		/// is updated and true is returned without calling the inner manager.
		/// </summary>
		public bool OnDragStart(ISelectableItem clickedItem, Point screenPos)
		{
			if (clickedItem is UltraGridRow && gridOwner.GetRecordSelectionMode())
			{
				RecordDragController drag = gridOwner.GetDragController();
				if (drag.BeginDrag(gridOwner.Selected))
				{
					gridOwner.RaiseRowSelected(EventArgs.Empty);
					drag.UpdateCursor();
					dragging = true;
					return true;
				}
				else
				{
					// When the drag is refused, the controller is dropped, since SetDragController
					// disposes it, and the click falls through to the grid's normal drag handling.
					dragging = false;
					gridOwner.SetDragController(null);
				}
			}
			return innerManager.OnDragStart(clickedItem, screenPos);
		}

		public void OnDragMove(ref MouseMessageInfo mouseInfo)
		{
			if (dragging == true)
			{
				if (gridOwner.HasDragController() == true)
				{
					gridOwner.GetDragController().DragTo(new Point(mouseInfo.X, mouseInfo.Y));
				}
				// Returns even when no controller exists, so the inner manager sees no moves
				// during a record drag.
				return;
			}
			innerManager.OnDragMove(ref mouseInfo);
		}

		public void OnDragEnd(bool cancelled)
		{
			if (dragging == true)
			{
				if (gridOwner.HasDragController() == true)
				{
					// EndDrag must run before the controller is cleared, because
					// SetDragController(null) disposes it; CellActivated is raised afterwards.
					gridOwner.GetDragController().EndDrag(cancelled);
					gridOwner.SetDragController(null);
					gridOwner.RaiseCellActivated(EventArgs.Empty);
				}

				// The flag and cursor are reset even when the controller was already gone.
				dragging = false;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				return;
			}
			innerManager.OnDragEnd(cancelled);
		}

		public void OnMouseUp(ref MouseMessageInfo mouseInfo)
		{
			innerManager.OnMouseUp(ref mouseInfo);
		}

		public ISelectionStrategy GetSelectionStrategy(ISelectableItem newItem)
		{
			return innerManager.GetSelectionStrategy(newItem);
		}

		public bool IsItemSelectableWithCurrentSelection(ISelectableItem item)
		{
			bool isSelectable = innerManager.IsItemSelectableWithCurrentSelection(item);
			return isSelectable;

		}

		public System.Windows.Forms.Control GetControl()
		{
			return innerManager.GetControl();
		}

		public ISelectableItem ItemNearestPoint(Point p, ISelectableItem startItem)
		{
			return innerManager.ItemNearestPoint(p, startItem);
		}

		public void DoDragScrollVertical(int delta)
		{
			if (dragging == true && gridOwner.HasDragController() == true)
			{
				// Drop feedback is refreshed before scrolling, and the scroll itself is still done
				// by the inner manager.
				gridOwner.GetDragController().RefreshDropFeedback();				
			}
			innerManager.DoDragScrollVertical(delta);
		}

		public void DoDragScrollHorizontal(int delta)
		{
			innerManager.DoDragScrollHorizontal(delta);
		}

		public bool DoesDragNeedScrollVertical(Point screenPos, ref int delta)
		{
			return innerManager.DoesDragNeedScrollVertical(screenPos, ref delta);
		}
		
		public bool DoesDragNeedScrollHorizontal(Point screenPos, ref int delta)
		{
			return innerManager.DoesDragNeedScrollHorizontal(screenPos, ref delta);
		}
		
		public void EnterSnakingMode(ISelectableItem item)
		{
			innerManager.EnterSnakingMode(item);
		}
		
		#endregion Proxy Methods
	}
	/// <summary>
	/// Carries the row being opened and how opening was requested; handlers may change the action
	/// through SetAction.
	/// </summary>
	public class RowOpenEventArgs : EventArgs
	{
		public enum RowOpenAction
		{
			DoubleClick,
			Keyboard,
			Command
		};
		
		private RowOpenAction action;

		UltraGridRow row = null;
		

		public RowOpenEventArgs(UltraGridRow row, RowOpenAction action)
		{
			this.row = row;
			this.action = action;
		}
		
		public UltraGridRow GetRow()
		{
			return row;
		}

		public RowOpenAction GetAction()
		{
			return action;
		}

		public void SetAction(RowOpenAction value)
		{
			action = value;
		}
	}
	/// <summary>
	/// Carries a drop's target row, placement and copy flag, plus a list of dragged rows filled
	/// through AddRow or AddRows; the two-argument constructor leaves isCopy false.
	/// </summary>
	public class RecordChangedEventArgs : EventArgs
	{
		private UltraGridRow row;
		private RecordDropPlacement placement;
		private ArrayList draggedRows = new ArrayList();
		
		private bool isCopy = false;
										 
		public RecordChangedEventArgs(UltraGridRow targetrow, RecordDropPlacement placement)
		{
			row = targetrow;
			this.placement = placement;
		}

		public RecordChangedEventArgs(UltraGridRow targetrow, RecordDropPlacement placement, bool isCopy)
		{
			row = targetrow;
			this.placement = placement;

			this.isCopy = isCopy;
		}

		public void AddRow(UltraGridRow row)
		{
			draggedRows.Add(row);
		}

		/// <summary>
		/// A null array adds nothing. The foreach casts each element to UltraGridRow, so any
		/// element of another type throws InvalidCastException.
		/// </summary>
		public void AddRows(object[] rows)
		{
			if(rows != null)
			{
				foreach(UltraGridRow row in rows)
				{
					AddRow(row);
				}
			}
		}
		
		public UltraGridRow GetRow()
		{
			return row;
		}

		public RecordDropPlacement GetPlacement()
		{
			return placement;
		}

		public void SetPlacement(RecordDropPlacement value)
		{
			placement = value;
		}

		/// <summary>
		/// Returns the list field itself, so rows added by one caller are seen by every later
		/// reader.
		/// </summary>
		public ArrayList GetDraggedRows()
		{
			return draggedRows;
		}

		public bool GetIsCopy()
		{
			return isCopy;
		}

		public void SetIsCopy(bool value)
		{
			isCopy = value;
		}

		/// <summary>
		/// True for the Child and After placements only; any other placement gives false.
		/// </summary>
		public bool IsFirstOrAfter()
		{
			return (placement == RecordDropPlacement.Child || placement == RecordDropPlacement.After);
		} 
	}
	/// <summary>
	/// Adds a canDrop flag that starts true. Its GetDraggedRows and SetIsCopy hide the base members
	/// with new. Through a DataChangedEventArgs reference they read and write canDrop, while
	/// through a RecordChangedEventArgs reference the base list and copy flag are used.
	/// </summary>
	public class DataChangedEventArgs : RecordChangedEventArgs
	{
		private bool canDrop = true;
		public DataChangedEventArgs(UltraGridRow targetrow, RecordDropPlacement placement) : base(targetrow, placement)
		{			
		}

		public DataChangedEventArgs(UltraGridRow targetrow, RecordDropPlacement placement, bool isCopy) : base(targetrow, placement, isCopy)
		{			
		}

		public new bool GetDraggedRows()
		{
			return canDrop;
		}

		public new void SetIsCopy(bool value)
		{
			canDrop = value;
		}
	}
	#region custom events
	public delegate void RecordChangedHandler(object sender, RecordChangedEventArgs e);

	public delegate void DataChangedHandler(object sender, DataChangedEventArgs e);

	public delegate void RecordValidatingHandler(object sender, RowOpenEventArgs e);
	
	/// <summary>
	/// Carries one text value fixed at construction, with no setter.
	/// </summary>
	public class CellSizingEventArgs
	{
		private string text = string.Empty;
		
		public CellSizingEventArgs(string text)
		{
			this.text = text;
		}
		
		public string GetText()
		{
			return text;
		}
	}

	public delegate void RecordValidatedHandler(object sender, CellSizingEventArgs e);
	
	/// <summary>
	/// Bundles a grid row, its record and a drop target, all fixed at construction.
	/// </summary>
	public class ActiveRowEventArgs : EventArgs
	{
		private UltraGridRow row;
		
		private GridRecord record;
		
		private DropTarget target;
		
		public ActiveRowEventArgs(UltraGridRow ultraRow, GridRecord record, DropTarget target)
		{
			this.record = record;
			this.target = target;
			row = ultraRow;
		}
		
		public GridRecord GetRecord()
		{
			return record;
		}
		
		public DropTarget GetTarget()
		{
			return target;
		}
		
		public UltraGridRow GetRow()
		{
			return row;
		}
	}
	
	public delegate void ActiveRowChangedHandler(object sender, ActiveRowEventArgs e);

	/// <summary>
	/// Lets handlers choose how an exception is dealt with. By default processing continues, the
	/// message is not suppressed and the error is not marked as logged.
	/// </summary>
	public class ErrorResolution : EventArgs
	{		
		private bool continueProcessing = true;
		private bool suppressMessage = false;

		private bool logged = false;
		
		private Exception exception;

		public ErrorResolution(Exception e)
		{
			exception = e;
		}

		public bool GetContinueProcessing()
		{				
			return continueProcessing;
		}

		public void SetContinueProcessing(bool value)
		{
			continueProcessing = value;
		}

		public bool GetSuppressMessage()
		{				
			return suppressMessage;
		}

		public void SetSuppressMessage(bool value)
		{
			suppressMessage = value;
		}

		public bool GetLogged()
		{				
			return logged;
		}

		public void SetLogged(bool value)
		{
			logged = value;
		}

		public Exception GetException()
		{
			return exception;
		}
	}
		
	public delegate void RecordDeletingHandler(object sender, ErrorResolution e);

	public delegate void RecordGridInsertEventHandler(object sender, RecordGridInsertEventArgs e);

	#endregion custom events

	#region Properties
	public int GetTreeLevel()
	{
		return treeLevel;
	}

	public void SetTreeLevel(int value)
	{
		treeLevel = value;
	}

	public int GetDepthLimit()
	{
		return depthLimit;
	}

	public void SetDepthLimit(int value)
	{
		// Clamps the limit to the range 1 to 5; for example 0 becomes 1, 9 becomes 5 and 3 stays
		// 3.
		depthLimit = Math.Max(1, Math.Min(5, value));
	}

	public bool GetSelectingEnabled()
	{
		return selectingEnabled;
	}

	public void SetSelectingEnabled(bool value)
	{
		selectingEnabled = value;
	}

	/// <summary>
	/// Outside edit mode the text counts as selectable. In edit mode it depends on the editor,
	/// taken from the column or, failing that, from an EditorControl that provides one.
	/// </summary>
	public bool CanSelectActiveCellText()
	{
		if (!HasActiveCell())
		{
			return false;
		}
		if (!ActiveCell.IsInEditMode)
		{
			return true;
		}
		EmbeddableEditorBase editor = ActiveCell.Column.Editor;
		if (editor == null && ActiveCell.Column.EditorControl is IProvidesEmbeddableEditor)
		{
			editor = ((IProvidesEmbeddableEditor)ActiveCell.Column.EditorControl).Editor;
		}
		return editor != null && editor.SupportsSelectableText;
	}

	public bool HasSelectionOrActiveRow()
	{
		if (Selected.Cells.Count > 0 || Selected.Rows.Count > 0)
		{
			return true;
		}
		return ActiveRow != null && !ActiveRow.Hidden;
	}

	/// <summary>
	/// In edit mode, the editor's selected text is returned when it supports selection, otherwise
	/// its value as text (empty for null). With no editor, or outside edit mode, the cell's
	/// displayed Text is used.
	/// </summary>
	public string GetActiveCellText()
	{
		if (!HasActiveCell())
		{
			return string.Empty;
		}
		if (ActiveCell.IsInEditMode)
		{
			EmbeddableEditorBase editor = ActiveCell.Column.Editor;
			if (editor == null && ActiveCell.Column.EditorControl is IProvidesEmbeddableEditor)
			{
				editor = ((IProvidesEmbeddableEditor)ActiveCell.Column.EditorControl).Editor;
			}
			if (editor != null)
			{
				if (editor.SupportsSelectableText)
				{
					return editor.SelectedText;
				}
				object editorValue = editor.Value;
				return editorValue != null ? editorValue.ToString() : string.Empty;
			}
		}
		return ActiveCell.Text;
	}

	/// <summary>
	/// In edit mode only the editor's selected text is replaced, and nothing happens if the editor
	/// cannot select text; outside edit mode the cell value itself is set.
	/// </summary>
	public void SetActiveCellText(string text)
	{
		if (!HasActiveCell())
		{
			return;
		}
		if (ActiveCell.IsInEditMode)
		{
			EmbeddableEditorBase editor = ActiveCell.Column.Editor;
			if (editor == null && ActiveCell.Column.EditorControl is IProvidesEmbeddableEditor)
			{
				editor = ((IProvidesEmbeddableEditor)ActiveCell.Column.EditorControl).Editor;
			}
			if (editor != null && editor.SupportsSelectableText)
			{
				editor.SelectedText = text;
			}
		}
		else
		{
			try
			{
				if (ActiveCell.Value is GridRecord.ExpansionValue)
				{
					// An expansion value keeps its other contents; only Name changes, and the
					// value is assigned back to the cell.
					GridRecord.ExpansionValue expansion = (GridRecord.ExpansionValue)ActiveCell.Value;
					expansion.Name = text;
					ActiveCell.Value = expansion;
				}
				else
				{
					ActiveCell.Value = text;
				}
			}
			catch
			{
				// a value the cell rejects is ignored
			}
		}
	}

	public bool CanDragSelectedRecords()
	{
		return GetRecordSelectionMode() && HasSelectedRecordsForDrag();
	}

	public bool GetRecordDragEnabled()
	{
		return recordDragEnabled;
	}

	public void SetRecordDragEnabled(bool value)
	{
		recordDragEnabled = value;
	}

	public bool CanMoveActiveRecordUp()
	{
		if (GetRecordDragEnabled() && SupportsParentChildRecords() && ActiveRow != null && !ActiveRow.Hidden)
		{
			GridRecord record = GetRecord(ActiveRow);
			if (record != null)
			{
				// This is the row's index within its collection, so the first row (index 0) cannot
				// move up.
				return ActiveRow.Index > 0;
			}
		}
		return false;
	}

	public bool CanOutdentActiveRecord()
	{
		if (GetRecordDragEnabled() && SupportsParentChildRecords() && ActiveRow != null && !ActiveRow.Hidden)
		{
			GridRecord record = GetRecord(ActiveRow);
			if (record != null)
			{
				return record.CanOutdent;
			}
		}
		return false;
	}

	public bool CanIndentActiveRecord()
	{
		if (GetRecordDragEnabled() && IsRecordMode() && ActiveRow != null && !ActiveRow.Hidden)
		{
			GridRecord record = GetRecord(ActiveRow);
			if (record != null)
			{
				// True only when a previous sibling with the same ParentId is found.
				return FindPreviousSibling(record, ActiveRow, record.ParentId) != null;
			}
		}
		return false;
	}

	public bool CanMoveActiveRecordAfterParent()
	{
		if (GetRecordDragEnabled() && IsRecordMode() && ActiveRow != null && !ActiveRow.Hidden)
		{
			GridRecord record = GetRecord(ActiveRow);
			if (record != null)
			{
				// True only when a following sibling with the same ParentId is found.
				return FindNextSibling(record, ActiveRow, record.ParentId) != null;
			}
		}
		return false;
	}

	/// <summary>
	/// Only one source is checked, in this order: selected rows, else selected cells, else the
	/// active row. If rows are selected but every one is group-by, filter, hidden or without a
	/// record, false is returned without looking at cells.
	/// </summary>
	public bool HasSelectedRecordsForDrag()
	{
		if (Selected.Rows.Count > 0)
		{
			foreach (UltraGridRow row in Selected.Rows)
			{
				if (!IsGroupByRow(row) && !row.IsFilterRow && !row.Hidden && GetRecord(row) != null)
				{
					return true;
				}
			}
		}
		else if (Selected.Cells.Count > 0)
		{
			foreach (UltraGridCell cell in Selected.Cells)
			{
				if (!cell.Hidden && !cell.Row.Hidden && GetRecord(cell.Row) != null)
				{
					return true;
				}
			}
		}
		else if (ActiveRow != null && !IsGroupByRow(ActiveRow) && !ActiveRow.Hidden)
		{
			return GetRecord(ActiveRow) != null;
		}
		return false;
	}

	public bool HasPendingRecords()
	{
		// False both for a null list and for an empty one.
		return matchingRecords != null && matchingRecords.Count > 0;
	}

	public bool SupportsParentChildRecords()
	{
		return dataManager != null && dataManager.SupportsParentChildRelationships;
	}

	public DropTarget GetDropTarget()
	{
		return dropTarget;
	}

	public void SetDropTarget(DropTarget value)
	{
		// Goes through ApplyDropTarget rather than writing dropTarget directly.
		ApplyDropTarget(value);
	}

	public bool GetAutoScrollEnabled()
	{
		return autoScrollEnabled;
	}

	public void SetAutoScrollEnabled(bool value)
	{
		autoScrollEnabled = value;
	}

	public bool GetRecordSelectionMode()
	{
		return recordSelectionMode;
	}

	public void SetRecordSelectionMode(bool value)
	{
		recordSelectionMode = value;
	}

	public bool IsUpdateSuspended()
	{
		// updateDepth is a nesting counter, and any value above zero means updates are suspended.
		return updateDepth > 0;
	}

	public bool GetSuppressSelectionEvents()
	{
		return suppressSelectionEvents;
	}

	public void SetSuppressSelectionEvents(bool value)
	{
		suppressSelectionEvents = value;
	}

	public bool IsOutlookStyleView()
	{
		return DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy;
	}

	public bool GetSortingLocked()
	{
		return sortingLocked;
	}

	public void SetSortingLocked(bool value)
	{
		sortingLocked = value;
	}

	public bool GetFilterActive()
	{
		return filterActive2;
	}

	public void SetFilterActive(bool value)
	{
		filterActive2 = value;
	}

	public bool GetNavigationLocked()
	{
		return navigationLocked;
	}

	public void SetNavigationLocked(bool value)
	{
		navigationLocked = value;
	}

	public bool GetShowRecordNumbers()
	{
		return showRecordNumbers;
	}

	public void SetShowRecordNumbers(bool value)
	{
		showRecordNumbers = value;
	}

	public ArrayList GetCachedRows()
	{
		// Returns the autoEditColumns list itself.
		return autoEditColumns;
	}

	public bool IsFilterUIExcelStyle()
	{
		return DisplayLayout.Override.FilterUIType == FilterUIType.HeaderIcons;
	}
	#endregion Properties

	#region Private
	private void HandleRowsCollectionChanged(object sender, EventArgs e)
	{
		// Any change to the rows collection restarts filter-row tracking, with a null argument.
		SetUpFilterRowTracking(null);
	}

	/// <summary>
	/// Created lazily from the grid's selectionManager field on first request, so HasDragController
	/// reports false until then.
	/// </summary>
	internal RecordDragController GetDragController()
	{
		if (dragController == null)
		{
			dragController = new RecordDragController(this, selectionManager);
		}
		return dragController;
	}

	/// <summary>
	/// Passing the same instance again keeps it. Passing null or a different controller disposes
	/// the current one first.
	/// </summary>
	internal void SetDragController(RecordDragController value)
	{
		// Dispose the current drag selection manager before creating
		// a new one.
		if (dragController != null && dragController != value)
		{
			dragController.Dispose();
			dragController = null;
		}

		dragController = value;
	}

	internal bool HasDragController() 
	{
		return dragController != null;
	}

	internal int GetMaxRowIndex()
	{
		return maxRowIndex;
	}

	internal void SetMaxRowIndex(int value)
	{
		maxRowIndex = value;
	}

	internal bool GetInternalRefresh()
	{
		return internalRefresh;
	}

	internal void SetInternalRefresh(bool value)
	{
		internalRefresh = value;
	}
	#endregion Private
}
