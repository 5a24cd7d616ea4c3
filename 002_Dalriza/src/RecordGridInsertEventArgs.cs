/*
 * Event data for inserting a record into a RecordGrid: source and target records, an optional
 * parent record, whether the insert appends, a cancel flag and the insert mode. Handlers can
 * replace the records and flags, but the insert mode is fixed at construction. IsHandled reports
 * whether the source record was replaced.
 */
using System;
using Dalriza.Record;

public class RecordGridInsertEventArgs : EventArgs
{
	private GridRecord _sourceRecord;

	private GridRecord _targetRecord;

	private GridRecord _parentRecord;

	private bool _isAppend;

	private bool _isCancelled;

	private RecordGridInsertMode _insertMode;

	/// <summary>
	/// Becomes true only through SetSourceRecord; changing the target, parent, append or cancel
	/// values leaves it unchanged.
	/// </summary>
	private bool _handled;

	public RecordGridInsertEventArgs(GridRecord sourceRecord, GridRecord targetRecord, bool isAppend, RecordGridInsertMode insertMode)
	{
		_sourceRecord = sourceRecord;
		_targetRecord = targetRecord;
		_isAppend = isAppend;
		_insertMode = insertMode;
		_handled = false;
	}
	
	public GridRecord GetSourceRecord()
	{
		return _sourceRecord;
	}

	public void SetSourceRecord(GridRecord value)
	{
		_sourceRecord = value;
		_handled = true;
	}

	public GridRecord GetTargetRecord()
	{
		return _targetRecord;
	}

	public void SetTargetRecord(GridRecord value)
	{
		_targetRecord = value;
	}

	public GridRecord GetParentRecord()
	{
		return _parentRecord;
	}

	public void SetParentRecord(GridRecord value)
	{
		_parentRecord = value;
	}

	public bool GetIsAppend()
	{
		return _isAppend;
	}

	public void SetIsAppend(bool value)
	{
		_isAppend = value;
	}

	public bool GetIsCancelled()
	{
		return _isCancelled;
	}

	public void SetIsCancelled(bool value)
	{
		_isCancelled = value;
	}

	public RecordGridInsertMode GetInsertMode()
	{
		return _insertMode;
	}

	public bool IsHandled()
	{
		return _handled;
	}
}
