using System;

// The task's values as the schedule page, the task details form and the outline show them in their
// text fields: costs, percentage, lead time and the recurrence the dates follow.
public partial class TaskRecord
{
	/// <summary>True if the DeferredDate field contains a value, otherwise false.</summary>
	public virtual bool HasDeferredDate
	{
		get { return !(this["DeferredDate"] is DBNull); }
	}

	public virtual string PercentCompletedText
	{
		get { return PercentCompleted.ToString(); }
	}

	public virtual string ExpectedCostLowText
	{
		get { return ExpectedCostLow.ToString("C"); }
	}

	public virtual string ExpectedCostHighText
	{
		get { return ExpectedCostHigh.ToString("C"); }
	}

	public virtual string ActualCostText
	{
		get { return ActualCost.ToString("C"); }
	}

	/// <summary>Days the task ends before its deadline; -1: none set (as the project's lead time).</summary>
	[FieldMapping("LeadTime")]
	public virtual int LeadTime
	{
		get { object o = this["LeadTime"]; return o is int ? (int)o : -1; }
		set { this["LeadTime"] = value; }
	}

	/// <summary>The lead time in days; empty when none is set (an empty text clears it).</summary>
	public virtual string LeadTimeText
	{
		get { return LeadTime > -1 ? LeadTime.ToString() : string.Empty; }
		set { LeadTime = value == null || value.Trim().Length == 0 ? -1 : int.Parse(value.Trim()); }
	}

	/// <summary>The recurrence of the task's dates; null when it has none.</summary>
	public virtual RecurrenceRule GetDateRange()
	{
		return RecurrenceRule.CreateInstance(BinRecurrenceData);
	}
}
