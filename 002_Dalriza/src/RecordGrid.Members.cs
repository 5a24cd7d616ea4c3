using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

// The record grid's state, its set-up, and the row and record helpers its other parts call.
public partial class RecordGrid
{
	private DropTarget dropTarget;
	private RecordDragController dragController;
	private ScrollHelper scrollHelper;

	// Records by id: collapsed parents, records hidden by a collapsed parent, records the row filter hides.
	private Hashtable collapsedRecords = new Hashtable();
	private Hashtable hiddenRecords = new Hashtable();
	private Hashtable filterHiddenRecords = new Hashtable();
	private Hashtable imageMap;
	private ArrayList matchingRecords;

	private Infragistics.Win.Appearance defaultSelectorAppearance = new Infragistics.Win.Appearance();
	private Infragistics.Win.Appearance matchedSelectorAppearance = new Infragistics.Win.Appearance();
	private Infragistics.Win.Appearance unmatchedSelectorAppearance = new Infragistics.Win.Appearance();

	private bool errorPending;
	private bool cellDataErrorPending;
	private bool isLeaving;
	private bool isUpdating;
	private bool filterRowPending;
	private bool hasPendingChanges;
	private bool autoSizeRows;
	private bool internalRefresh;
	private bool clickPending;
	private bool insertErrorReported;
	private bool pendingForceRefresh;
	private bool suppressKeyPress;
	private bool suppressActiveRowChange;
	private bool selectingEnabled = true;
	private bool recordDragEnabled;
	private bool autoScrollEnabled = true;
	private bool recordSelectionMode;
	private bool suppressSelectionEvents;
	private bool sortingLocked;
	private bool filterActive2;
	private bool navigationLocked;
	private bool showRecordNumbers;
	private bool pendingRowResize;

	private int depthLimit = 5;
	private int treeLevel;
	private int maxRowIndex;
	private int updateDepth;

	private SizeF cachedRowSize;
	private System.Windows.Forms.Timer doubleClickTimer;
	private Point lastClickLocation;
	private object newRecordId;
	private GridRecord pendingRecord;

	public RecordGrid()
	{
		parentVisibility = new Hashtable();
		columnKeys = new ArrayList();
		autoEditColumns = new ArrayList();
		selectionManager = new RecordSelector(this);
		addEnabled = true;
		deleteEnabled = true;
		matchedSelectorAppearance.BackColor = SystemColors.Highlight;
		unmatchedSelectorAppearance.BackColor = SystemColors.ControlLight;
	}

	// The store //////////////////////////////////////////////////////////////////////////////

	/// <summary>A record collection given as the data source becomes the grid's store; the grid follows its list changes.</summary>
	protected override void OnDataSourceChanged(EventArgs e)
	{
		IBindingList oldList = dataManager as IBindingList;
		if (oldList != null)
			oldList.ListChanged -= new ListChangedEventHandler(HandleDataSourceChanged);
		if (followedTable != null)
			followedTable.RecordChanged -= new global::RecordChangedHandler(HandleStoreTableChanged);
		dataManager = DataSource as RecordCollection;
		// A list over a data view hears of its table's changes through the view; any other store
		// is told here when records join or leave its table.
		followedTable = dataManager is DataViewRecordList || dataManager == null ? null : dataManager.GetTable() as RecordTable;
		if (followedTable != null)
			followedTable.RecordChanged += new global::RecordChangedHandler(HandleStoreTableChanged);
		base.OnDataSourceChanged(e);
		// After the grid control's own binding, so that the rows have followed a change when the
		// grid is refreshed for it.
		IBindingList newList = dataManager as IBindingList;
		if (newList != null)
			newList.ListChanged += new ListChangedEventHandler(HandleDataSourceChanged);
	}

	private RecordTable followedTable;

