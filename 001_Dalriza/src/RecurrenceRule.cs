using System;
using System.IO;
using System.Text;
using Dalriza.Common.Recurrence;

/// <summary>
/// The rule of a recurrence: which days repeat an appointment (or task, metric, reminder) and
/// where the series ends. It walks the days the rule gives from the start of its range.
/// <para>Meaning of the fields by pattern: Period is the step (days, weeks, months or years).
/// Data1 holds the day mask (bit 1 &lt;&lt; DayOfWeek) for Weekly, MonthlyFloating and
/// YearlyFloating, and the day of the month for MonthlyDate and YearlyDate. Data2 holds the
/// <see cref="RecurrenceWeek"/> for the floating patterns. Yearly patterns repeat in the month
/// of RangeStart. The Regenerate patterns step like Daily, Weekly, Monthly and Yearly.</para>
/// </summary>
public class RecurrenceRule
{
	private const int MaxSteps = 100000;

	private DateTime rangeStart;
	private RecurrencePattern pattern = RecurrencePattern.Weekly;
	private int period = 1;
	private int data1;
	private int data2;
	private RecurrenceRange rangeType = RecurrenceRange.NoEnd;
	private int rangePeriod;
	private DateTime rangeEnd = DateTime.MaxValue;

	public RecurrenceRule(DateTime rangeStart)
	{
		this.rangeStart = rangeStart.Date;
		data1 = 1 << (int)rangeStart.DayOfWeek;
	}

	/// <summary>
	/// Reads a rule saved as binary data (Int64 start ticks, Int32 pattern, period, data1, data2,
	/// range type, range period, Int64 range end ticks); null when there is no data.
	/// </summary>
	public static RecurrenceRule CreateInstance(byte[] data)
	{
		if (data == null || data.Length == 0)
			return null;
		using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
		{
			RecurrenceRule rule = new RecurrenceRule(new DateTime(reader.ReadInt64()));
			rule.RecurrencePattern = (RecurrencePattern)reader.ReadInt32();
			rule.Period = reader.ReadInt32();
			rule.Data1 = reader.ReadInt32();
			rule.Data2 = reader.ReadInt32();
			rule.RangeType = (RecurrenceRange)reader.ReadInt32();
			rule.RangePeriod = reader.ReadInt32();
			rule.RangeEnd = new DateTime(reader.ReadInt64());
			return rule;
		}
	}

	/// <summary>Writes the rule in the binary form CreateInstance reads.</summary>
	public byte[] ToBinary()
	{
		using (MemoryStream stream = new MemoryStream())
		using (BinaryWriter writer = new BinaryWriter(stream))
		{
			writer.Write(rangeStart.Ticks);
			writer.Write((int)pattern);
			writer.Write(period);
			writer.Write(data1);
			writer.Write(data2);
			writer.Write((int)rangeType);
			writer.Write(rangePeriod);
			writer.Write(rangeEnd.Ticks);
			writer.Flush();
			return stream.ToArray();
		}
	}

	public RecurrencePattern RecurrencePattern
	{
		get { return pattern; }
		set { pattern = value; }
	}

	public int Period
	{
		get { return period; }
		set { period = value < 1 ? 1 : value; }
	}

	public int Data1
	{
		get { return data1; }
		set { data1 = value; }
	}

	public int Data2
	{
		get { return data2; }
		set { data2 = value; }
	}

	public DateTime RangeStart
	{
		get { return rangeStart; }
		set { rangeStart = value.Date; }
	}

	public RecurrenceRange RangeType
	{
		get { return rangeType; }
		set { rangeType = value; }
	}

	/// <summary>The number of occurrences when the range ends after a count.</summary>
	public int RangePeriod
	{
		get { return rangePeriod; }
		set { rangePeriod = value; }
	}

	/// <summary>The last day of the series: the end date, or the day of the last counted occurrence.</summary>
	public DateTime RangeEnd
	{
		get
		{
			if (rangeType == RecurrenceRange.AfterDate)
				return rangeEnd.Date;
			if (rangeType == RecurrenceRange.AfterOccurrences)
			{
				DateTime day = rangeStart;
				int count = 0;
				for (int i = 0; i < MaxSteps && count < rangePeriod; i++, day = day.AddDays(1))
				{
					if (MatchesPattern(day))
					{
						count++;
						if (count == rangePeriod)
							return day;
					}
				}
				return rangeStart;
			}
			return DateTime.MaxValue;
		}
		set { rangeEnd = value; }
	}

