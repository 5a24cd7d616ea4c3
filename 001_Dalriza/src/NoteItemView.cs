using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

/// <summary>A record of a NoteItemView was changed (its row was committed).</summary>
public delegate void RecordGridHandler(object sender, RecordBase record);

/// <summary>
/// The program's record grid: the framework's RecordGrid with what the pages, forms and views of
/// the program set on it (records, view layout, caption, what the user may do) and the events they
/// handle: a row is opened (double click or Enter), a row is being styled, a row is activated.
/// </summary>
public partial class NoteItemView : RecordGrid
{
	#region Event types

	/// <summary>A row of the grid was opened, and how.</summary>
	public class GridClickEventArgs : EventArgs
	{
		public enum RowOpenAction
		{
			Open,
			OpenDetailsForm
		}

		private readonly UltraGridRow row;
		private readonly RowOpenAction action;

		public GridClickEventArgs(UltraGridRow row, RowOpenAction action)
		{
			this.row = row;
			this.action = action;
		}

		public UltraGridRow Row { get { return row; } }
		public RowOpenAction Action { get { return action; } }
	}

	public delegate void GridInitializeHandler(object sender, GridClickEventArgs e);

	/// <summary>A row being styled: its row, its record, and the cell of the grid's prompt column.</summary>
	public class GridRowArgs : EventArgs
	{
		private readonly UltraGridRow row;
		private readonly object record;
		private readonly string promptColumn;

		public GridRowArgs(UltraGridRow row, object record, string promptColumn)
		{
			this.row = row;
			this.record = record;
			this.promptColumn = promptColumn;
		}

		public UltraGridRow Row { get { return row; } }
		public UltraGridRow GetRow() { return row; }
		public UltraGridRow GetUltraGridRow() { return row; }
		public UltraGridRow GetGridRow() { return row; }
		public UltraGridRow a() { return row; }
		public object Record { get { return record; } }
		public object ListObject { get { return record; } }
		public object GetRecord() { return record; }
		public object GetListObject() { return record; }

		/// <summary>The row's cell of the prompt column; the first cell when the grid names none.</summary>
		public UltraGridCell GetCell()
		{
			if (promptColumn != null && row.Cells.Exists(promptColumn))
				return row.Cells[promptColumn];
			return row.Cells.Count > 0 ? row.Cells[0] : null;
		}
	}

	public delegate void GridRowHandler(object sender, GridRowArgs e);

	/// <summary>A row the grid moved to.</summary>
	public class GridRowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;

		public GridRowEventArgs(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridRow GetRow() { return row; }
	}

	public delegate void GridRowEventHandler(object sender, GridRowEventArgs e);

	#endregion

	private object records;
	private object recordView;
	private string layoutKey;
	private string layoutFile;
	private string promptColumn;
	private string sortColumn;
	private string groupByColumn;
	private string emptyText;
	private string description;
	private string printTitle;
	private string headerText;
	private string footerText;
	private bool selectFirstRow = true;
	private bool autoSaveChanges;
	private bool showPrintDialog;
	private bool allowPrint = true;
	private bool allowExport = true;
	private Infragistics.Win.AlphaBlendMode alphaBlendMode;
	private readonly Hashtable tokens = new Hashtable();
	private readonly Hashtable cellImages = new Hashtable();
	private ToolTip helpToolTip;
	private UltraGridRow lastActiveRow;
	private Control previewPanel;
	private bool syncWithCurrencyManager = true;
	private bool searchInProgress;
	private string[] restrictedColumns;
	private string mergeExcludedColumns = String.Empty;
	private string eventManagerName;
	private string recordPrioritizerName;
	private string filterName;
	private string filterButtonText;
	private readonly Hashtable options = new Hashtable();

	public event GridInitializeHandler RowOpen;
	public event GridInitializeHandler RecordDoubleClick;
	public event GridRowHandler RowCellAppearance;
	public event GridRowEventHandler RowActivated;
	public event RowEventHandler BeforeRowActivate;
	public event CancelEventHandler BeforeRowDeactivate;
	private RecordGridHandler recordChangedHandler;