	/// <summary>
	/// Records kept in no table (made by a model): their fields are the plain values their own
	/// class declares (not the record bases' or interfaces' members, keys or links to other objects).
	/// </summary>
	private void AddRecordPropertyColumns(DropTarget view, UltraGridLayout layout)
	{
		IList list = DataSource == null ? null : ListBindingHelper.GetList(DataSource, DataMember) as IList;
		GridRecord first = list != null && list.Count > 0 ? list[0] as GridRecord : null;
		if (first == null || layout.Bands[0].Columns.Count == 0)
			return;
		ArrayList fields = new ArrayList();
		foreach (System.Reflection.PropertyInfo property in first.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
		{
			System.Reflection.MethodInfo getter = property.GetGetMethod();
			Type declaring = getter != null ? getter.GetBaseDefinition().DeclaringType : property.DeclaringType;
			if (declaring == typeof(GridRecord) || declaring == typeof(DataRowRecord) || declaring == typeof(RecordBase) || !typeof(GridRecord).IsAssignableFrom(declaring) || IsInterfaceMember(first.GetType(), property.Name))
				continue;
			Type type = System.Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
			if (!(type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal) || type == typeof(TimeSpan)))
				continue;
			if (!layout.Bands[0].Columns.Exists(property.Name) || view.GetColumnInfo(property.Name) != null)
				continue;
			fields.Add(NewFieldColumn(property.Name));
		}
		view.InsertColumns(0, fields);
		view.SetRecordFieldsView(false);
	}

	private static bool IsInterfaceMember(Type type, string name)
	{
		foreach (Type contract in type.GetInterfaces())
		{
			if (contract.GetProperty(name) != null)
				return true;
		}
		return false;
	}

	/// <summary>A column of the plain view: captioned by the words of its key, at least as wide as the caption (in characters), so a grid that fits its columns stays readable.</summary>
	private static ColumnInfo NewFieldColumn(string key)
	{
		ColumnInfo info = new ColumnInfo(key);
		info.SetCaption(System.Text.RegularExpressions.Regex.Replace(key, "(?<=[a-z])(?=[A-Z])", " "));
		info.SetMinWidth(info.GetCaption().Length + 2);
		info.SetWidth(info.GetCaption().Length + 6);
		return info;
	}

	/// <summary>The table of the grid's records: the store's, else the first record's.</summary>
	protected System.Data.DataTable GetRecordFieldTable()
	{
		IRecordTable table = Store() != null ? Store().GetTable() : null;
		if (table != null && table.Table != null)
			return table.Table;
		DataViewRecordList view = Store() as DataViewRecordList;
		if (view != null && view.GetDataView() != null)
			return view.GetDataView().Table;
		IList list = DataSource == null ? null : ListBindingHelper.GetList(DataSource, DataMember) as IList;
		DataRowRecord record = list != null && list.Count > 0 ? list[0] as DataRowRecord : null;
		return record != null && record.DataRow != null ? record.DataRow.Table : null;
	}

	/// <summary>
	/// Puts the fields of the records' table that the grid shows (all but keys and the ordinal)
	/// before the columns the view names; the view then is complete.
	/// </summary>
	protected void AddRecordFieldColumns(DropTarget view, UltraGridLayout layout)
	{
		System.Data.DataTable table = GetRecordFieldTable();
		if (table == null)
		{
			AddRecordPropertyColumns(view, layout);
			return;
		}
		if (layout.Bands[0].Columns.Count == 0)
			return;
		RecordTable recordTable = Store() != null ? Store().GetTable() as RecordTable : null;
		ArrayList fields = new ArrayList();
		foreach (System.Data.DataColumn column in table.Columns)
		{
			if (column.DataType == typeof(Guid) || column.DataType == typeof(byte[]))
				continue;
			if (recordTable != null && recordTable.GetOrdinalColumn() == column)
				continue;
			System.Reflection.PropertyInfo property = recordTable != null ? recordTable.GetPropertyInfo(column.ColumnName) : null;
			string key = property != null ? property.Name : column.ColumnName;
			if (!layout.Bands[0].Columns.Exists(key) || view.GetColumnInfo(key) != null)
				continue;
			Type type = layout.Bands[0].Columns[key].DataType;
			if (type == typeof(Guid) || type == typeof(Guid?) || type == typeof(object))
				continue;
			fields.Add(NewFieldColumn(key));
		}
		view.InsertColumns(0, fields);
		view.SetRecordFieldsView(false);
	}

	/// <summary>A record joined or left the store's table (or a change moved it in or out of the store): the store's bound lists read it again; a record changed in place gets its row's appearance again (its priority's colour).</summary>
	private void HandleStoreTableChanged(object sender, RecordChangedArgs e)
	{
		if (dataManager == null || IsDisposed)
			return;
		// The table tells of a deletion while the row is still there (a new record's row is then
		// detached without a word): the record leaves the store's list now.
		if (e.Action == System.Data.DataRowAction.Delete)
			((IList)dataManager).Remove(e.Record);
		else if (dataManager.Count != ((DataGridView)this).Rows.Count)
		{
			// The list read again must not write the cell being edited into its record: the record
			// would tell its table again, and the list be read again, without end.
			if (IsCurrentCellInEditMode)
				CancelEdit();
			dataManager.ForceListChanged(RecordCollection.Reset);
		}
		else
		{
			ApplyRowAppearance(FindRow(e.Record, Rows, true));
			Invalidate();
		}
	}

