using System;
using System.Data;

/// <summary>
/// Tells which record of a table was finished (added, changed or deleted) and how; the reminder
/// manager reloads its reminders from it.
/// </summary>
public class NoteEditPanel : EventArgs
{
	private readonly object row;
	private readonly DataRowAction rowAction;

	public NoteEditPanel(object row, DataRowAction rowAction)
	{
		this.row = row;
		this.rowAction = rowAction;
	}

	/// <summary>The record (or row) the action was done on.</summary>
	public object Row
	{
		get { return row; }
	}

	public DataRowAction RowAction
	{
		get { return rowAction; }
	}
}
