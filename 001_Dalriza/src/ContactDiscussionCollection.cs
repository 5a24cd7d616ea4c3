using Dalriza.Record;
using Dalriza.Achieve.CRM;
using Dalriza.Achieve;


/// <summary>
///  Collection of ContactDiscussion records
/// </summary>
public class ContactDiscussionCollection : RecordCollectionBase
{
	/// <summary>
	///  Initializes a new instance of the ContactDiscussionCollection class
	/// </summary>
	public ContactDiscussionCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base( database, criteria)
	{
	}
}// End Class ContactDiscussionCollection
