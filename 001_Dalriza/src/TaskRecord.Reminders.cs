using System;
using System.Collections;
using Dalriza.Record;

// The task's reminder and recurrence fields, the lead-time source of its deadline, its attachments
// and the scheduling members Project3 calls on its tasks (CopyFromTask, the schedule status, the
// propagation of schedule updates and of a changed deadline).
public partial class TaskRecord
{
	[FieldMapping("BinRecurrenceData")]
	public virtual byte[] BinRecurrenceData
	{
		get { return this["BinRecurrenceData"] as byte[]; }
		set { this["BinRecurrenceData"] = value != null ? (object)value : DBNull.Value; }
	}

	/// <summary>The date of the occurrence of its recurrence this task stands for.</summary>
	[FieldMapping("RecurrenceInstance")]
	public virtual DateTime RecurrenceInstance
	{
		get { return RecordFieldValues.GetDate(this["RecurrenceInstance"]); }
		set { this["RecurrenceInstance"] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("ReminderSet")]
	public virtual bool ReminderSet
	{
		get { return RecordFieldValues.GetBool(this["ReminderSet"]); }
		set { this["ReminderSet"] = value; }
	}

	/// <summary>True when the user set the reminder on or off himself (no automatic reminder then).</summary>
	[FieldMapping("ReminderSetUO")]
	public virtual bool ReminderSetUO
	{
		get { return RecordFieldValues.GetBool(this["ReminderSetUO"]); }
		set { this["ReminderSetUO"] = value; }
	}

	[FieldMapping("ReminderDateTime")]
	public virtual DateTime ReminderDateTime
	{
		get { return RecordFieldValues.GetDate(this["ReminderDateTime"]); }
		set { this["ReminderDateTime"] = RecordFieldValues.SetDate(value); }
	}

	/// <summary>How often the reminder was snoozed since its time was last set.</summary>
	[FieldMapping("ReminderSnooze")]
	public virtual int ReminderSnooze
	{
		get { object o = this["ReminderSnooze"]; return o is int ? (int)o : 0; }
		set { this["ReminderSnooze"] = value; }
	}

	[PropertyMapping("DeadlineLeadTimeSource")]
	public virtual Dalriza.Achieve.PTA.DeadlineLeadTimeSource DeadlineLeadTimeSource
	{
		get
		{
			object o = this["DeadlineLeadTimeSource"];
			return o is int ? (Dalriza.Achieve.PTA.DeadlineLeadTimeSource)(int)o : Dalriza.Achieve.PTA.DeadlineLeadTimeSource.None;
		}
		set { this["DeadlineLeadTimeSource"] = (int)value; }
	}

	/// <summary>The task's attachment records.</summary>
	public virtual ArrayList Attachments
	{
		get
		{
			PlannerDatabase database = Database;
			if (database == null)
				return new ArrayList(0);
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), RecordFilterOperator.Equal, TaskId);
			return database.TableOf(DataSetBase.RecordType.TaskAttachmentsTable).Select(criteria);
		}
	}

	/// <summary>True when the task takes part in date scheduling: it has a start, an end or a deadline.</summary>
	public virtual bool IsScheduled
	{
		get { return HasDeadline || HasTargetStartDate || HasTargetEndDate; }
	}

	/// <summary>True when the task sums up subtasks.</summary>
	public virtual bool IsSummary
	{
		get { return GetChildTaskCount() > 0; }
	}

	/// <summary>
	/// Fits the task into a new deadline of its project: the deadline becomes end, and a planned
	/// start after start is moved to start.
	/// </summary>
	public virtual void SetBusyForDate(DateTime start, DateTime end)
	{
		BeginEdit();
		this[9] = RecordFieldValues.SetDate(end);
		if (HasTargetStartDate && TargetStartDate > start)
			TargetStartDate = start;
		EndEdit(true);
	}

	/// <summary>
	/// Passes a schedule update down to the scheduled subtasks (those in tasksToModify, all with
	/// null); when one of them changed, dataUpdated is set and, with addDateModified, the task is
	/// marked modified.
	/// </summary>
	public virtual void UpdateTaskSchedule(ref bool dataUpdated, bool addDateModified, Hashtable tasksToModify)
	{
		bool childUpdated = false;
		foreach (TaskRecord child in ChildTasks.ToArrayList())
		{
			if (child.IsScheduled && (tasksToModify == null || tasksToModify.ContainsKey(child.TaskId)))
				child.UpdateTaskSchedule(ref childUpdated, addDateModified, tasksToModify);
		}
		if (IsDirty)
			childUpdated = true;
		if (childUpdated)
		{
			dataUpdated = true;
			if (addDateModified)
				DateModified = DateTime.Now;
		}
	}

	/// <summary>
	/// The reminder time after the deadline moved from oldDeadline to newDeadline: a reminder that
	/// was set keeps its distance to the deadline; otherwise the reminder falls on the new deadline's
	/// day at the task reminder time of the options (the deadline itself without options).
	/// </summary>
	public static DateTime CalcNewReminderDT(DateTime newDeadline, DateTime oldDeadline, DateTime currentReminder, ViewContext options)
	{
		if (RecordBase.IsValidDate(currentReminder) && RecordBase.IsValidDate(oldDeadline))
			return currentReminder + (newDeadline - oldDeadline);
		if (options != null)
			return newDeadline.Date + options.TaskReminderTime.TimeOfDay;
		return newDeadline;
	}

	/// <summary>Lets the user edit the task's recurrence in the recurrence dialog and stores the result (none when removed).</summary>
	public void SetTaskRecurrence(ViewContext context)
	{
		RecurrenceRule rule = RecurrenceRule.CreateInstance(BinRecurrenceData) ?? new RecurrenceRule(DateTime.Today);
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
