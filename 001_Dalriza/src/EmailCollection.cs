using Dalriza.Record;
using Dalriza.Achieve.CRM;
using Dalriza.Achieve;


/// <summary>
///  Collection of Email records
/// </summary>
public class EmailCollection : RecordCollectionBase
{
	/// <summary>
	///  Initializes a new instance of the EmailCollection class
	/// </summary>
	public EmailCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base( database, criteria)
	{
	}
}// End Class EmailCollection