	public bool IsOpenEnded
	{
		get { return rangeType == RecurrenceRange.NoEnd; }
	}

	public string Label
	{
		get { return GetDescription(); }
	}

	public string GetText()
	{
		return GetDescription();
	}

	/// <summary>The rule in words (as GetDescription).</summary>
	public string Format()
	{
		return GetDescription();
	}

	/// <summary>True when the rule gives the day of the date (its time of day is ignored).</summary>
	public bool IsOccurrence(DateTime date)
	{
		date = date.Date;
		if (date < rangeStart || !MatchesPattern(date))
			return false;
		if (rangeType == RecurrenceRange.NoEnd)
			return true;
		return date <= RangeEnd;
	}

	/// <summary>
	/// Moves next to the first occurrence on or after from that lies after next (next keeps its
	/// time of day). False when the series has no such occurrence.
	/// </summary>
	public bool GetNextDate(DateTime from, ref DateTime next)
	{
		DateTime day = next.Date >= from.Date ? next.Date.AddDays(1) : from.Date;
		return FindFrom(day, next.TimeOfDay, ref next);
	}

	/// <summary>
	/// Finds the first occurrence (at the time of day of startDate, lasting time) that has not
	/// ended before startRangeDate.
	/// </summary>
	public bool GetNextDateRange(TimeSpan time, DateTime startDate, DateTime startRangeDate, ref DateTime nextRangeDate)
	{
		DateTime day = startRangeDate.Date;
		// An occurrence of an earlier day may still run into the range.
		if (time > TimeSpan.Zero)
			day = startRangeDate.Subtract(time).Date;
		for (int i = 0; i < MaxSteps; i++, day = day.AddDays(1))
		{
			DateTime found = nextRangeDate;
			if (!FindFrom(day, startDate.TimeOfDay, ref found))
				return false;
			if (found.Add(time) >= startRangeDate)
			{
				nextRangeDate = found;
				return true;
			}
			day = found.Date;
		}
		return false;
	}

	public bool Matches(RecurrenceRule other)
	{
		return other != null && pattern == other.pattern && period == other.period && data1 == other.data1
			&& data2 == other.data2 && rangeStart == other.rangeStart && rangeType == other.rangeType
			&& (rangeType != RecurrenceRange.AfterOccurrences || rangePeriod == other.rangePeriod)
			&& (rangeType != RecurrenceRange.AfterDate || rangeEnd.Date == other.rangeEnd.Date);
	}

	/// <summary>Describes the rule in words, e.g. "Every 2 weeks on Monday, Friday from 1/5/2026".</summary>
	public string GetDescription()
	{
		StringBuilder text = new StringBuilder();
		switch (pattern)
		{
			case RecurrencePattern.Daily:
			case RecurrencePattern.RegenerateDaily:
				text.Append(period == 1 ? "Every day" : "Every " + period + " days");
				break;
			case RecurrencePattern.DailyOnWeekdays:
				text.Append("Every weekday");
				break;
			case RecurrencePattern.DailyOnWeekends:
				text.Append("Every weekend day");
				break;
			case RecurrencePattern.Weekly:
			case RecurrencePattern.RegenerateWeekly:
				text.Append(period == 1 ? "Every week" : "Every " + period + " weeks");
				text.Append(" on ").Append(DayNames());
				break;
			case RecurrencePattern.MonthlyDate:
			case RecurrencePattern.RegenerateMonthly:
				text.Append("Day ").Append(DayOfMonth()).Append(period == 1 ? " of every month" : " of every " + period + " months");
				break;
			case RecurrencePattern.MonthlyFloating:
				text.Append("The ").Append(((RecurrenceWeek)data2).ToString().ToLower()).Append(' ').Append(DayNames());
				text.Append(period == 1 ? " of every month" : " of every " + period + " months");
				break;
			case RecurrencePattern.YearlyDate:
			case RecurrencePattern.RegenerateYearly:
				text.Append("Every ").Append(rangeStart.ToString("MMMM")).Append(' ').Append(DayOfMonth());
				break;
			case RecurrencePattern.YearlyFloating:
				text.Append("The ").Append(((RecurrenceWeek)data2).ToString().ToLower()).Append(' ').Append(DayNames());
				text.Append(" of ").Append(rangeStart.ToString("MMMM"));
				break;
		}
		text.Append(" from ").Append(rangeStart.ToShortDateString());
		if (rangeType == RecurrenceRange.AfterDate)
			text.Append(" until ").Append(rangeEnd.ToShortDateString());
		else if (rangeType == RecurrenceRange.AfterOccurrences)
			text.Append(", ").Append(rangePeriod).Append(" times");
		return text.ToString();
	}

