using System;

// The caches of the metric that the rest of MetricTask uses but no file declares, under the names
// the code gives them: the date and index of the last contribution target looked up, and the
// metric's tracking history.
public partial class MetricTask
{
	private DateTime cpz;
	private long cqa;
	private MetricHistory metricHistory;
	// The metric's reminder and recurrence dates (columns 29, 30, 32 and 39 of the metrics table,
	// whose Has... flags MetricBase reads).
	[FieldMapping("ReminderTime")]
	public virtual DateTime ReminderTime
	{
		get { return RecordFieldValues.GetDate(this[29]); }
		set { this[29] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("LastExpiredReminderDateTime")]
	public virtual DateTime LastExpiredReminderDateTime
	{
		get { return RecordFieldValues.GetDate(this[30]); }
		set { this[30] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("RecurrenceStart")]
	public virtual DateTime RecurrenceStart
	{
		get { return RecordFieldValues.GetDate(this[32]); }
		set { this[32] = RecordFieldValues.SetDate(value); }
	}

	[FieldMapping("RecurrenceRangeEnd")]
	public virtual DateTime RecurrenceRangeEnd
	{
		get { return RecordFieldValues.GetDate(this[39]); }
		set { this[39] = RecordFieldValues.SetDate(value); }
	}

	/// <summary>The name of the metric's owner (its project).</summary>
	public string OwnerText
	{
		get { return GetOwnerName(Database, OwnerId, OwnerType); }
	}

	/// <summary>
	/// When the reminder is due: for a recurring metric the next day of the series after the last
	/// expired reminder (at the reminder's time of day; DateTime.MaxValue when the series has
	/// ended), else the reminder time.
	/// </summary>
	public virtual DateTime GetReminderDueTime()
	{
		DateTime time = ReminderTime;
		if (HasRecurrence)
		{
			if (!HasLastExpiredReminderDateTime)
				LastExpiredReminderDateTime = DateTime.Today.AddDays(-1);
			DateTime date = LastExpiredReminderDateTime.Date;
			if (!GetNextReminderDate(HasLastExpiredReminderDateTime, ref date))
				return DateTime.MaxValue;
			time = DurationParser.CombineDateAndTime(date, time);
		}
		return time;
	}

	/// <summary>The last day of the metric's series (DateTime.MaxValue when it does not end); the reminder time without one.</summary>
	private DateTime GetLastOccurrenceDate()
	{
		RecurrenceRule rule = GetRecordTypeCode();
		return rule != null ? rule.RangeEnd : ReminderTime;
	}

	/// <summary>
	/// The target a total metric should have reached at date: the target spread evenly over
	/// period days from start (all of it once end or the whole period is past).
	/// </summary>
	private static double GetProratedTarget(DateTime date, DateTime start, DateTime end, double period, double target)
	{
		if (date >= end || period <= 0d)
			return target;
		if (date <= start)
			return 0d;
		return Math.Min(target, target * (date - start).TotalDays / period);
	}
}
