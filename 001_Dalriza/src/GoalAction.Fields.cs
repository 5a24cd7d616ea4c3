using System;

// The key fields of the goal action record that the rest of GoalAction reads but no file
// declares: its id (field 0, the column GetColumnValueOrNull reads), its goal and its parent
// action (by column).
public partial class GoalAction
{
	[FieldMapping("ActionId")]
	public virtual Guid ActionId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("GoalId")]
	public virtual Guid GoalId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001D5;6\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001D5;6\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentActionId")]
	public virtual Guid ParentActionId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>The priority as a label (range letter and rank), as the progress review lists the actions.</summary>
	public virtual string PriorityText
	{
		get { return RecordBase.GetPriorityLabel(this.Priority, false); }
	}
}
