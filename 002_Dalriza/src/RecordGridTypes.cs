using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// How a record grid shows a table: its columns (ColumnInfo, in display order), row sizing,
/// filtering, sorting and grouping. The grid writes back the widths and positions the user gives
/// the columns.
/// </summary>
public class DropTarget
{
	private readonly ArrayList columns = new ArrayList();
	private readonly ArrayList groupByColumns = new ArrayList();
	private RowSizing rowSizing = RowSizing.Default;
	private int rowSizingAutoMaxLines;
	private bool allowRowFiltering;
	private bool autoFitColumns;
	private HeaderClickAction headerClickAction = HeaderClickAction.SortMulti;
	private bool groupingEnabled;
	private bool showGroupByBox;
	private bool active = true;

	private bool recordFieldsView;

	/// <summary>The plain view: the fields of the records' table, which the grid puts in when it is bound.</summary>
	public static DropTarget ForRecordFields()
	{
		DropTarget view = new DropTarget();
		view.recordFieldsView = true;
		return view;
	}

	/// <summary>True while the plain view waits for its record fields.</summary>
	public bool IsRecordFieldsView() { return recordFieldsView; }
	public void SetRecordFieldsView(bool value) { recordFieldsView = value; }

	public void AddColumn(ColumnInfo column)
	{
		columns.Add(column);
	}

	public void InsertColumns(int index, ICollection added)
	{
		columns.InsertRange(index, added);
	}

	/// <summary>The columns in display order.</summary>
	public ArrayList GetColumns()
	{
		return columns;
	}

	public ArrayList GetVisibleColumns()
	{
		ArrayList visible = new ArrayList();
		foreach (ColumnInfo column in columns)
		{
			if (column.IsVisible())
				visible.Add(column);
		}
		return visible;
	}

	/// <summary>The column with the key; null when there is none.</summary>
	public ColumnInfo GetColumnInfo(string key)
	{
		foreach (ColumnInfo column in columns)
		{
			if (column.GetKey() == key)
				return column;
		}
		return null;
	}

	public bool HasRowSizing() { return rowSizing != RowSizing.Default; }
	public RowSizing GetRowSizing() { return rowSizing; }
	public void SetRowSizing(RowSizing value) { rowSizing = value; }
	public bool HasRowSizingAutoMaxLines() { return rowSizingAutoMaxLines > 0; }
	public int GetRowSizingAutoMaxLines() { return rowSizingAutoMaxLines; }
	public void SetRowSizingAutoMaxLines(int value) { rowSizingAutoMaxLines = value; }
	public bool GetAllowRowFiltering() { return allowRowFiltering; }
	public void SetAllowRowFiltering(bool value) { allowRowFiltering = value; }
	public bool GetAutoFitColumns() { return autoFitColumns; }
	public void SetAutoFitColumns(bool value) { autoFitColumns = value; }
	public HeaderClickAction GetHeaderClickAction() { return headerClickAction; }
	public void SetHeaderClickAction(HeaderClickAction value) { headerClickAction = value; }
	public bool GetGroupingEnabled() { return groupingEnabled; }
	public void SetGroupingEnabled(bool value) { groupingEnabled = value; }
	public bool GetShowGroupByBox() { return showGroupByBox; }
	public void SetShowGroupByBox(bool value) { showGroupByBox = value; }
	/// <summary>The keys of the columns the rows are grouped by, in order.</summary>
	public ArrayList GetGroupByColumns() { return groupByColumns; }
	/// <summary>False while the definition is being changed; the grid then leaves its rows' sizes alone.</summary>
	public bool IsActive() { return active; }
	public void SetActive(bool value) { active = value; }

	/// <summary>Keeps the width the user gave the column, in characters of the grid's font.</summary>
	public void SetColumnWidthRatio(string key, double widthInCharacters)
	{
		ColumnInfo column = GetColumnInfo(key);
		if (column != null)
			column.SetWidth((int)Math.Round(widthInCharacters));
	}

