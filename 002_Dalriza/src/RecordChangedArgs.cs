using System;
using System.Data;

/// <summary>Tells listeners of a table which record changed and how.</summary>
public class RecordChangedArgs : EventArgs
{
	private GridRecord record;
	private DataRowAction action;
	private int childCount;
	private object parentRecordId;
	private int parentKey;

	public RecordChangedArgs(GridRecord record, DataRowAction action)
	{
		this.record = record;
		this.action = action;
	}

	public RecordChangedArgs(GridRecord record, DataRowAction action, int childCount) : this(record, action)
	{
		this.childCount = childCount;
	}

	public RecordChangedArgs(GridRecord record, DataRowAction action, object parentRecordId, int parentKey) : this(record, action)
	{
		this.parentRecordId = parentRecordId;
		this.parentKey = parentKey;
	}

	public GridRecord Record
	{
		get { return record; }
	}

	public DataRowAction Action
	{
		get { return action; }
	}

	public int ChildCount
	{
		get { return childCount; }
	}

	public object ParentRecordId
	{
		get { return parentRecordId; }
	}

	public int ParentKey
	{
		get { return parentKey; }
	}
}
