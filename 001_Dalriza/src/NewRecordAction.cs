using System;

/// <summary>
/// The undoable action of a view's "new item" command: the record was already added to its table
/// when it was made; undoing the action deletes it again.
/// </summary>
public class NewRecordAction : CommandAction
{
	private RecordBase record;

	public NewRecordAction(string text, RecordBase record) : base(text)
	{
		this.record = record;
	}

	public RecordBase Record
	{
		get { return record; }
	}

	public override bool CanUndo()
	{
		return record != null && record.IsValid;
	}

	public override bool Undo()
	{
		if (!CanUndo())
			return false;
		record.DeleteRecord(false, true);
		return true;
	}
}