	/// <summary>
	/// The live list of a record collection that is no list itself (a record's child collection, a
	/// collection of a table's records): its records as the collection reads them, new records made
	/// for its table and given to it, records removed through it.
	/// </summary>
	public class CollectionStore : RecordCollection
	{
		private readonly RecordCollectionBase source;

		public CollectionStore(RecordCollectionBase source)
		{
			this.source = source;
			RecordTable table = source.GetTable() as RecordTable;
			if (table != null)
				Database = table.Database as PlannerDatabase;
		}

		/// <summary>The collection shown.</summary>
		public RecordCollectionBase Source
		{
			get { return source; }
		}

		public override IRecordTable GetTable()
		{
			return source.GetTable();
		}

		public override RecordSelectCriteria GetSelectCriteria()
		{
			return source.GetSelectCriteria();
		}

		/// <summary>Reads again when the collection's own cache was dropped (a filter changed, a record was given to it).</summary>
		public override bool VerifyTableRevision()
		{
			if (cacheValid && !source.CacheValid)
				InvalidateCache();
			return base.VerifyTableRevision();
		}

		protected override long GetRecords()
		{
			FillInnerList(source.GetCachedRecords());
			return GetTable() != null ? GetTable().TableRevision : cacheRevision;
		}

		protected override Type GetRecordComponentType()
		{
			RecordTable table = GetTable() as RecordTable;
			return table != null && table.RecordClass != null ? table.RecordClass : typeof(GridRecord);
		}

		/// <summary>A new record of the table's record class (given to the collection as it is added).</summary>
		protected override GridRecord NewListRecord()
		{
			return (GridRecord)Activator.CreateInstance(GetRecordComponentType(), new object[] { Database });
		}

		protected override void AssociateRecord(GridRecord record)
		{
			source.AddRecord(record);
		}

		protected override void BreakAssociation(GridRecord record)
		{
			source.RemoveRecord(record);
		}
	}

	/// <summary>The record that was added and is not yet committed (null for none).</summary>
	public GridRecord PendingRecord
	{
		get { return pendingRecord; }
		set { pendingRecord = value; }
	}

	/// <summary>Set when rows must be sized again once the present update ends.</summary>
	public bool PendingRowResize
	{
		get { return pendingRowResize; }
		set { pendingRowResize = value; }
	}

	// Rows and records ///////////////////////////////////////////////////////////////////////

	/// <summary>The record a row shows; null for group-by and filter rows.</summary>
	public GridRecord GetRecord(UltraGridRow row)
	{
		if (row == null || row.Disposed || IsGroupByRow(row) || row.IsFilterRow)
			return null;
		return row.ListObject as GridRecord;
	}

	public GridRecord GetRecordForRow(UltraGridRow row)
	{
		return GetRecord(row);
	}

	public bool IsGroupByRow(UltraGridRow row)
	{
		return row is UltraGridGroupByRow;
	}

	/// <summary>True for rows that show no record: group-by rows, the filter row, rows of another list.</summary>
	public bool IsNonDataRow(UltraGridRow row)
	{
		return GetRecord(row) == null;
	}

	/// <summary>The row that shows the record, searched through the rows and (with recursive) the group-by rows below them.</summary>
	public UltraGridRow FindRow(GridRecord record, RowsCollection rows, bool recursive)
	{
		if (record == null || rows == null)
			return null;
		foreach (UltraGridRow row in rows)
		{
			UltraGridGroupByRow groupRow = row as UltraGridGroupByRow;
			if (groupRow != null)
			{
				if (recursive)
				{
					UltraGridRow found = FindRow(record, groupRow.Rows, true);
					if (found != null)
						return found;
				}
				continue;
			}
			GridRecord shown = GetRecord(row);
			if (shown != null && (shown == record || shown.Matches(record)))
				return row;
		}
		return null;
	}

	/// <summary>The row that shows the record with the id (or the record itself).</summary>
	public UltraGridRow FindRow(object recordOrId, RowsCollection rows, bool recursive)
	{
		return RowCollFindRecordRow(recordOrId, rows, recursive);
	}

