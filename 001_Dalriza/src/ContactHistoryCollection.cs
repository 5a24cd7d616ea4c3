using Dalriza.Record;
using Dalriza.Achieve.CRM;
using Dalriza.Achieve;


/// <summary>
///  Collection of ContactHistory records
/// </summary>
public class ContactHistoryCollection : RecordCollectionBase
{
	/// <summary>
	///  Initializes a new instance of the ContactHistoryCollection class
	/// </summary>
	public ContactHistoryCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base( database, criteria)
	{
	}
}// End Class ContactHistoryCollection