	public NoteItemView()
	{
		AddRecordValidating(new RecordValidatingHandler(HandleRowOpen));
		AddRecordSaving(new ActiveRowChangedHandler(HandleRowAppearance));
	}

	#region Events

	private void HandleRowOpen(object sender, RowOpenEventArgs e)
	{
		if (e.GetRow() == null)
			return;
		GridClickEventArgs args = new GridClickEventArgs(e.GetRow(),
			e.GetAction() == RowOpenEventArgs.RowOpenAction.Command ? GridClickEventArgs.RowOpenAction.Open : GridClickEventArgs.RowOpenAction.OpenDetailsForm);
		if (e.GetAction() == RowOpenEventArgs.RowOpenAction.DoubleClick && RecordDoubleClick != null)
			RecordDoubleClick(this, args);
		if (RowOpen != null)
			RowOpen(this, args);
	}

	private void HandleRowAppearance(object sender, ActiveRowEventArgs e)
	{
		if (RowCellAppearance != null && e.GetRow() != null && !searchInProgress)
			RowCellAppearance(this, new GridRowArgs(e.GetRow(), e.GetRecord(), promptColumn));
	}

	/// <summary>Asks BeforeRowDeactivate whether the active row may be left, then tells BeforeRowActivate about the new row.</summary>
	protected override bool OnActiveRowChange(UltraGridRow row, bool oldCellsDeactivated)
	{
		if (BeforeRowDeactivate != null && ActiveRow != null && row != ActiveRow)
		{
			CancelEventArgs cancel = new CancelEventArgs();
			BeforeRowDeactivate(this, cancel);
			if (cancel.Cancel)
				return false;
		}
		if (!base.OnActiveRowChange(row, oldCellsDeactivated))
			return false;
		if (BeforeRowActivate != null && row != null)
			BeforeRowActivate(this, new RowEventArgs(row));
		return true;
	}

	protected override void OnAfterRowActivate()
	{
		if (autoSaveChanges && lastActiveRow != null && lastActiveRow != ActiveRow && !lastActiveRow.Disposed)
			CommitRow(lastActiveRow, false);
		lastActiveRow = ActiveRow;
		base.OnAfterRowActivate();
		if (syncWithCurrencyManager && ActiveRow != null && DataSource != null && BindingContext != null)
		{
			CurrencyManager manager = BindingContext[DataSource] as CurrencyManager;
			if (manager != null && ActiveRow.Index >= 0 && ActiveRow.Index < manager.Count)
				manager.Position = ActiveRow.Index;
		}
		ShowPreview();
		if (RowActivated != null && ActiveRow != null)
			RowActivated(this, new GridRowEventArgs(ActiveRow));
	}

	/// <summary>Tells the record handlers about the record of a committed row.</summary>
	protected override void OnAfterRowUpdate(RowEventArgs e)
	{
		base.OnAfterRowUpdate(e);
		RecordBase record = GetRecord(e.Row) as RecordBase;
		if (recordChangedHandler != null && record != null)
			recordChangedHandler(this, record);
	}

	public void AddRecordGridHandler(RecordGridHandler handler)
	{
		recordChangedHandler += handler;
	}

	public void AddRecordChangedHandler(RecordGridHandler handler)
	{
		recordChangedHandler += handler;
	}

	/// <summary>Calls the handler whenever a row becomes active.</summary>
	public void AddRecordActivatedHandler(EventHandler handler)
	{
		AfterRowActivate += handler;
	}

	public void a(RecordGridHandler handler)
	{
		AddRecordGridHandler(handler);
	}

	#endregion

	#region Records

