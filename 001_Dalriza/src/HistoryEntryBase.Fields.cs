/// <summary>
/// The key fields of a contact history entry, by the columns of the contact history table: its
/// id (0), its contact (1), when it took place (2), and the entry it is filed under (6).
/// </summary>
public partial class HistoryEntryBase
{
	/// <summary>A new entry: a new row of the database's contact history table.</summary>
	protected HistoryEntryBase( PlannerDatabase database )
	{
		database.TableOf( DataSetBase.RecordType.ContactHistoryTable ).InitializeRecord( this );
	}

	/// <summary>A copy of the entry in a row of its own (same values, a new id).</summary>
	protected HistoryEntryBase( HistoryEntryBase original )
	{
		original.Database.TableOf( DataSetBase.RecordType.ContactHistoryTable ).DuplicateRecord( original, this );
	}

	protected HistoryEntryBase( System.Data.DataRowView view ) : base( view )
	{
	}

	protected HistoryEntryBase( System.Data.DataRow row ) : base( row )
	{
		if ( !RecordBase.IsValidId( HistoryEntryId ) )
			HistoryEntryId = System.Guid.NewGuid();
	}

	[FieldMapping( "HistoryEntryId" )]
	[PropertyMapping( "HistoryEntryId" )]
	public virtual System.Guid HistoryEntryId
	{
		get
		{
			object dbValue = this[ 0 ];
			return dbValue is System.DBNull ? System.Guid.Empty : ( System.Guid )dbValue;
		}

		set
		{
			this[ 0 ] = value;
		}
	}

	[FieldMapping( "ContactId" )]
	[PropertyMapping( "ContactId" )]
	public virtual System.Guid ContactId
	{
		get
		{
			object dbValue = this[ 1 ];
			return dbValue is System.DBNull ? System.Guid.Empty : ( System.Guid )dbValue;
		}

		set
		{
			this[ 1 ] = value;
		}
	}

	/// <summary>When the contact took place (DateTime.MinValue when not set: HasStartDateTime).</summary>
	[FieldMapping( "StartDateTime" )]
	[PropertyMapping( "StartDateTime" )]
	public virtual System.DateTime StartDateTime
	{
		get
		{
			object dbValue = this[ 2 ];
			return dbValue is System.DBNull ? System.DateTime.MinValue : ( System.DateTime )dbValue;
		}

		set
		{
			this[ 2 ] = RecordFieldValues.SetDate( value );
		}
	}

	/// <summary>The entry this one is filed under (Guid.Empty: none).</summary>
	[FieldMapping( "ParentHistoryEntryId" )]
	[PropertyMapping( "ParentHistoryEntryId" )]
	public virtual System.Guid ParentHistoryEntryId
	{
		get
		{
			object dbValue = this[ 6 ];
			return dbValue is System.DBNull ? System.Guid.Empty : ( System.Guid )dbValue;
		}

		set
		{
			this[ 6 ] = value;
		}
	}
}