	/// <summary>Puts the columns into the order of the positions (key to position) the grid shows them in; columns without one keep their order after them.</summary>
	public void SetColumnPositions(Hashtable positions)
	{
		ArrayList placed = new ArrayList(columns);
		placed.Sort(new PositionComparer(positions, columns));
		columns.Clear();
		columns.AddRange(placed);
	}

	private class PositionComparer : IComparer
	{
		private readonly Hashtable positions;
		private readonly ArrayList original;

		public PositionComparer(Hashtable positions, ArrayList original)
		{
			this.positions = positions;
			this.original = new ArrayList(original);
		}

		public int Compare(object x, object y)
		{
			int px = Position((ColumnInfo)x);
			int py = Position((ColumnInfo)y);
			return px != py ? px.CompareTo(py) : original.IndexOf(x).CompareTo(original.IndexOf(y));
		}

		private int Position(ColumnInfo column)
		{
			object position = positions[column.GetKey()];
			return position != null ? Convert.ToInt32(position) : int.MaxValue;
		}
	}
}

/// <summary>
/// How a record grid shows one column: key, caption, visibility, widths (in characters of the
/// grid's font), editing style, value list, validation values and the filter it starts with.
/// </summary>
public class ColumnInfo
{
	/// <summary>One condition of a column's starting filter.</summary>
	public class FilterCondition
	{
		private readonly FilterComparisionOperator comparisonOperator;
		private readonly object value;

		public FilterCondition(FilterComparisionOperator comparisonOperator, object value)
		{
			this.comparisonOperator = comparisonOperator;
			this.value = value;
		}

		public FilterComparisionOperator GetOperator() { return comparisonOperator; }
		public FilterComparisionOperator GetComparisonOperator() { return comparisonOperator; }
		public object GetValue() { return value; }
	}

	private readonly string key;
	private string caption;
	private bool visible = true;
	private bool multiLine;
	private int width;
	private int minWidth;
	private int maxWidth;
	private ColumnStyle style = ColumnStyle.Default;
	private string valueListName;
	private bool hyperlink;
	private bool dropDownList;
	private bool userNames;
	private bool autoSized;
	private bool sizable = true;
	private bool dateColumn;
	private string errorMessage;
	private readonly ArrayList filterConditions = new ArrayList();
	private FilterLogicalOperator logicalOperator = FilterLogicalOperator.And;
	private DefaultableBoolean allowRowFiltering = DefaultableBoolean.Default;
	private object minValue;
	private object maxValue;
	private Infragistics.Win.UltraWinGrid.Nullable nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
	private string nullText = String.Empty;

	public ColumnInfo(string key)
	{
		this.key = key;
	}