	/// <summary>The row of the record, given as the record or as its id.</summary>
	protected UltraGridRow RowCollFindRecordRow(object recordOrId, RowsCollection rows, bool recursive)
	{
		GridRecord record = recordOrId as GridRecord;
		return record != null ? FindRow(record, rows, recursive) : GetGridRow(recordOrId, rows, recursive);
	}

	/// <summary>The row of the record with the id.</summary>
	protected UltraGridRow GetGridRow(object recordId, RowsCollection rows, bool recursive)
	{
		if (recordId == null || rows == null)
			return null;
		foreach (UltraGridRow row in rows)
		{
			UltraGridGroupByRow groupRow = row as UltraGridGroupByRow;
			if (groupRow != null)
			{
				if (recursive)
				{
					UltraGridRow found = GetGridRow(recordId, groupRow.Rows, true);
					if (found != null)
						return found;
				}
				continue;
			}
			GridRecord record = GetRecord(row);
			if (record != null && recordId.Equals(record.RecordId))
				return row;
		}
		return null;
	}

	/// <summary>The records of the selected rows (the active row's when none is selected); with children, their descendants shown in the grid follow each.</summary>
	public ArrayList SelectedRecordsWithChildren(bool withChildren)
	{
		ArrayList records = new ArrayList();
		foreach (UltraGridRow row in Selected.Rows)
			AddRecordOf(records, row);
		if (records.Count == 0 && ActiveRow != null)
			AddRecordOf(records, ActiveRow);
		if (withChildren)
		{
			ArrayList roots = new ArrayList(records);
			foreach (UltraGridRow row in Rows)
			{
				GridRecord record = GetRecord(row);
				if (record == null || records.Contains(record))
					continue;
				foreach (GridRecord root in roots)
				{
					if (IsDescendantOf(record, root))
					{
						records.Add(record);
						break;
					}
				}
			}
		}
		return records;
	}

	private void AddRecordOf(ArrayList records, UltraGridRow row)
	{
		GridRecord record = GetRecord(row);
		if (record != null && !records.Contains(record))
			records.Add(record);
	}

	private static bool IsDescendantOf(GridRecord record, GridRecord ancestor)
	{
		for (GridRecord parent = record.ParentRecord; parent != null; parent = parent.ParentRecord)
		{
			if (parent.Matches(ancestor))
				return true;
		}
		return false;
	}

	// Editing ////////////////////////////////////////////////////////////////////////////////

	/// <summary>Ends the edit of the row's record and writes the grid's changes to it; with refresh the row is drawn again.</summary>
	public void CommitRow(UltraGridRow row, bool refresh)
	{
		if (row == null)
			return;
		GridRecord record = GetRecord(row);
		try
		{
			UpdateData();
		}
		catch (Exception)
		{
		}
		if (record != null && (record.IsEdit || record.IsNew))
			record.EndEdit(true);
		if (pendingRecord != null && record != null && pendingRecord.Matches(record))
			pendingRecord = null;
		if (refresh)
			UpdateRow(row, false);
	}

	/// <summary>Draws the row again; with reinitialize its appearance is set up again too.</summary>
	public void UpdateRow(UltraGridRow row, bool reinitialize)
	{
		if (row == null || row.Disposed)
			return;
		if (reinitialize)
			ApplyRowAppearance(row);
		row.Refresh(RefreshRow.RefreshDisplay);
	}

	/// <summary>Opening a row ends the edit of its record first.</summary>
	protected void UpdateRowState(UltraGridRow row, bool refresh)
	{
		if (row != null && row.DataChanged)
			CommitRow(row, refresh);
	}

	/// <summary>Cancels the record added and not yet committed.</summary>
	public void CancelPendingRecords()
	{
		GridRecord record = pendingRecord;
		pendingRecord = null;
		if (record != null && record.IsValid && record.IsNew)
		{
			record.CancelEdit();
			RefreshGrid(false, true, false, true, false);
		}
	}

	/// <summary>Leaves the insert state after an insert ended.</summary>
	protected void ResetInsertState()
	{
		insertMode = RecordGridInsertMode.InsertAtEnd;
		insertErrorReported = false;
		newRecordId = null;
		compactMode = false;
	}

	/// <summary>With a pending record, leaving its row commits it (unless cancel).</summary>
	protected void UpdateEditState(bool cancel)
	{
		if (pendingRecord == null)
			return;
		if (cancel)
			CancelPendingRecords();
		else if (ActiveRow == null || !pendingRecord.Matches(GetRecord(ActiveRow)))
		{
			UltraGridRow row = FindRow(pendingRecord, Rows, true);
			if (row != null)
				CommitRow(row, true);
			else
				pendingRecord = null;
		}
	}

