using System;
using Dalriza.Achieve.BRANOLIO;

// The fields of the goal belief record that the rest of Belief reads but no file declares: its id
// (field 0, the column GetColumnValueOrNull reads), its goal and parent belief (by column), title,
// priority and outline state.
public partial class Belief
{
	private object parentIdCacheKey;

	[FieldMapping("BeliefId")]
	public virtual Guid BeliefId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentBeliefId")]
	public virtual Guid ParentBeliefId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>")] = RecordFieldValues.SetGuid(value); }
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
}
