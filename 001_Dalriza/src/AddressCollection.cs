/*
 * Selectable set of address records whose constructor passes its database and selection criteria
 * straight to the base.
 */
using Dalriza.Record;

public class AddressCollection : SelectableRecordSet
{
	public AddressCollection( PlannerDatabase database, RecordSelectCriteria selectCriteria )
		: base( database, selectCriteria )
	{
	}
}
