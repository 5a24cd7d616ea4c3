using Dalriza.Record;

/// <summary>
/// The records of one of the tables that hang under a contact (addresses, e-mail, phones, web
/// addresses, important dates, discussions, history), as the contact form's tabs list them.
/// </summary>
public abstract class ContactDetailCollection : RecordCollectionBase
{
	private RecordSelectCriteria standardCriteria;

	/// <summary>
	/// Adds no members; database and criteria reach RecordSearchBase unaltered.
	/// </summary>
	public ContactDetailCollection( PlannerDatabase oDatabase, RecordSelectCriteria oRecordSelectCriteria ) : base( oDatabase, oRecordSelectCriteria )
	{
		standardCriteria = oRecordSelectCriteria;
	}

	/// <summary>The table the collection's records are read from.</summary>
	protected abstract DataSetBase.RecordType DetailTable { get; }

	public override IRecordTable GetTable()
	{
		return database != null ? database.TableOf( DetailTable ) : null;
	}

	/// <summary>
	/// Keeps only the records of the contact with the id; a record added to the collection
	/// becomes one of that contact's.
	/// </summary>
	public void FilterOnContactId( object contactId )
	{
		RecordSelectCriteria filtered = new RecordSelectCriteria( true );
		filtered.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, contactId );
		if ( standardCriteria != null )
			filtered.AddCriteria( standardCriteria );
		criteria = filtered;
		InvalidateCache();
	}
}
