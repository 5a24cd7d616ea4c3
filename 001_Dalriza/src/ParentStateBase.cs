using System;

/// <summary>
/// The base of the parent-state snapshots that records return from SaveParentState: it keeps the
/// id of the record's parent, so that RestoreParentState can put the record back under it.
/// The record classes read and write that id under several names; all of them reach the one value.
/// </summary>
public class ParentStateBase
{
	private object savedParentId;

	public ParentStateBase(object parentId)
	{
		savedParentId = parentId;
	}

	public object IdValue
	{
		get { return savedParentId; }
		set { savedParentId = value; }
	}

	public object BaseParentState
	{
		get { return savedParentId; }
		set { savedParentId = value; }
	}

	public object SavedValue
	{
		get { return savedParentId; }
		set { savedParentId = value; }
	}

	public object SaveKey
	{
		get { return savedParentId; }
	}

	public object ParentId
	{
		get { return savedParentId; }
		set { savedParentId = value; }
	}

	public object ParentHistoryEntryId
	{
		get { return savedParentId; }
		set { savedParentId = value; }
	}

	public object ParentActionId
	{
		get { return savedParentId; }
		set { savedParentId = value; }
	}

	public void SaveState(object parentId) { savedParentId = parentId; }
	public object RestoreState() { return savedParentId; }
	public object GetSavedState() { return savedParentId; }

	public void SaveParentKey(object parentId) { savedParentId = parentId; }
	public object GetSavedParentKey() { return savedParentId; }

	public void SaveParentState(object parentId) { savedParentId = parentId; }
	public object RestoreParentState() { return savedParentId; }

	public void SetKeyValue(object parentId) { savedParentId = parentId; }
	public object GetKeyValue() { return savedParentId; }

	public void SetParentId(object parentId) { savedParentId = parentId; }
	public object GetParentId() { return savedParentId; }
	public object getParentId() { return savedParentId; }

	public void SetId(object parentId) { savedParentId = parentId; }
	public void SetParentValue(object parentId) { savedParentId = parentId; }
	public object GetParentValue() { return savedParentId; }
	public object GetId() { return savedParentId; }

	public void Save(object parentId) { savedParentId = parentId; }
	public object GetOriginalParentId() { return savedParentId; }
	public object Parent() { return savedParentId; }

	public void SaveBaseState(object parentId) { savedParentId = parentId; }

	public void a(object parentId) { savedParentId = parentId; }
	public object a() { return savedParentId; }
}
