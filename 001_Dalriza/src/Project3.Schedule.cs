using System;
using Dalriza.Achieve.PTA;

// The reminder fields of the project record that CopyFromTask and the deadline setter of Project3
// write, and the members of Project3 its schedule code calls: the parent and delegation tests,
// the lead time, the refresh of the stored schedule, the project's own schedule status and the
// move of a recurring project's occurrence to a new deadline.
public partial class ProjectRecord
{
	/// <summary>True when a new deadline is passed on to the scheduled tasks (the option to reschedule dates).</summary>
	public bool RecomputeChildDeadlines
	{
		get
		{
			PlannerDatabase database = this.Database;
			ViewContext sb = database != null ? database.ViewContext : null;
			return sb != null && sb.PerformDateSchedulingOnReschedule;
		}
	}

	/// <summary>The date the record was completed on (not valid while it is open).</summary>
	public DateTime GetCompletedOn()
	{
		return CompletedDate;
	}

	/// <summary>Completes the record on the given date; the record's CompletedDate setter brings the status along.</summary>
	public void SetCompleteWithSynchronize(DateTime date)
	{
		CompletedDate = date;
	}

	/// <summary>The date of the occurrence of its recurrence this project stands for.</summary>
	[FieldMapping("RecurrenceInstance")]
	public virtual DateTime RecurrenceInstance
	{
		get { return RecordFieldValues.GetDate(this["RecurrenceInstance"]); }
		set { this["RecurrenceInstance"] = RecordFieldValues.SetDate(value); }
	}

	/// <summary>True when the user set the reminder on or off himself (no automatic reminder then).</summary>
	[FieldMapping("ReminderSetUO")]
	public virtual bool ReminderSetUO
	{
		get { return RecordFieldValues.GetBool(this["ReminderSetUO"]); }
		set { this["ReminderSetUO"] = value; }
	}

	/// <summary>How often the reminder was snoozed since its time was last set.</summary>
	[FieldMapping("ReminderSnooze")]
	public virtual int ReminderSnooze
	{
		get { object o = this["ReminderSnooze"]; return o is int ? (int)o : 0; }
		set { this["ReminderSnooze"] = value; }
	}

	/// <summary>Days the project's tasks end before its deadline; -1: none set.</summary>
	[FieldMapping("LeadTime")]
	public virtual int LeadTime
	{
		get { object o = this["LeadTime"]; return o is int ? (int)o : -1; }
		set { this["LeadTime"] = value; }
	}

	/// <summary>The lead time as text for the outline grid; empty when none is set.</summary>
	public virtual string LeadTimeText
	{
		get { return LeadTime > -1 ? LeadTime.ToString() : string.Empty; }
		set { LeadTime = value == null || value.Trim().Length == 0 ? -1 : int.Parse(value.Trim()); }
	}
}

public partial class Project3
{
	/// <summary>True for a subproject.</summary>
	public bool HasParent
	{
		get { return ParentProject != null; }
	}

	public bool IsDelegated
	{
		get { return Status == ProjectStatus.Delegated; }
	}

	/// <summary>
	/// Brings the stored schedule data up to date: with invalidate the cached schedule is dropped,
	/// with propagate the update goes down to the subprojects and tasks, with notifyParents the
	/// ancestors refresh too.
	/// </summary>
	protected void SaveRecordData(bool invalidate, bool propagate, bool notifyParents)
	{
		if (invalidate)
			InvalidateCaches();
		if (propagate)
		{
			bool updated = false;
			PropagateScheduleUpdates(ref updated, false, null);
		}
		if (notifyParents)
			NotifyParentsChanged();
	}

	/// <summary>
	/// Where the project stands: by its own status and dates first; while these show it on
	/// schedule (or unscheduled), the most pressing state of its subprojects, then of its tasks.
	/// </summary>
	protected ProjectScheduleStatus ComputeScheduleStatus()
	{
		ProjectStatus status = Status;
		if (status == ProjectStatus.Completed || status == ProjectStatus.Cancelled)
			return ProjectScheduleStatus.Completed;
		if (status == ProjectStatus.Postponed)
			return ProjectScheduleStatus.Postponed;
		if (status == ProjectStatus.Waiting)
			return ProjectScheduleStatus.Waiting;

		DateTime today = DateTime.Today;
		if (HasDeadline)
		{
			DateTime deadline = Deadline.Date;
			if (deadline < today)
				return ProjectScheduleStatus.Overdue;
			if (deadline == today)
				return ProjectScheduleStatus.DueToday;
			if (deadline == today.AddDays(1))
				return ProjectScheduleStatus.DueTomorrow;
			if ((deadline - today).TotalDays <= TaskRecord.CloseToDeadlineDays)
				return ProjectScheduleStatus.CloseToDeadline;
		}
		if (IsValidDate(TargetEndDate) && TargetEndDate.Date < today)
			return ProjectScheduleStatus.BehindSchedule;

		ProjectScheduleStatus children = ComputeChildProjectSchedule();
		if (children != ProjectScheduleStatus.OnSchedule)
			return children;
		TaskScheduleStatus tasks = ComputeTaskSchedule();
		if (tasks != TaskScheduleStatus.OnSchedule)
			return (ProjectScheduleStatus)Enum.Parse(typeof(ProjectScheduleStatus), tasks.ToString());
		if (!HasDeadline && !IsValidDate(TargetEndDate))
			return ProjectScheduleStatus.NotScheduled;
		return ProjectScheduleStatus.OnSchedule;
	}

	/// <summary>
	/// A recurring project's deadline moved: the occurrence it stands for moves with it when the
	/// new deadline is an occurrence of its recurrence.
	/// </summary>
	protected void UpdateRIAndGo(DateTime newDeadline)
	{
		RecurrenceRule rule = Recurrence;
		if (rule != null && rule.IsOccurrence(newDeadline))
			RecurrenceInstance = newDeadline;
	}

	/// <summary>Effort booked on the project starts it as a cost does; effort has no price here, so ActualCost stays.</summary>
	public void AddActualCost(Duration effort)
	{
		if (!IsStarted)
			SetStartedStatus();

		PerformConsistencyCheck();
	}

	/// <summary>Lets the user edit the project's recurrence in the recurrence dialog and stores the result (none when removed).</summary>
	public void SetRecurrence(ViewContext context)
	{
		RecurrenceRule rule = Recurrence ?? new RecurrenceRule(DateTime.Today);
		using (ReminderDialog dialog = new ReminderDialog(rule))
		{
			dialog.ShowEditors(true);
			if (DialogHelper.ShowDialog(dialog, null) == System.Windows.Forms.DialogResult.OK)
			{
				BinRecurrenceData = dialog.IsNew() ? null : rule.ToBinary();
				IsRecurring = !dialog.IsNew();
			}
		}
	}
}
