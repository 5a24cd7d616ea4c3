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

	/// <summary>The percentage as text; text that gives no whole number leaves it as it is.</summary>
	public virtual string PercentCompletedText
	{
		get { return PercentCompleted.ToString(); }
		set { PercentCompleted = NumericParser.ParseInt32(value, PercentCompleted); }
	}

	/// <summary>The cost as currency text; text that gives no amount leaves it as it is.</summary>
	public virtual string ExpectedCostLowText
	{
		get { return ExpectedCostLow.ToString("C"); }
		set { ExpectedCostLow = ParseCost(value, ExpectedCostLow); }
	}

	public virtual string ExpectedCostHighText
	{
		get { return ExpectedCostHigh.ToString("C"); }
		set { ExpectedCostHigh = ParseCost(value, ExpectedCostHigh); }
	}

	public virtual string ActualCostText
	{
		get { return ActualCost.ToString("C"); }
		set { ActualCost = ParseCost(value, ActualCost); }
	}

	private static decimal ParseCost(string text, decimal current)
	{
		decimal value;
		return text != null && decimal.TryParse(text.Trim(), System.Globalization.NumberStyles.Currency, null, out value) ? value : current;
	}

	/// <summary>Days the task ends before its deadline; -1: none set (as the project's lead time).</summary>
	[FieldMapping("LeadTime")]
	public virtual int LeadTime
	{
		get { object o = this["LeadTime"]; return o is int ? (int)o : -1; }
		set { this["LeadTime"] = value; }
	}

	/// <summary>The lead time in days; empty when none is set (an empty text, or one that gives no number, clears it).</summary>
	public virtual string LeadTimeText
	{
		get { return LeadTime > -1 ? LeadTime.ToString() : string.Empty; }
		set { LeadTime = NumericParser.ParseInt32(value, -1); }
	}

	/// <summary>The recurrence of the task's dates; null when it has none.</summary>
	public virtual RecurrenceRule GetDateRange()
	{
		return RecurrenceRule.CreateInstance(BinRecurrenceData);
	}
}