	private bool FindFrom(DateTime day, TimeSpan timeOfDay, ref DateTime next)
	{
		DateTime last = RangeEnd;
		if (day < rangeStart)
			day = rangeStart;
		for (int i = 0; i < MaxSteps && day <= last; i++, day = day.AddDays(1))
		{
			if (MatchesPattern(day))
			{
				next = day.Add(timeOfDay);
				return true;
			}
		}
		return false;
	}

	private int DayOfMonth()
	{
		return data1 >= 1 && data1 <= 31 ? data1 : rangeStart.Day;
	}

	private bool HasDay(DayOfWeek day)
	{
		int mask = data1 & 0x7F;
		if (mask == 0)
			mask = 1 << (int)rangeStart.DayOfWeek;
		return (mask & (1 << (int)day)) != 0;
	}

	private string DayNames()
	{
		StringBuilder names = new StringBuilder();
		for (int d = 0; d < 7; d++)
		{
			DayOfWeek day = (DayOfWeek)((d + 1) % 7);
			if (HasDay(day))
			{
				if (names.Length > 0)
					names.Append(", ");
				names.Append(day);
			}
		}
		return names.ToString();
	}

	// True when the pattern (without the range end) gives the day.
	private bool MatchesPattern(DateTime day)
	{
		if (day < rangeStart)
			return false;
		switch (pattern)
		{
			case RecurrencePattern.Daily:
			case RecurrencePattern.RegenerateDaily:
				return (day - rangeStart).Days % period == 0;
			case RecurrencePattern.DailyOnWeekdays:
				return day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday;
			case RecurrencePattern.DailyOnWeekends:
				return day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday;
			case RecurrencePattern.Weekly:
			case RecurrencePattern.RegenerateWeekly:
			{
				// Weeks are counted from the Sunday of the week the range starts in.
				DateTime firstWeek = rangeStart.AddDays(-(int)rangeStart.DayOfWeek);
				int week = (day - firstWeek).Days / 7;
				return week % period == 0 && HasDay(day.DayOfWeek);
			}
			case RecurrencePattern.MonthlyDate:
			case RecurrencePattern.RegenerateMonthly:
				return MonthStep(day) && day.Day == Math.Min(DayOfMonth(), DateTime.DaysInMonth(day.Year, day.Month));
			case RecurrencePattern.MonthlyFloating:
				return MonthStep(day) && IsFloatingDay(day);
			case RecurrencePattern.YearlyDate:
			case RecurrencePattern.RegenerateYearly:
				return day.Month == rangeStart.Month && (day.Year - rangeStart.Year) % period == 0
					&& day.Day == Math.Min(DayOfMonth(), DateTime.DaysInMonth(day.Year, day.Month));
			case RecurrencePattern.YearlyFloating:
				return day.Month == rangeStart.Month && (day.Year - rangeStart.Year) % period == 0 && IsFloatingDay(day);
		}
		return false;
	}

	private bool MonthStep(DateTime day)
	{
		int months = (day.Year - rangeStart.Year) * 12 + day.Month - rangeStart.Month;
		return months % period == 0;
	}

	// The first..fourth or last of the masked days in the month of day.
	private bool IsFloatingDay(DateTime day)
	{
		if (!HasDay(day.DayOfWeek))
			return false;
		RecurrenceWeek week = (RecurrenceWeek)data2;
		if (week == RecurrenceWeek.Last)
			return day.AddDays(7).Month != day.Month;
		return (day.Day - 1) / 7 == (int)week;
	}
}