	/// <summary>Shows the records (a record collection or any list); with SelectFirstRow the first row becomes active.
	/// A record collection that is no list is shown live, through a store over it.</summary>
	public void SetRecordCollection(object source)
	{
		// A plain list given again after it was refilled tells no one of its change: it is bound anew.
		if (source != null && source == records && source == DataSource && !(source is IBindingList))
			DataSource = null;
		records = source;
		DataSource = source is RecordCollectionBase && !(source is IList) ? new RecordGrid.CollectionStore((RecordCollectionBase)source) : source;
		ApplySortColumn();
		if (selectFirstRow && Rows.Count > 0 && ActiveRow == null)
			ActiveRow = Rows[0];
	}

	public void Bind(object source) { SetRecordCollection(source); }
	public void SetDataSource(object source) { SetRecordCollection(source); }
	public void SetDataSelect(object source) { SetRecordCollection(source); }
	public void SetDataBinding(object source) { SetRecordCollection(source); }
	public void SetRecordTable(object source) { SetRecordCollection(source); }
	public void SetItems(object source) { SetRecordCollection(source); }
	public void LoadDataView(object source) { SetRecordCollection(source); }
	public void Initialize(object source) { SetRecordCollection(source); }

	public object ControlRowTransfer
	{
		get { return records; }
		set { SetRecordCollection(value); }
	}

	/// <summary>Records or a view layout: a layout (DropTarget) lays out the columns, anything else is shown as the records.</summary>
	public void a(object value)
	{
		if (value is DropTarget)
			SetRecordView(value);
		else
			SetRecordCollection(value);
	}

	/// <summary>A view layout (none kept: null) leaves the records shown as they are.</summary>
	public void a(DropTarget value)
	{
		SetRecordView(value);
	}

	/// <summary>Reads the records again.</summary>
	public void RefreshRecordCollection(bool reinitialize)
	{
		RefreshRows(reinitialize);
	}

	public void RefreshRecordView()
	{
		RebuildLayout(false);
		RefreshDisplay();
	}

	/// <summary>The record of the row (null for group-by and filter rows).</summary>
	public RecordBase GetRowRecord(UltraGridRow row)
	{
		return GetRecord(row) as RecordBase;
	}

	public object GetRow(UltraGridRow row) { return GetRecord(row); }
	public object GetRecordFromRow(UltraGridRow row) { return GetRecord(row); }
	public object GetRowEntry(UltraGridRow row) { return GetRecord(row); }
	public object GetRowItem(UltraGridRow row) { return GetRecord(row); }

	public object GetRowDataAsRowInformation(UltraGridRow row)
	{
		return GetRecord(row);
	}

	/// <summary>The record of the active row; with useSelection, the first selected row's when no row is active.</summary>
	public object GetActiveRow(bool useSelection)
	{
		UltraGridRow row = ActiveRow;
		if (row == null && useSelection && Selected.Rows.Count > 0)
			row = Selected.Rows[0];
		return GetRecord(row);
	}

	public object GetActiveItem(bool useSelection) { return GetActiveRow(useSelection); }
	public object GetActiveRecord() { return GetActiveRow(false); }

	/// <summary>True when a row is active or selected (what commands on a record need).</summary>
	public bool w()
	{
		return HasSelectionOrActiveRow();
	}

	/// <summary>The next visible row after the row.</summary>
	public UltraGridRow e(UltraGridRow row)
	{
		return GetNextVisibleRow(row);
	}

	/// <summary>Makes sure a row is selected (the active one, else the first) and gives selected rows the colour.</summary>
	public void EnsureSelectedRow(object selectionColor)
	{
		if (selectionColor is Color)
			DefaultCellStyle.SelectionBackColor = (Color)selectionColor;
		if (Selected.Rows.Count > 0)
			return;
		UltraGridRow row = ActiveRow ?? (Rows.Count > 0 ? Rows[0] : null);
		if (row != null)
			SelectRow(row);
	}

	#endregion

	#region View layout

