using Dalriza.Record;

public class ContactDetailCollection : RecordCollectionBase
{

	/// <summary>
	/// Adds no members; database and criteria reach RecordSearchBase unaltered.
	/// </summary>
	public ContactDetailCollection( PlannerDatabase oDatabase, RecordSelectCriteria oRecordSelectCriteria ) : base( oDatabase, oRecordSelectCriteria ) {}
}