	public string GetKey() { return key; }
	/// <summary>The header text; null keeps the grid's own.</summary>
	public string GetCaption() { return caption; }
	public void SetCaption(string value) { caption = value; }
	public bool IsVisible() { return visible; }
	public void SetVisible(bool value) { visible = value; }
	public bool IsMultiLine() { return multiLine; }
	public void SetMultiLine(bool value) { multiLine = value; }
	public int GetWidth() { return width; }
	public void SetWidth(int value) { width = value; }
	public int GetMinWidth() { return minWidth; }
	public void SetMinWidth(int value) { minWidth = value; }
	/// <summary>The largest width; 0 for no limit.</summary>
	public int GetMaxWidth() { return maxWidth; }
	public void SetMaxWidth(int value) { maxWidth = value; }
	public ColumnStyle GetStyle() { return style; }
	public void SetStyle(ColumnStyle value) { style = value; }
	public bool HasValueList() { return !String.IsNullOrEmpty(valueListName); }
	public string GetValueListName() { return valueListName; }
	public void SetValueListName(string value) { valueListName = value; }
	public bool IsHyperlink() { return hyperlink; }
	public void SetHyperlink(bool value) { hyperlink = value; }
	/// <summary>True when the cells choose from the grid's list of names (AutoEdit).</summary>
	public bool HasDropDownList() { return dropDownList; }
	public void SetDropDownList(bool value) { dropDownList = value; }
	/// <summary>True when the column's value list shows the user names.</summary>
	public bool HasUserNames() { return userNames; }
	public void SetUserNames(bool value) { userNames = value; }
	/// <summary>True when a change of a cell's text resizes its row.</summary>
	public bool IsAutoSized() { return autoSized; }
	public void SetAutoSized(bool value) { autoSized = value; }
	public bool IsSizable() { return sizable; }
	public void SetSizable(bool value) { sizable = value; }
	public bool IsDateColumn() { return dateColumn; }
	public void SetDateColumn(bool value) { dateColumn = value; }
	/// <summary>The message shown when a value is not valid for the column; null for the grid's own.</summary>
	public string GetErrorMessage() { return errorMessage; }
	public void SetErrorMessage(string value) { errorMessage = value; }
	public ArrayList GetFilterConditions() { return filterConditions; }
	public void AddFilterCondition(FilterComparisionOperator comparisonOperator, object value) { filterConditions.Add(new FilterCondition(comparisonOperator, value)); }
	public FilterLogicalOperator GetLogicalOperator() { return logicalOperator; }
	public void SetLogicalOperator(FilterLogicalOperator value) { logicalOperator = value; }
	public DefaultableBoolean GetAllowRowFiltering() { return allowRowFiltering; }
	public void SetAllowRowFiltering(DefaultableBoolean value) { allowRowFiltering = value; }
	public object GetMinValue() { return minValue; }
	public void SetMinValue(object value) { minValue = value; }
	public object GetMaxValue() { return maxValue; }
	public void SetMaxValue(object value) { maxValue = value; }
	public Infragistics.Win.UltraWinGrid.Nullable GetNullable() { return nullable; }
	public void SetNullable(Infragistics.Win.UltraWinGrid.Nullable value) { nullable = value; }
	public string GetNullText() { return nullText; }
	public void SetNullText(string value) { nullText = value ?? String.Empty; }

	/// <summary>A width in characters in pixels, for the width of a character of the grid's font.</summary>
	public int ScaleWidth(int widthInCharacters, float characterWidth)
	{
		return (int)Math.Round(widthInCharacters * characterWidth);
	}
}

/// <summary>
/// Tells about a record the grid moves to or adds: the record, the record that was active, the
/// undo batch of the insert, the column to edit (Label), and whether the record opens for
/// editing. Handlers of the navigating event may cancel, or complete the record themselves.
/// </summary>
public class BindingInfo : EventArgs
{
	private readonly GridRecord record;
	private readonly GridRecord activeRecord;
	private readonly ExpansionBatch batch;
	private string label;
	private bool editable;
	private bool cancelled;
	private bool completed;

	public BindingInfo(GridRecord record) : this(record, null, null)
	{
	}

	public BindingInfo(GridRecord record, GridRecord activeRecord, ExpansionBatch batch)
	{
		this.record = record;
		this.activeRecord = activeRecord;
		this.batch = batch;
	}

	public GridRecord Record { get { return record; } }
	public GridRecord ActiveRecord { get { return activeRecord; } }
	public ExpansionBatch Batch { get { return batch; } }

	/// <summary>Sets the key of the column to edit.</summary>
	public void Label(string columnKey) { label = columnKey; }
	public string GetLabel() { return label; }
	public void IsEditable(bool value) { editable = value; }
	public bool IsEditable() { return editable; }
	public void Cancel() { cancelled = true; }
	public bool IsCancelled() { return cancelled; }
	/// <summary>Says that a handler completed the record; the grid then keeps it no longer pending.</summary>
	public void Complete() { completed = true; }
	public bool IsCompleted() { return completed; }

	// The names the views' record-inserted handlers use: the new record, the column to edit, and
	// marking the record as completed by the handler.
	public GridRecord GetRecord() { return record; }
	public string GetIgnoredColumn() { return label; }
	public void SetIgnoredColumn(string columnKey) { label = columnKey; }
	public void SetHandled(bool value) { completed = value; }
}

/// <summary>The scroll position of a grid (first row shown) and its active row, to be put back after a change.</summary>
public class ScrollHelper
{
	private readonly UltraGrid grid;
	private UltraGridRow firstRow;
	private UltraGridRow activeRow;

