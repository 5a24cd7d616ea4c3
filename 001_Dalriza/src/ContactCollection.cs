using Dalriza.Record;

public class ContactCollection : RecordCollectionBase
{
	public ContactCollection( PlannerDatabase database, RecordSelectCriteria selectCriteria )
		: base( database, selectCriteria )
	{
	}
}
