/*
 * Operators for record filters, with explicit values 0 to 7.
 */
namespace Dalriza.Record
{
	/// <summary>Record filter operators.</summary>
	public enum RecordFilterOperator
	{
		Equal = 0,
		NotEqual = 1,
		GT = 2,
		LT = 3,
		GTE = 4,
		LTE = 5,
		Contains = 6,
		Like = 7,
	}
}
