using System;
using Dalriza.Achieve.BRANOLIO;

// The fields of the dream record that the rest of Dream2 and its derived DreamGoal and GoalDream
// read but no file declares: its id (field 0, the column GetColumnValueOrNull reads), parent dream,
// result area, title, status, completion and outline state (by column), and the caches of its
// related records.
public partial class Dream2
{
	private ResultArea _dreamResultArea;
	private object _dreamResultAreaId;
	private DreamGoal _dreamMasterParent;
	private object cachedMasterParentDreamId;
	private ChildDreamCollection _childDreams;
	private DreamImpactCollection _dreamImpacts;
	private DreamTeamCollection _dreamTeam;

	[FieldMapping("DreamId")]
	public virtual Guid DreamId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentDreamId")]
	public virtual Guid ParentDreamId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>")] = RecordFieldValues.SetGuid(value); }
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

	[FieldMapping("Status")]
	public virtual DreamGoalStatus Status
	{
		get { object o = this["Status"]; return o is int ? (DreamGoalStatus)(int)o : default(DreamGoalStatus); }
		set { this["Status"] = (int)value; }
	}

	[FieldMapping("Definition")]
	public virtual string Definition
	{
		get { return this["Definition"] as string ?? string.Empty; }
		set { this["Definition"] = value; }
	}

	[FieldMapping("Purpose")]
	public virtual string Purpose
	{
		get { return this["Purpose"] as string ?? string.Empty; }
		set { this["Purpose"] = value; }
	}

	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get { object o = this["Priority"]; return o is int ? (int)o : 100000; }
		set { this["Priority"] = value; }
	}

	/// <summary>Whether the dream is fulfilled; DreamGoal and GoalDream set it, so it hides the read-only flag of the record base.</summary>
	[FieldMapping("IsCompleted")]
	public new virtual bool IsCompleted
	{
		get { return RecordFieldValues.GetBool(this["IsCompleted"]); }
		set { this["IsCompleted"] = value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get { return RecordFieldValues.GetBool(this["IsExpanded"]); }
		set { this["IsExpanded"] = value; }
	}
}
