/*
 * Which week of a month is used, with Last stored as 4.
 */
namespace Dalriza.Common.Recurrence
{
	/// <summary>Recurrence week.</summary>
	public enum RecurrenceWeek
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
		Last = 4,
	}
}