	/// <summary>The columns to show: a layout (DropTarget) lays out the grid at once; other values are kept for the view.</summary>
	public void SetRecordView(object view)
	{
		recordView = view;
		DropTarget target = view as DropTarget;
		if (target != null)
		{
			SetDropTarget(target);
			RebuildLayout(false);
			ApplyTokens();
		}
	}

	public object RecordView
	{
		get { return recordView; }
		set { SetRecordView(value); }
	}

	public object FieldLayout { get { return recordView; } set { SetRecordView(value); } }
	public object GridLayout { get { return recordView; } set { SetRecordView(value); } }
	public void UpdateGrid(object view) { SetRecordView(view); }
	public void BindLayout(object view) { SetRecordView(view); }
	public void BindLayout(RecordCollectionBase records) { SetRecordCollection(records); }
	public void SetFieldCustomizations(object view) { SetRecordView(view); }
	public void SyncFields(object view) { SetRecordView(view); }

	/// <summary>The key the grid's layout is kept under.</summary>
	public void SetLayoutKey(string key) { layoutKey = key; }
	public string LayoutKey { get { return layoutKey; } set { layoutKey = value; } }
	public string Key { get { return layoutKey; } set { layoutKey = value; } }
	public string PersistenceKey { get { return layoutKey; } set { layoutKey = value; } }
	public void SetLayoutName(string key) { layoutKey = key; }
	public void SetViewKey(string key) { layoutKey = key; }
	public void SetConfigSection(string key) { layoutKey = key; }
	public void SetConfigSubKey(string key) { layoutKey = key; }
	public void SetConfiguration(string key) { layoutKey = key; }
	public void a(string key) { layoutKey = key; }
	public void e(string key) { layoutKey = key; }

	public void SetLayoutFile(string file) { layoutFile = file; }
	public string LayoutFile { get { return layoutFile; } set { layoutFile = value; } }
	public void SetDisplayLayoutFile(string file) { layoutFile = file; }

	/// <summary>The column whose cell stands for the row (the text the row is known by).</summary>
	public void SetPromptColumn(string key) { promptColumn = key; }
	public string SearchKeyColumn { get { return promptColumn; } set { promptColumn = value; } }
	public void c(string key) { promptColumn = key; }

	/// <summary>Sorts the rows by the column (when it is shown).</summary>
	public void SetSortColumn(string key)
	{
		sortColumn = key;
		ApplySortColumn();
	}

	public void SetSortKey(string key) { SetSortColumn(key); }

	private void ApplySortColumn()
	{
		if (String.IsNullOrEmpty(sortColumn) || GetSortingLocked())
			return;
		DataGridViewColumn column = Columns[sortColumn];
		if (column == null || column.SortMode == DataGridViewColumnSortMode.NotSortable)
			return;
		// A bound grid sorts through its list, which must support sorting.
		IBindingList list = ListBindingHelper.GetList(DataSource, DataMember) as IBindingList;
		if (DataSource != null && (list == null || !list.SupportsSorting))
			return;
		Sort(column, ListSortDirection.Ascending);
	}

	/// <summary>Groups the rows by the column (shows the group-by box when a column is given).</summary>
	public void SetGroupByColumn(string key)
	{
		groupByColumn = key;
		DropTarget target = GetDropTarget();
		if (target != null)
		{
			target.GetGroupByColumns().Clear();
			if (!String.IsNullOrEmpty(key))
				target.GetGroupByColumns().Add(key);
			target.SetGroupingEnabled(!String.IsNullOrEmpty(key));
		}
	}

	public void SetGroupByKey(string key) { SetGroupByColumn(key); }

	/// <summary>Puts the value in place of the token in the caption and the column headers.</summary>
	public void SetToken(string token, string value)
	{
		if (String.IsNullOrEmpty(token))
			return;
		tokens[token] = value ?? String.Empty;
		ApplyTokens();
	}

