using System;
using Dalriza.Achieve.BRANOLIO;

// The fields of the goal record that the rest of GoalRecord, ProjectGoal and the goal form read but
// no file declares: its id (field 0, the column GetColumnValueOrNull reads), its result area, the
// texts (vision, purpose, strategy, baseline...), dates, priority, status and review schedule (by column).
public partial class GoalRecord
{
	[FieldMapping("GoalId")]
	public virtual Guid GoalId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ResultAreaId")]
	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Title")]
	public virtual string Title
	{
		get { return this["Title"] as string ?? string.Empty; }
		set { this["Title"] = value; }
	}

	[FieldMapping("Vision")]
	public virtual string Vision
	{
		get { return this["Vision"] as string ?? string.Empty; }
		set { this["Vision"] = value; }
	}

	[FieldMapping("Purpose")]
	public virtual string Purpose
	{
		get { return this["Purpose"] as string ?? string.Empty; }
		set { this["Purpose"] = value; }
	}

	[FieldMapping("Strategy")]
	public virtual string Strategy
	{
		get { return this["Strategy"] as string ?? string.Empty; }
		set { this["Strategy"] = value; }
	}

	[FieldMapping("Baseline")]
	public virtual string Baseline
	{
		get { return this["Baseline"] as string ?? string.Empty; }
		set { this["Baseline"] = value; }
	}

	[FieldMapping("LimitingFactor")]
	public virtual string LimitingFactor
	{
		get { return this["LimitingFactor"] as string ?? string.Empty; }
		set { this["LimitingFactor"] = value; }
	}

	[FieldMapping("KindOfPerson")]
	public virtual string KindOfPerson
	{
		get { return this["KindOfPerson"] as string ?? string.Empty; }
		set { this["KindOfPerson"] = value; }
	}

	[FieldMapping("ChangesRequired")]
	public virtual string ChangesRequired
	{
		get { return this["ChangesRequired"] as string ?? string.Empty; }
		set { this["ChangesRequired"] = value; }
	}

	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get { object o = this["Priority"]; return o is int ? (int)o : 100000; }
		set { this["Priority"] = value; }
	}

	[FieldMapping("Deadline")]
	public virtual DateTime Deadline
	{
		get { return RecordFieldValues.GetDate(this["Deadline"]); }
		set { this["Deadline"] = RecordFieldValues.SetDate(value); }
	}

	public virtual bool HasDeadline
	{
		get { return Deadline != DateTime.MinValue; }
	}

	[FieldMapping("TargetStartDate")]
	public virtual DateTime TargetStartDate
	{
		get { return RecordFieldValues.GetDate(this["TargetStartDate"]); }
		set { this["TargetStartDate"] = RecordFieldValues.SetDate(value); }
	}

	public virtual bool HasTargetStartDate
	{
		get { return TargetStartDate != DateTime.MinValue; }
	}

	[FieldMapping("ActualStartDate")]
	public virtual DateTime ActualStartDate
	{
		get { return RecordFieldValues.GetDate(this["ActualStartDate"]); }
		set { this["ActualStartDate"] = RecordFieldValues.SetDate(value); }
	}

	public virtual bool HasActualStartDate
	{
		get { return ActualStartDate != DateTime.MinValue; }
	}

	[FieldMapping("DateCompleted")]
	public virtual DateTime DateCompleted
	{
		get { return RecordFieldValues.GetDate(this["DateCompleted"]); }
		set { this["DateCompleted"] = RecordFieldValues.SetDate(value); }
	}

	public virtual bool HasDateCompleted
	{
		get { return DateCompleted != DateTime.MinValue; }
	}

	/// <summary>Whether the goal is reached; ProjectGoal sets it, so it hides the read-only flag of the record base.</summary>
	[FieldMapping("IsCompleted")]
	public new virtual bool IsCompleted
	{
		get { return RecordFieldValues.GetBool(this["IsCompleted"]); }
		set { this["IsCompleted"] = value; }
	}

	[FieldMapping("Status")]
	public virtual DreamGoalStatus Status
	{
		get { object o = this["Status"]; return o is int ? (DreamGoalStatus)(int)o : default(DreamGoalStatus); }
		set { this["Status"] = (int)value; }
	}

	[FieldMapping("ProgressReviewSchedule")]
	public virtual GoalReviewSchedule ProgressReviewSchedule
	{
		get { object o = this["ProgressReviewSchedule"]; return o is int ? (GoalReviewSchedule)(int)o : default(GoalReviewSchedule); }
		set { this["ProgressReviewSchedule"] = (int)value; }
	}

	/// <summary>Whether the goal is on the scorecard (the goals table's scorecard column).</summary>
	public virtual bool Scorecard
	{
		get { return RecordFieldValues.GetBool(this[StringDecoder.DecodeString("\t95(?9;(>")]); }
	}

	/// <summary>The priority as a label (range letter and rank), as the progress review shows it.</summary>
	public virtual string PriorityText
	{
		get { return RecordBase.GetPriorityLabel(this.Priority, false); }
	}
}
