using System;

/// <summary>Combines dates with times of day, and counts days between dates, for the schedule.</summary>
public static partial class DurationParser
{
	/// <summary>The day of date at the time of day of time.</summary>
	public static DateTime CombineDateAndTime(DateTime date, DateTime time)
	{
		return date.Date + time.TimeOfDay;
	}

	/// <summary>The day of date at the given time of day.</summary>
	public static DateTime CombineDateAndTime(DateTime date, TimeSpan timeOfDay)
	{
		return date.Date + timeOfDay;
	}

	public static DateTime CombineDateTimes(DateTime date, DateTime time)
	{
		return CombineDateAndTime(date, time);
	}

	public static DateTime CombineDateTimes(DateTime date, TimeSpan timeOfDay)
	{
		return CombineDateAndTime(date, timeOfDay);
	}

	/// <summary>Whole days from the first date to the second.</summary>
	public static int DaysBetween(DateTime first, DateTime second)
	{
		return DateUtil.DaysBetween(first, second);
	}
}
