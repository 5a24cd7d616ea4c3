using System;
using Dalriza.Achieve.BRANOLIO;

// The fields of the goal obstacle record that the rest of Obstacle reads but no file declares: its id
// (field 0, the column GetColumnValueOrNull reads), its goal and parent obstacle (by column), title,
// priority, outline state, completion and type.
public partial class Obstacle
{
	private object parentIdCacheKey;

	[FieldMapping("ObstacleId")]
	public virtual Guid ObstacleId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentObstacleId")]
	public virtual Guid ParentObstacleId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u00158).;96?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u00158).;96?\u0013>")] = RecordFieldValues.SetGuid(value); }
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

	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get { object o = this["Priority"]; return o is int ? Math.Min((int)o, 100000) : 100000; }
		set { this["Priority"] = value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get { object o = this["IsExpanded"]; return o is bool ? (bool)o : true; }
		set { this["IsExpanded"] = value; }
	}

	/// <summary>Whether the obstacle is overcome; ChildObstacle clears it upward, so it hides the read-only flag of the record base.</summary>
	[FieldMapping("IsCompleted")]
	public new virtual bool IsCompleted
	{
		get { return RecordFieldValues.GetBool(this["IsCompleted"]); }
		set { this["IsCompleted"] = value; }
	}

	[FieldMapping("Type")]
	public virtual GoalObstacleType Type
	{
		get { object o = this[StringDecoder.DecodeString("\u000E#*?")]; return o is int ? (GoalObstacleType)(int)o : default(GoalObstacleType); }
		set { this[StringDecoder.DecodeString("\u000E#*?")] = (int)value; }
	}
}
