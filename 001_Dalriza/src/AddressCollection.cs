using Dalriza.Record;

public class AddressCollection : SelectableRecordSet
{
	public AddressCollection( RecordDatabase database, RecordSelectCriteria selectCriteria )
		: base( database, selectCriteria )
	{
	}
}