	private void ApplyTokens()
	{
		foreach (DictionaryEntry entry in tokens)
		{
			string token = (string)entry.Key;
			string value = (string)entry.Value;
			if (Text != null && Text.IndexOf(token) >= 0)
				Text = Text.Replace(token, value);
			foreach (DataGridViewColumn column in Columns)
			{
				if (column.HeaderText != null && column.HeaderText.IndexOf(token) >= 0)
					column.HeaderText = column.HeaderText.Replace(token, value);
			}
		}
	}

	protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
	{
		base.OnDataBindingComplete(e);
		HideRestrictedColumns();
		ApplyTokens();
	}

	#endregion

	#region Caption and texts

	/// <summary>The grid's caption.</summary>
	public string Caption
	{
		get { return FocusedCaption(); }
		set { SetCaption(value); }
	}

	public void SetCaption(string caption)
	{
		Text = caption;
		FocusedCaption(caption);
		ApplyTokens();
	}

	public string GridCaption { get { return Caption; } set { SetCaption(value); } }
	public string GetCaption() { return Caption; }

	private string subCaption;

	/// <summary>The line shown under the caption.</summary>
	public string GetSubCaption() { return subCaption ?? String.Empty; }
	public void SetSubCaption(string value) { subCaption = value; }
	public void b(string caption) { SetCaption(caption); }
	public void f(string caption) { SetCaption(caption); }

	public string Description { get { return description; } set { description = value; } }
	public string PrintTitle { get { return printTitle; } set { printTitle = value; } }
	public void SetHeaderText(string text) { headerText = text; }
	public void SetFooterText(string text) { footerText = text; }
	public string RecordLabel { get { return description; } set { description = value; } }

	/// <summary>The text shown over the empty grid.</summary>
	public void SetEmptyText(string text)
	{
		emptyText = text;
		Invalidate();
	}

	public string NoDataText { get { return emptyText; } set { SetEmptyText(value); } }

	private string nonEmptyText;

	/// <summary>The note shown under the rows while the grid has rows (the empty text shows while it has none).</summary>
	public void SetNonEmptyGridEmptyCaption(string text)
	{
		nonEmptyText = text;
		Invalidate();
	}

	public void SetEmptyGridEmptyCaption(string text) { SetEmptyText(text); }

	/// <summary>Takes away both notes.</summary>
	public void CleanCaption()
	{
		nonEmptyText = null;
		SetEmptyText(null);
	}

	/// <summary>True when the grid shows rows.</summary>
	public bool HasData() { return Rows.Count > 0; }

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		if (!String.IsNullOrEmpty(emptyText) && Rows.Count == 0)
			TextRenderer.DrawText(e.Graphics, emptyText, Font, DisplayRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		else if (!String.IsNullOrEmpty(nonEmptyText) && Rows.Count > 0)
			TextRenderer.DrawText(e.Graphics, nonEmptyText, Font, DisplayRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.WordBreak);
	}

	/// <summary>Shows the help text as the grid's tool tip; null takes it away.</summary>
	public void ShowGridHelpToolTip(string message)
	{
		if (helpToolTip == null)
		{
			if (message == null)
				return;
			helpToolTip = new ToolTip();
		}
		helpToolTip.SetToolTip(this, message);
	}

