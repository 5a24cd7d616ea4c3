using Dalriza.Record;
using Dalriza.Achieve.CRM;
using Dalriza.Achieve;


/// <summary>
///  Collection of DateRecord records
/// </summary>
public class DateRecordCollection : RecordCollectionBase
{
	/// <summary>
	///  Initializes a new instance of the DateRecordCollection class
	/// </summary>
	public DateRecordCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base( database, criteria)
	{
	}
}// End Class DateRecordCollection
