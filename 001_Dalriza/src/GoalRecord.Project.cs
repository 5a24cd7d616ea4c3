using System;

// The goal's link to the project it is connected to (GoalRecord.Project, ProjectGoal) and the goal's
// definition text, which Project3 and the progress review read and write.
public partial class GoalRecord
{
	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Definition")]
	public virtual string Definition
	{
		get { return this["Definition"] as string ?? string.Empty; }
		set { this["Definition"] = value; }
	}
}