	public void ShowCaptionGridHelpToolTip(string message)
	{
		ShowGridHelpToolTip(message);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && helpToolTip != null)
		{
			helpToolTip.Dispose();
			helpToolTip = null;
		}
		base.Dispose(disposing);
	}

	#endregion

	#region Images

	/// <summary>The image the cells show for the icon id.</summary>
	public void AddCellImage(object iconId, Image image)
	{
		cellImages[iconId] = image;
		if (iconId is short || iconId is int || iconId is long)
		{
			long id = Convert.ToInt64(iconId);
			if (id >= Int16.MinValue && id <= Int16.MaxValue)
				SetImageForKey((short)id, image);
		}
	}

	public void SetCustomIcon(object iconId, Image image) { AddCellImage(iconId, image); }
	public void SetImageValue(object iconId, Image image) { AddCellImage(iconId, image); }

	#endregion

	#region What the user may do

	public bool AllowAddNew { get { return AllowAdd(); } set { AllowAdd(value); } }
	public bool AllowAddRows { get { return AllowAdd(); } set { AllowAdd(value); } }
	public bool AllowUserRecordInsert { get { return AllowAdd(); } set { AllowAdd(value); } }
	public void SetAllowAdd(bool value) { AllowAdd(value); }
	public void SetAllowAddNew(bool value) { AllowAdd(value); }
	public void SetAllowInsert(bool value) { AllowAdd(value); }

	public void SetAllowDelete(bool value) { AllowDelete = value; }
	public void SetShowDelete(bool value) { AllowDelete = value; }
	public bool ShowDeleteButton { get { return AllowDelete; } set { AllowDelete = value; } }
	public bool ShowDeleteMenuItem { get { return AllowDelete; } set { AllowDelete = value; } }

	public bool ShowAddButton { get { return AllowAdd(); } set { AllowAdd(value); } }

	public bool AllowEditing { get { return !ReadOnly; } set { ReadOnly = !value; } }
	public void SetAllowEdit(bool value) { ReadOnly = !value; }
	public void SetAllowUpdate(bool value) { ReadOnly = !value; }
	public void SetReadOnly(bool value) { ReadOnly = value; }
	public bool AllowAutoEdit { get { return EditMode == DataGridViewEditMode.EditOnEnter; } set { EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2; } }
	public bool RestrictReadOnlyColumns { get { return ReadOnly; } set { ReadOnly = value; } }

	public void SetAllowSort(bool value) { SetSortingLocked(!value); }
	public void SetSortingEnabled(bool value) { SetSortingLocked(!value); }
	public void SetSortingApplyToRows(bool value) { SetSortingLocked(!value); }

	public bool AllowRowFiltering { get { return GetFilterActive(); } set { SetShowFilterRow(value); } }
	public bool ShowFilterRow { get { return GetFilterActive(); } set { SetShowFilterRow(value); } }

	public void SetShowFilterRow(bool value)
	{
		SetFilterActive(value);
		ToggleFilterRow(value);
	}

	public bool ShowGroupByBox { get { return !DisplayLayout.GroupByBox.Hidden; } set { SetShowGroupByBox(value); } }
	public void SetShowGroupByBox(bool value) { DisplayLayout.GroupByBox.Hidden = !value; }
	public void SetShowGroupBy(bool value) { SetShowGroupByBox(value); }
	public void SetShowFilter(bool value) { SetShowFilterRow(value); }
	public void c(bool value) { SetShowGroupByBox(value); }
	public void u(bool value) { SetShowGroupByBox(value); }
	public void f(bool value) { SetShowFilterRow(value); }
	public void t(bool value) { SetShowFilterRow(value); }

	public bool ShowRowNumbers { get { return GetShowRecordNumbers(); } set { SetShowRecordNumbers(value); } }
	public void SetRowSelectors(bool value) { RowHeadersVisible = value; }
	// The designer's name for the row numbers in that place (its twin TeamRoleListView.cs sets ShowRowNumbers there).
	public void SetHideHeaders(bool value) { ShowRowNumbers = value; }
	public void SetFullRowSelect(bool value) { SelectionMode = value ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect; }
	public void SetAllowRowSelection(bool value) { SetSelectingEnabled(value); }
	public void SetAllowDrop(bool value) { AllowDrop = value; }
	public void SetAllowDragDrop(bool value) { SetRecordDragEnabled(value); AllowDrop = value; }
	public void SetShowGrid(bool value) { CellBorderStyle = value ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.None; }

	public bool AutoFitColumns { get { return AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; } set { SetAutoFitColumns(value); } }
	public void SetAutoFitColumns(bool value) { AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
	public void B(bool value) { SetAutoFitColumns(value); }
	public void SetAutoSizeColumns(bool value) { AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.None; }
	public void SetAutoSize(bool value) { AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None; }

	/// <summary>Makes the first row active once records are shown.</summary>
	public bool SelectFirstRow { get { return selectFirstRow; } set { selectFirstRow = value; } }
	/// <summary>Commits a changed row as soon as another row becomes active.</summary>
	public bool AutoSaveChanges { get { return autoSaveChanges; } set { autoSaveChanges = value; } }

	public bool ShowPrintDialog { get { return showPrintDialog; } set { showPrintDialog = value; } }
	public void SetAllowPrint(bool value) { allowPrint = value; }
	public bool PrintPreviewMenuEnabled { get { return allowPrint; } set { allowPrint = value; } }

	/// <summary>Printing is refused when the grid does not allow it.</summary>
	protected override void OnInitializePrint(CancelablePrintEventArgs e)
	{
		if (!allowPrint)
		{
			e.Cancel = true;
			return;
		}
		base.OnInitializePrint(e);
	}
	public void SetAllowExport(bool value) { allowExport = value; }

	/// <summary>Moves the position of the data source's currency manager with the active row.</summary>
	public bool SyncWithCurrencyManager { get { return syncWithCurrencyManager; } set { syncWithCurrencyManager = value; } }

	/// <summary>Set while the view searches the rows; the rows are not styled meanwhile.</summary>
	public bool SearchInProgress { get { return searchInProgress; } set { searchInProgress = value; } }

	/// <summary>The columns the grid never shows.</summary>
	public string[] RestrictedColumns
	{
		get { return restrictedColumns; }
		set
		{
			restrictedColumns = value;
			HideRestrictedColumns();
		}
	}

	private void HideRestrictedColumns()
	{
		if (restrictedColumns == null)
			return;
		foreach (string key in restrictedColumns)
		{
			if (key != null && Columns[key] != null)
				Columns[key].Visible = false;
		}
	}

	/// <summary>The keys (comma separated) of the columns left out when records are merged.</summary>
	public string MergeExcludedColumns { get { return mergeExcludedColumns; } set { mergeExcludedColumns = value ?? String.Empty; } }

	/// <summary>Sort order as kept in the settings: the key of the column to sort by.</summary>
	public void SetSortOrder(object order)
	{
		string key = order as string;
		if (key != null)
			SetSortColumn(key);
	}

	/// <summary>Shows or hides the caption bar.</summary>
	public void SetLabelBarVisible(bool value) { SetOption("LabelBarVisible", value); }
	public void SetHideEmptyBands(bool value) { SetOption("HideEmptyBands", value); }
	public void SetForceUpdate(bool value) { SetOption("ForceUpdate", value); }
	public bool PreserveSelectionsWithMenu { get { return GetOption("PreserveSelectionsWithMenu"); } set { SetOption("PreserveSelectionsWithMenu", value); } }
	public bool ShowRefresh { get { return GetOption("ShowRefresh"); } set { SetOption("ShowRefresh", value); } }
	public bool SaveLayout { get { return GetOption("SaveLayout"); } set { SetOption("SaveLayout", value); } }
	public bool EnableLayoutSaving { get { return GetOption("SaveLayout"); } set { SetOption("SaveLayout", value); } }
	public void SetShowSummaries(bool value) { SetOption("ShowSummaries", value); }
	public void SetShowToolbar(bool value) { SetOption("ShowToolbar", value); }
	public void SetShowConfigureButton(bool value) { SetOption("ShowConfigureButton", value); }
	public void SetShowNotifications(bool value) { SetOption("ShowNotifications", value); }
	public void SetAssembleRowsTable(bool value) { SetOption("AssembleRowsTable", value); }
	public bool SupportsPrioritization { get { return GetOption("SupportsPrioritization"); } set { SetOption("SupportsPrioritization", value); } }
	/// <summary>Shows the records as an outline (parents with their sub-records).</summary>
	public void SetOutlineMode(bool value) { SetOption("OutlineMode", value); }
	/// <summary>Shows the links between records (predecessors).</summary>
	public void SetLinkMode(bool value) { SetOption("LinkMode", value); }

	public string EventManagerName { get { return eventManagerName; } set { eventManagerName = value; } }
	public string RecordPrioritizerName { get { return recordPrioritizerName; } set { recordPrioritizerName = value; } }
	public void SetFilterName(string name) { filterName = name; }
	public void SetRecordFilterButton(string text) { filterButtonText = text; }
	public void SetRecordFilterText(string text) { filterName = text; }

	private void SetOption(string name, bool value) { options[name] = value; }

	private bool GetOption(string name)
	{
		object value = options[name];
		return value != null && (bool)value;
	}

	/// <summary>The context menu of the rows (a menu, or a control's context menu strip).</summary>
	public void SetContextMenu(object menu)
	{
		ContextMenuStrip strip = menu as ContextMenuStrip;
		if (strip == null && menu is Control)
			strip = ((Control)menu).ContextMenuStrip;
		ContextMenuStrip = strip;
	}

	/// <summary>The panel that shows the active record's text.</summary>
	public void SetPreviewPanel(Control panel)
	{
		previewPanel = panel;
		ShowPreview();
	}

	private void ShowPreview()
	{
		if (previewPanel == null)
			return;
		object record = GetActiveRow(false);
		previewPanel.Text = record != null ? record.ToString() : String.Empty;
	}

	public void SetToolTip(string text) { ShowGridHelpToolTip(String.IsNullOrEmpty(text) ? null : text); }
	public void SetStatusText(string text) { description = text; }
	public void SetShowCaption(bool value) { SetOption("LabelBarVisible", value); }
	public void SetCaptionVisible(bool value) { SetOption("LabelBarVisible", value); }
	public bool GroupByVisible { get { return ShowGroupByBox; } set { SetShowGroupByBox(value); } }
	public bool FilterVisible { get { return GetFilterActive(); } set { SetShowFilterRow(value); } }
	public string SortText { get { return sortColumn; } set { SetSortColumn(value); } }
	public string ObjectName { get { return layoutKey; } set { layoutKey = value; } }
	public string StringTable { get { return mergeExcludedColumns; } set { mergeExcludedColumns = value ?? String.Empty; } }
	public bool AllowDragging { get { return GetRecordDragEnabled(); } set { SetRecordDragEnabled(value); } }
	public bool RowSizing { get { return AllowUserToResizeRows; } set { AllowUserToResizeRows = value; } }
	public void SetMultiSelect(bool value) { MultiSelect = value; }
	public void SetAllowMultiSelect(bool value) { MultiSelect = value; }
	public void SetAllowSorting(bool value) { SetSortingLocked(!value); }
	/// <summary>Whether rows may be grouped by a column (the group-by box can be shown).</summary>
	public void SetAllowGrouping(bool value) { DropTarget target = GetDropTarget(); if (target != null) target.SetGroupingEnabled(value); }
	/// <summary>The group of layouts the grid's layout (SetLayoutKey) belongs to.</summary>
	public void SetLayoutGroup(string group) { layoutGroup = group; }
	private string layoutGroup;

	public bool HasSelection()
	{
		return HasSelectionOrActiveRow();
	}

	/// <summary>The records of the selected rows (the active row's when none is selected).</summary>
	public ArrayList GetSelectedItems()
	{
		ArrayList items = new ArrayList();
		foreach (UltraGridRow row in Selected.Rows)
		{
			GridRecord record = GetRecord(row);
			if (record != null)
				items.Add(record);
		}
		if (items.Count == 0 && GetRecord(ActiveRow) != null)
			items.Add(GetRecord(ActiveRow));
		return items;
	}

	public Infragistics.Win.AlphaBlendMode AlphaBlendMode { get { return alphaBlendMode; } set { alphaBlendMode = value; } }

	public void BeginInit() { ((ISupportInitialize)this).BeginInit(); }
	public void EndInit() { ((ISupportInitialize)this).EndInit(); }

	#endregion
}
