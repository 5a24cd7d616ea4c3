using System;

// The key field, the project link and the project cache of a project category, read by
// ProjectCategory but declared nowhere (key column as ProjectCategory reads it from its rows;
// project link as the project selects use it).
public partial class ProjectCategory
{
	private Project3 subTableClone;
	private object subTableCloneParentKey;

	public virtual Guid CategoryId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
