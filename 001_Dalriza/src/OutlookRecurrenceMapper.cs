using System;
using Dalriza.Common.Recurrence;
using Outlook = Microsoft.Office.Interop.Outlook;

/// <summary>
/// Turns the recurrence of a mail client appointment into the program's recurrence rule and
/// back. The day masks agree (Sunday 1, Monday 2, ... Saturday 64 on both sides); a week of the
/// month is 1 to 5 there (5: the last) and First to Last here.
/// </summary>
public static class OutlookRecurrenceMapper
{
	public static void ReadOutlookPattern(Outlook.RecurrencePattern pattern, RecurrenceRule rule)
	{
		rule.Period = pattern.Interval;
		switch (pattern.RecurrenceType)
		{
			case Outlook.OlRecurrenceType.olRecursDaily:
				rule.RecurrencePattern = RecurrencePattern.Daily;
				break;
			case Outlook.OlRecurrenceType.olRecursWeekly:
				rule.RecurrencePattern = RecurrencePattern.Weekly;
				rule.Data1 = (int) pattern.DayOfWeekMask;
				break;
			case Outlook.OlRecurrenceType.olRecursMonthly:
				rule.RecurrencePattern = RecurrencePattern.MonthlyDate;
				rule.Data1 = pattern.DayOfMonth;
				break;
			case Outlook.OlRecurrenceType.olRecursMonthNth:
				rule.RecurrencePattern = RecurrencePattern.MonthlyFloating;
				rule.Data1 = (int) pattern.DayOfWeekMask;
				rule.Data2 = (int) ToWeek(pattern.Instance);
				break;
			case Outlook.OlRecurrenceType.olRecursYearly:
				rule.RecurrencePattern = RecurrencePattern.YearlyDate;
				rule.Period = Math.Max(1, pattern.Interval / 12);
				rule.Data1 = pattern.DayOfMonth;
				break;
			case Outlook.OlRecurrenceType.olRecursYearNth:
				rule.RecurrencePattern = RecurrencePattern.YearlyFloating;
				rule.Period = Math.Max(1, pattern.Interval / 12);
				rule.Data1 = (int) pattern.DayOfWeekMask;
				rule.Data2 = (int) ToWeek(pattern.Instance);
				break;
		}

		if (pattern.NoEndDate)
		{
			rule.RangeType = RecurrenceRange.NoEnd;
		}
		else if (pattern.Occurrences > 0)
		{
			rule.RangeType = RecurrenceRange.AfterOccurrences;
			rule.RangePeriod = pattern.Occurrences;
		}
		else
		{
			rule.RangeType = RecurrenceRange.AfterDate;
			rule.RangeEnd = pattern.PatternEndDate;
		}
	}

	public static void WriteOutlookPattern(RecurrenceRule rule, Outlook.RecurrencePattern pattern)
	{
		pattern.PatternStartDate = rule.RangeStart;
		pattern.Interval = rule.Period;
		switch (rule.RecurrencePattern)
		{
			case RecurrencePattern.Daily:
			case RecurrencePattern.RegenerateDaily:
				pattern.RecurrenceType = Outlook.OlRecurrenceType.olRecursDaily;
				break;
			case RecurrencePattern.DailyOnWeekdays:
				pattern.RecurrenceType = Outlook.OlRecurrenceType.olRecursWeekly;
				pattern.DayOfWeekMask = Outlook.OlDaysOfWeek.olMonday | Outlook.OlDaysOfWeek.olTuesday | Outlook.OlDaysOfWeek.olWednesday | Outlook.OlDaysOfWeek.olThursday | Outlook.OlDaysOfWeek.olFriday;
				break;
			case RecurrencePattern.DailyOnWeekends:
				pattern.RecurrenceType = Outlook.OlRecurrenceType.olRecursWeekly;
				pattern.DayOfWeekMask = Outlook.OlDaysOfWeek.olSaturday | Outlook.OlDaysOfWeek.olSunday;
				break;
			case RecurrencePattern.Weekly:
			case RecurrencePattern.RegenerateWeekly:
				pattern.RecurrenceType = Outlook.OlRecurrenceType.olRecursWeekly;
				pattern.DayOfWeekMask = (Outlook.OlDaysOfWeek) rule.Data1;
				break;
			case RecurrencePattern.MonthlyDate:
			case RecurrencePattern.RegenerateMonthly:
				pattern.RecurrenceType = Outlook.OlRecurrenceType.olRecursMonthly;
				pattern.DayOfMonth = rule.Data1;
				break;
			case RecurrencePattern.MonthlyFloating:
				pattern.RecurrenceType = Outlook.OlRecurrenceType.olRecursMonthNth;
				pattern.DayOfWeekMask = (Outlook.OlDaysOfWeek) rule.Data1;
				pattern.Instance = (int) rule.Data2 + 1;
				break;
			case RecurrencePattern.YearlyDate:
			case RecurrencePattern.RegenerateYearly:
				pattern.RecurrenceType = Outlook.OlRecurrenceType.olRecursYearly;
				pattern.Interval = rule.Period * 12;
				pattern.DayOfMonth = rule.Data1;
				pattern.MonthOfYear = rule.RangeStart.Month;
				break;
			case RecurrencePattern.YearlyFloating:
				pattern.RecurrenceType = Outlook.OlRecurrenceType.olRecursYearNth;
				pattern.Interval = rule.Period * 12;
				pattern.DayOfWeekMask = (Outlook.OlDaysOfWeek) rule.Data1;
				pattern.Instance = (int) rule.Data2 + 1;
				pattern.MonthOfYear = rule.RangeStart.Month;
				break;
		}

		switch (rule.RangeType)
		{
			case RecurrenceRange.AfterOccurrences:
				pattern.Occurrences = rule.RangePeriod;
				break;
			case RecurrenceRange.AfterDate:
				pattern.PatternEndDate = rule.RangeEnd;
				break;
			default:
				pattern.NoEndDate = true;
				break;
		}
	}

	private static RecurrenceWeek ToWeek(int instance)
	{
		return instance >= 5 ? RecurrenceWeek.Last : (RecurrenceWeek) Math.Max(0, instance - 1);
	}
}
