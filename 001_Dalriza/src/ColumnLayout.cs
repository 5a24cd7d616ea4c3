using System;

/// <summary>
/// The columns a week page lays its record grid out with (NoteItemView.SetRecordView): the
/// columns in order and whether the user may sort by them and resize them.
/// </summary>
public class ColumnLayout : DropTarget
{
	private readonly string name;
	private readonly long id;
	private bool allowResizing = true;

	public ColumnLayout(string name, long id)
	{
		this.name = name;
		this.id = id;
	}

	/// <summary>A click on a header sorts by the column (else it selects).</summary>
	public bool AllowSorting
	{
		get { return GetHeaderClickAction() == Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti; }
		set { SetHeaderClickAction(value ? Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti : Infragistics.Win.UltraWinGrid.HeaderClickAction.Select); }
	}

	/// <summary>The user may resize the columns (the columns added so far and those added later).</summary>
	public bool AllowResizing
	{
		get { return allowResizing; }
		set
		{
			allowResizing = value;
			foreach (ColumnInfo column in GetColumns())
				column.SetSizable(value);
		}
	}

	public new void AddColumn(ColumnInfo column)
	{
		column.SetSizable(allowResizing);
		base.AddColumn(column);
	}
}

/// <summary>
/// One column of a ColumnLayout: its id and key, its widths in characters of the grid's font
/// (smallest, largest - negative for no limit - and the one it starts with), caption, tool tip,
/// the type of its values and whether it starts hidden.
/// </summary>
public class ColumnDefinition : ColumnInfo
{
	private readonly Guid id;
	private string toolTipText;
	private Type valueType;

	public ColumnDefinition(Guid id, string key, double minWidth, double maxWidth, double width) : base(key)
	{
		this.id = id;
		SetMinWidth((int)Math.Round(minWidth));
		SetMaxWidth(maxWidth < 0 ? 0 : (int)Math.Round(maxWidth));
		SetWidth((int)Math.Round(width));
	}

	public string Caption
	{
		get { return GetCaption(); }
		set { SetCaption(value); }
	}

	public string ToolTipText
	{
		get { return toolTipText; }
		set { toolTipText = value; }
	}

	/// <summary>The type of the column's values.</summary>
	public Type ValueType
	{
		get { return valueType; }
		set { valueType = value; }
	}

	public bool Hidden
	{
		get { return !IsVisible(); }
		set { SetVisible(!value); }
	}
}
