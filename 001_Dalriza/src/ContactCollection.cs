/*
 * Contact collection that resolves its table from the database on each call to GetTable, returning
 * null when the collection has no database.
 */
using Dalriza.Record;

public class ContactCollection : RecordCollectionBase
{
	public ContactCollection( PlannerDatabase database, RecordSelectCriteria selectCriteria )
		: base( database, selectCriteria )
	{
	}

	public override IRecordTable GetTable()
	{
		return database != null ? database.TableOf( DataSetBase.RecordType.ContactsTable ) : null;
	}
}
