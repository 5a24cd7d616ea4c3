namespace Dalriza.Common.Recurrence
{
	/// <summary>Recurrence pattern.</summary>
	public enum RecurrencePattern
	{
		//--------------------------------------------------------------------
		// The recurrence repeats the specified interval. 
		Daily = 0,
		/// <summary>
		/// Values 0 to 7 repeat on a fixed interval. Values 8 and 9 are unused.
		/// </summary>
		DailyOnWeekdays = 1,
		DailyOnWeekends = 2,
		Weekly = 3,
		MonthlyDate = 4,
		MonthlyFloating = 5,
		YearlyDate = 6,
		YearlyFloating = 7,

		//--------------------------------------------------------------------
		// The recurrence regenerates from the completion date.
		RegenerateDaily = 10,
		RegenerateWeekly = 11,
		RegenerateMonthly = 12,
		RegenerateYearly = 13,
	}
}
