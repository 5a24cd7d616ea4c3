using System;
using System.Collections;
using System.Data;

/// <summary>Undoes the deletion of data rows: the rows come back as they were before they were deleted.</summary>
public class DeleteOperation : CommandAction
{
	private ArrayList rows = new ArrayList();

	public DeleteOperation(string text) : base(text)
	{
	}

	/// <summary>Adds a row that is about to be deleted; its changes must have been accepted.</summary>
	public void AddRow(DataRow row)
	{
		rows.Add(row);
	}

	public override bool CanUndo()
	{
		return rows.Count > 0;
	}

	public override bool Undo()
	{
		bool undone = false;
		foreach (DataRow row in rows)
		{
			if (row.RowState == DataRowState.Deleted)
			{
				row.RejectChanges();
				undone = true;
			}
		}
		return undone;
	}

	public override bool CanRedo()
	{
		return rows.Count > 0;
	}

	public override bool Redo()
	{
		bool redone = false;
		foreach (DataRow row in rows)
		{
			if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
			{
				row.AcceptChanges();
				row.Delete();
				redone = true;
			}
		}
		return redone;
	}
}

/// <summary>Undoes a change of a record's ordinal. Made before the change: it keeps the old ordinal.</summary>
public class OrdinalOperation : CommandAction
{
	private GridRecord record;
	private int oldOrdinal;
	private int newOrdinal;

	public OrdinalOperation(string text, GridRecord record) : base(text)
	{
		this.record = record;
		this.oldOrdinal = record.GetOrdinal();
	}

	public override bool CanUndo()
	{
		return record.IsValid;
	}

	public override bool Undo()
	{
		if (!CanUndo())
			return false;
		newOrdinal = record.GetOrdinal();
		record.SetOrdinal(oldOrdinal, false);
		return true;
	}

	public override bool CanRedo()
	{
		return record.IsValid;
	}

	public override bool Redo()
	{
		if (!CanRedo())
			return false;
		record.SetOrdinal(newOrdinal, false);
		return true;
	}
}

/// <summary>Undoes a change of a record's parent. Made before the change: it keeps the old parent id.</summary>
public class ParentChangeAction : CommandAction
{
	private GridRecord record;
	private object oldParentId;
	private object newParentId;

	public ParentChangeAction(GridRecord record)
	{
		this.record = record;
		this.oldParentId = record.ParentId;
	}

	public override bool CanUndo()
	{
		return record.IsValid;
	}

	public override bool Undo()
	{
		if (!CanUndo())
			return false;
		newParentId = record.ParentId;
		record.SetParentId(oldParentId);
		return true;
	}

	public override bool CanRedo()
	{
		return record.IsValid;
	}

	public override bool Redo()
	{
		if (!CanRedo())
			return false;
		record.SetParentId(newParentId);
		return true;
	}
}

/// <summary>Undoes expanding or collapsing a record.</summary>
public class ExpansionStateAction : CommandAction
{
	private GridRecord record;
	private bool oldState;
	private bool newState;

	public ExpansionStateAction(GridRecord record, bool oldState, bool newState)
	{
		this.record = record;
		this.oldState = oldState;
		this.newState = newState;
	}

	public override bool CanUndo()
	{
		return true;
	}

	public override bool Undo()
	{
		record.SetExpansionState(oldState);
		return true;
	}

	public override bool CanRedo()
	{
		return true;
	}

	public override bool Redo()
	{
		record.SetExpansionState(newState);
		return true;
	}
}
