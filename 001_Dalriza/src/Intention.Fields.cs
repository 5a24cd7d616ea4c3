using System;

// The key fields of the limiting belief record that the rest of Intention reads but no file
// declares: its id (field 0, the column GetColumnValueOrNull reads) and its goal (by column).
public partial class Intention
{
	[FieldMapping("BeliefId")]
	public virtual Guid BeliefId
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
}
