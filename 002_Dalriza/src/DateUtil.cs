using System;

/// <summary>Date helpers.</summary>
public class DateUtil
{
	/// <summary>The last moment of the date's day.</summary>
	public static DateTime EndOfDay(DateTime date)
	{
		return date.Date.AddDays(1).AddTicks(-1);
	}

	/// <summary>The Sunday that ends the week (Monday to Sunday) of the date.</summary>
	public static DateTime ToEndOfWeekSunday(DateTime date)
	{
		int daysToSunday = (7 - (int)date.DayOfWeek) % 7;
		return date.Date.AddDays(daysToSunday);
	}

	/// <summary>Whole days from the first date to the second (negative when the second is earlier).</summary>
	public static int DaysBetween(DateTime first, DateTime second)
	{
		return (second.Date - first.Date).Days;
	}
}
