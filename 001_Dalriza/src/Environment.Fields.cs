using System;

// The fields of the goal environment record that the rest of Environment and the goal form read
// but no file declares: its id (field 0, the column GetColumnValueOrNull reads), its goal (by
// column), title and description.
public partial class Environment
{
	[FieldMapping("EnvironmentId")]
	public virtual Guid EnvironmentId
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

	[FieldMapping("Title")]
	public virtual string Title
	{
		get { return this["Title"] as string ?? string.Empty; }
		set { this["Title"] = value; }
	}

	[FieldMapping("Description")]
	public virtual string Description
	{
		get { return this["Description"] as string ?? string.Empty; }
		set { this["Description"] = value; }
	}
}