	public void CreateNewRecord()
	{
		InsertRecord(false, RecordGridInsertMode.InsertAtEnd, true, true);
	}

	public void InsertRecordAbove(bool keepColumn, bool expand)
	{
		InsertRecord(keepColumn, RecordGridInsertMode.InsertBefore, true, expand);
	}

	public void InsertRecordBelow(bool keepColumn, bool expand)
	{
		InsertRecord(keepColumn, RecordGridInsertMode.InsertAfter, true, expand);
	}

	/// <summary>Inserts a record under the active one; with expand its parent opens.</summary>
	public void InsertSubRecord(bool expand)
	{
		InsertRecord(true, RecordGridInsertMode.InsertAsChild, true, expand);
	}

	// Selection //////////////////////////////////////////////////////////////////////////////

	/// <summary>Makes the active row the selected one (when selecting is enabled).</summary>
	public void SyncActiveSelection()
	{
		if (!selectingEnabled || ActiveRow == null || ActiveRow.Hidden)
			return;
		if (!ActiveRow.Selected)
		{
			Selected.Rows.Clear();
			ActiveRow.Selected = true;
		}
		if (!suppressSelectionEvents)
			RaiseRowSelected(EventArgs.Empty);
	}

	/// <summary>Selects the rows of the records the last search matched (matchingRecords).</summary>
	protected void UpdateSelection(bool scrollIntoView)
	{
		if (matchingRecords == null || matchingRecords.Count == 0)
			return;
		Selected.Rows.Clear();
		UltraGridRow first = null;
		foreach (GridRecord record in matchingRecords)
		{
			UltraGridRow row = FindRow(record, Rows, true);
			if (row == null)
				continue;
			row.Selected = true;
			if (first == null)
				first = row;
		}
		if (scrollIntoView && first != null)
			EnsureRowVisible(first);
	}

	// Refreshing /////////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// Brings the grid in line with its store: with reinitialize the band layout is set up again
	/// (resetSorting clears the sort), refreshRows re-reads the rows' visibility and appearance,
	/// keepActive puts the active record's row back, applyFilters re-applies the row filters.
	/// </summary>
	public void RefreshGrid(bool reinitialize, bool refreshRows, bool keepActive, bool applyFilters, bool resetSorting)
	{
		GridRecord active = keepActive && ActiveRow != null ? GetRecord(ActiveRow) : null;
		updateDepth++;
		try
		{
			if (reinitialize)
				InitializeBandLayout(DisplayLayout, resetSorting);
			if (refreshRows)
				RebuildRows();
			if (applyFilters)
				UpdateFilteredRows(Rows);
		}
		finally
		{
			updateDepth--;
		}
		if (active != null)
		{
			UltraGridRow row = FindRow(active, Rows, true);
			if (row != null)
				ActiveRow = row;
		}
		hasPendingChanges = false;
		Invalidate();
	}

	protected void ApplyLayout(bool reinitialize, bool refreshRows, bool keepActive, bool applyFilters, bool resetSorting)
	{
		RefreshGrid(reinitialize, refreshRows, keepActive, applyFilters, resetSorting);
	}

	/// <summary>Shows the outline as its records' expansion states say, after records moved in it.</summary>
	public void ApplyDocumentExpandedMode(bool reinitialize, bool refreshRows, bool keepActive, bool applyFilters, bool resetSorting)
	{
		if (dataManager != null)
			dataManager.UpdateDescendentsVisibility();
		RefreshGrid(reinitialize, refreshRows, keepActive, applyFilters, resetSorting);
	}

	public void ApplyDocumentExpandedMode(bool reinitialize)
	{
		ApplyDocumentExpandedMode(reinitialize, true, true, true, false);
	}

	/// <summary>Re-reads the rows' visibility and appearance; with reinitialize the layout is set up again first.</summary>
	public void RefreshRows(bool reinitialize)
	{
		RefreshGrid(reinitialize, true, true, false, false);
	}

	public void RebuildLayout(bool resetSorting)
	{
		RefreshGrid(true, true, true, true, resetSorting);
	}

	public void RefreshDisplay()
	{
		foreach (UltraGridRow row in Rows)
			UpdateRow(row, false);
		Invalidate();
	}

	/// <summary>Forgets the measured character width and, with reinitialize, sets the layout up again.</summary>
	protected void ClearCachedValues(bool reinitialize)
	{
		cachedRowSize = SizeF.Empty;
		if (reinitialize)
			InitializeBandLayout(DisplayLayout, false);
	}

