using System;

// The key and link fields of a project objective that the Objective files read but do not
// declare (column names as the objective selects and the table builder use them).
public partial class Objective
{
	public virtual Guid ObjectiveId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ParentObjectiveId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
