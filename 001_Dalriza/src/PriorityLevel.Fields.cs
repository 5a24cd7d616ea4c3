using System;

// The key field, the project link and the project cache of a priority level, read by
// PriorityLevel but declared nowhere (column names as the priority table's builder and the
// project selects use them).
public partial class PriorityLevel
{
	private Project3 masterProjectCache;
	private object masterProjectKey;

	[FieldMapping("PriorityId")]
	public virtual Guid PriorityId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
