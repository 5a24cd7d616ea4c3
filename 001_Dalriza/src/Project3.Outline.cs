using System;
using Dalriza.Achieve.PTA;

// What the master outline reads and sets on a project beyond its stored fields: the texts of its
// status and schedule state, and its kind when it is made as a dream or a goal.
public partial class Project3
{
	// Ids of the project rows' cell images; the static constructor gives their values.
	public static readonly short attachmentIconId;
	public static readonly short recurrenceIconId;
	public static readonly short notesIconId;
	public static readonly short deferredIconId;
	public static readonly short goalIconId;
	public static readonly short dreamIconId;

	/// <summary>
	/// The project's status as the grids show it.
	/// </summary>
	public virtual string AbbreviatedStatusText
	{
		get { return this.StatusText; }
		set { this.StatusText = value; }
	}

	/// <summary>
	/// The project's schedule state as the grids show it.
	/// </summary>
	public virtual string ScheduleStatusText
	{
		get { return TaskRecord.DescriptionOf(this.ScheduleStatus); }
	}

	/// <summary>
	/// Makes the project a dream; with markModified the change counts as an edit of the record.
	/// </summary>
	public void SetDreamType(bool markModified)
	{
		this.SetProjectType(ProjectGoalType.Dream, markModified);
	}

	/// <summary>
	/// Makes the project a goal; with markModified the change counts as an edit of the record.
	/// </summary>
	public void SetGoalType(bool markModified)
	{
		this.SetProjectType(ProjectGoalType.Goal, markModified);
	}

	private void SetProjectType(ProjectGoalType type, bool markModified)
	{
		if (this.ProjectType == type)
			return;
		this.ProjectType = type;
		if (markModified)
			this.DateModified = DateTime.Now;
	}
}
