using System;

// The dream and parent-goal links of a goal, read by ProjectMigrator but declared nowhere
// (columns as the goals table builder in DataSetBase.DreamAndGoalTables.cs names them).
public partial class GoalRecord
{
	public virtual Guid DreamId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001E(?;7\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001E(?;7\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ParentGoalId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u001D5;6\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u001D5;6\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
