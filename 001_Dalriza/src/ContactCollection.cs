using Dalriza.Record;

public class ContactCollection : RecordCollectionBase
{
	public ContactCollection( RecordDatabase database, RecordSelectCriteria selectCriteria )
		: base( database, selectCriteria )
	{
	}
}