	public ScrollHelper(UltraGrid grid)
	{
		this.grid = grid;
		Save();
	}

	private void Save()
	{
		firstRow = grid.ActiveRowScrollRegion != null ? grid.ActiveRowScrollRegion.FirstRow : null;
		activeRow = grid.ActiveRow;
	}

	/// <summary>Puts the saved first row and active row back, when they are still in the grid.</summary>
	public void Restore(bool activate)
	{
		if (firstRow != null && !firstRow.Disposed && grid.ActiveRowScrollRegion != null)
			grid.ActiveRowScrollRegion.FirstRow = firstRow;
		if (activate && activeRow != null && !activeRow.Disposed)
			grid.ActiveRow = activeRow;
	}

	/// <summary>Takes the grid's present position as the one to keep (with restore, puts the kept one back first).</summary>
	public void SynchronizeHTMLWithTextBox(bool restore)
	{
		if (restore)
			Restore(false);
		Save();
	}
}

/// <summary>The date editor of the record grid's date columns; typed dates are read by DateInputFilter.</summary>
public class CustomDateTimeEditor : DateTimeEditor
{
	/// <summary>Reads typed dates: the user's date format first, then any date form; "t" (or empty) for today, "+n"/"-n" for days from today.</summary>
	public class DateInputFilter
	{
		/// <summary>The date the text gives; DBNull (success true) for an empty text, null (success false) when it is no date.</summary>
		public static object ParseDateValue(string text, ref bool success)
		{
			string trimmed = text == null ? String.Empty : text.Trim();
			success = true;
			if (trimmed.Length == 0)
				return DBNull.Value;
			if (String.Equals(trimmed, "t", StringComparison.OrdinalIgnoreCase))
				return DateTime.Today;
			int days;
			if ((trimmed[0] == '+' || trimmed[0] == '-') && Int32.TryParse(trimmed, NumberStyles.AllowLeadingSign, CultureInfo.CurrentCulture, out days))
				return DateTime.Today.AddDays(days);
			DateTime date;
			if (DateTime.TryParseExact(trimmed, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
				|| DateTime.TryParse(trimmed, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
				return date;
			success = false;
			return null;
		}
	}
}

/// <summary>
/// The patterns of the grid's date column filters, read from the program's string resources
/// under their names; the resources do not ship, so each stands as a pattern no value matches.
/// </summary>
public class GridFilterStrings
{
	private const string NoMatch = "(?!)";

	public static readonly string const_fclsEFXGridMain_4 = TextFormatter.Format("const_fclsEFXGridMain_4", NoMatch);
	public static readonly string const_fclsEFXGridMain_6 = TextFormatter.Format("const_fclsEFXGridMain_6", NoMatch);
	public static readonly string const_fclsEFXGridMain_7 = TextFormatter.Format("const_fclsEFXGridMain_7", NoMatch);
	public static readonly string const_fclsEFXGridMain_8 = TextFormatter.Format("const_fclsEFXGridMain_8", NoMatch);
	public static readonly string const_fclsEFXGridMain_9 = TextFormatter.Format("const_fclsEFXGridMain_9", NoMatch);
	public static readonly string const_fclsEFXGridMain_16 = TextFormatter.Format("const_fclsEFXGridMain_16", NoMatch);
	public static readonly string const_fclsEFXGridMain_18 = TextFormatter.Format("const_fclsEFXGridMain_18", NoMatch);
	public static readonly string const_fclsEFXGridMain_19 = TextFormatter.Format("const_fclsEFXGridMain_19", NoMatch);
	public static readonly string const_fclsEFXGridMain_21 = TextFormatter.Format("const_fclsEFXGridMain_21", NoMatch);
	public static readonly string const_fclsEFXGridMain_22 = TextFormatter.Format("const_fclsEFXGridMain_22", NoMatch);
	public static readonly string const_fclsEFXGridMain_23 = TextFormatter.Format("const_fclsEFXGridMain_23", NoMatch);
}
