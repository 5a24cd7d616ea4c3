using Dalriza.Record;

public class ContactCollection : RecordSet
{
	public ContactCollection( RecordDatabase database, RecordSelectCriteria selectCriteria )
		: base( database, selectCriteria )
	{
	}
}
