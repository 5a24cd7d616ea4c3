using System;

// The fields of the belief record (BeliefRecord, the base of BeliefView) that the rest of BeliefRecord reads
// but no file declares: its id (column of GetBeliefDataValue), parent belief and goal (by column), title,
// priority and outline state, and the caches of its related records.
public partial class BeliefRecord
{
	private ProjectGoal cachedParentGoal;
	private object cachedParentGoalKey;
	private BeliefView cachedMasterParentBelief;
	private object cachedMasterParentBeliefKey;
	private BeliefRecord.BeliefChildren childBeliefsCollection;

	[FieldMapping("BeliefId")]
	public virtual Guid BeliefId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0018?63?<\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0018?63?<\u0013>")] = RecordFieldValues.SetGuid(value); }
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
		get { object o = this["Priority"]; return o is int ? (int)o : 0; }
		set { this["Priority"] = value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get { object o = this["IsExpanded"]; return o is bool ? (bool)o : true; }
		set { this["IsExpanded"] = value; }
	}

	public partial class BeliefParentStateSnapshot
	{
		private Guid savedGoalId;
	}
}