	/// <summary>Takes the table definition the grid shows and sets its layout up from it.</summary>
	protected void ApplyDropTarget(DropTarget value)
	{
		dropTarget = value;
		if (DataSource != null)
			InitializeBandLayout(DisplayLayout, true);
	}

	public void ExpandAllGroupRows()
	{
		Rows.ExpandAll(true);
	}

	public ScrollHelper SaveScrollState(bool unused)
	{
		return new ScrollHelper(this);
	}

	public void RestoreScrollState(ScrollHelper state, bool activate)
	{
		if (state != null)
			state.Restore(activate);
	}

	/// <summary>Starts (row given) or stops (null) following the filter row's changes.</summary>
	private void SetUpFilterRowTracking(UltraGridRow filterRow)
	{
		filterRowPending = filterRow != null;
	}

	// Dragging records ///////////////////////////////////////////////////////////////////////

	/// <summary>
	/// Drags the selected records onto another row: before it (upper third), after it (lower
	/// third) or, in an outline, under it (middle). The grid's DataChanged handlers say whether a
	/// drop is allowed; a drop raises RecordChanged with the dragged rows.
	/// </summary>
	internal class RecordDragController : IDisposable
	{
		private readonly RecordGrid grid;
		private readonly RecordSelector selector;
		private readonly ArrayList draggedRows = new ArrayList();
		private UltraGridRow target;
		private RecordDropPlacement placement;
		private bool canDrop;

		public RecordDragController(RecordGrid grid, RecordSelector selector)
		{
			this.grid = grid;
			this.selector = selector;
		}

		/// <summary>Takes the selected rows with records; false when there is none to drag.</summary>
		public bool BeginDrag(SelectedCollection selected)
		{
			draggedRows.Clear();
			foreach (UltraGridRow row in selected.Rows)
			{
				if (grid.GetRecord(row) != null)
					draggedRows.Add(row);
			}
			return draggedRows.Count > 0 && grid.CanDragSelectedRecords();
		}

		public void DragTo(Point clientPt)
		{
			UltraGridRow row = grid.ItemNearestPoint(clientPt, null) as UltraGridRow;
			if (row == null || grid.GetRecord(row) == null || draggedRows.Contains(row))
			{
				target = null;
				canDrop = false;
			}
			else
			{
				target = row;
				placement = PlacementAt(row, clientPt);
				DataChangedEventArgs args = NewArgs(row);
				grid.RaiseDataChanged(args);
				canDrop = args.GetDraggedRows();
			}
			RefreshDropFeedback();
			UpdateCursor();
		}

		public void EndDrag(bool cancelled)
		{
			if (!cancelled && canDrop && target != null)
			{
				RecordChangedEventArgs args = new RecordChangedEventArgs(target, placement, IsCopy());
				args.AddRows(draggedRows.ToArray());
				grid.RaiseRecordChanged(args);
			}
			target = null;
			RefreshDropFeedback();
		}

		/// <summary>Shows the target row selected while dragging over it.</summary>
		public void RefreshDropFeedback()
		{
			grid.Invalidate();
		}

		public void UpdateCursor()
		{
			if (target == null)
				Cursor.Current = Cursors.Default;
			else if (!canDrop)
				Cursor.Current = Cursors.No;
			else
				Cursor.Current = IsCopy() ? Cursors.UpArrow : Cursors.Hand;
		}

		public void Dispose()
		{
			draggedRows.Clear();
			target = null;
		}

		private DataChangedEventArgs NewArgs(UltraGridRow row)
		{
			DataChangedEventArgs args = new DataChangedEventArgs(row, placement, IsCopy());
			args.AddRows(draggedRows.ToArray());
			return args;
		}

		private static bool IsCopy()
		{
			return (Control.ModifierKeys & Keys.Control) != 0;
		}

		private RecordDropPlacement PlacementAt(UltraGridRow row, Point clientPt)
		{
			Rectangle bounds = grid.GetRowDisplayRectangle(row.Index, false);
			if (bounds.Height <= 0)
				return RecordDropPlacement.After;
			int offset = clientPt.Y - bounds.Top;
			if (offset < bounds.Height / 3)
				return RecordDropPlacement.Before;
			if (offset > bounds.Height * 2 / 3 || !grid.SupportsParentChildRecords())
				return RecordDropPlacement.After;
			return RecordDropPlacement.Child;
		}
	}
}
