/*
 * How a recurrence ends: never, after a count, or after a date.
 */
namespace Dalriza.Common.Recurrence
{
	/// <summary>Recurrence range.</summary>
	public enum RecurrenceRange
	{
		NoEnd = 0,
		AfterOccurrences = 1,
		AfterDate = 2,
	}
}
