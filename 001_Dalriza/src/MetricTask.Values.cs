using System.Collections;
using Dalriza.Achieve.BRANOLIO;

/// <summary>The value a metric has reached from its tracked entries, and how values show.</summary>
public partial class MetricTask
{
	/// <summary>The value the text gives; 0 when it is no number (the forms check it with IsNumeric first).</summary>
	public static double ParseNumber(string text)
	{
		return ParseValue(text, false);
	}

	/// <summary>The text a value shows as.</summary>
	public static string ToDisplayString(double value)
	{
		return FormatValue(value);
	}

	/// <summary>
	/// The value the metric has reached from its tracked entries, in their order (the metric's own
	/// history when none are given): a cumulative metric adds the entries up, an entry that gives a
	/// new total starts the sum again from its value; a total or instance metric stands at its
	/// latest entry.
	/// </summary>
	public static double GetCurrentValue(MetricType type, MetricTask metric, IEnumerable entries)
	{
		if (entries == null)
			entries = metric != null ? metric.GetMetricHistory() : null;
		if (entries == null)
			return 0d;
		double value = 0d;
		foreach (MetricTrackingEntry entry in entries)
		{
			if (type == MetricType.Cumulative && entry.Type != MetricTrackingEntryType.NewTotal)
				value += entry.Value;
			else
				value = entry.Value;
		}
		return value;
	}

	/// <summary>The progress text of a metric: the value it has reached, as shown.</summary>
	public static string GetDefaultProgressString(MetricType type, MetricTask metric, object metricId)
	{
		return ToDisplayString(GetCurrentValue(type, metric, null));
	}

	/// <summary>Overdue once the metric's reminder to track it has come due; else on schedule.</summary>
	public MetricScheduleStatus ScheduleStatus
	{
		get { return HasReminder && GetReminderTime() <= System.DateTime.Now ? MetricScheduleStatus.Overdue : MetricScheduleStatus.OnSchedule; }
	}
}
