/*
 * Address record backed by the contact address table. Each constructor fills the record from table
 * defaults, from a copy of another record or from an existing DataRow, and then gives it a new
 * Guid key when AddressId holds no valid value. Static helpers select addresses through that table
 * and read the decoded key column from a DataRow, turning DBNull into null. The Contact property
 * looks up the owning contact by ContactId and caches it with the id it was fetched for, so the
 * table is queried again only when ContactId changes. InitializeDatabaseTable binds the record to
 * its table through the PlannerDatabase stored in the DataSet's extended properties.
 */
using Dalriza.Record;
using Dalriza.Achieve.CRM;
using System.Data;
using System;
using System.Collections;

public partial class AddressRecord : RecordBase
{
	#region Contructors

	public AddressRecord( DataSetBase database )
	{
		// Starts with no cached parent, so the first read of Contact always queries the contacts
		// table.
		cachedContact = null;
		// Defaults are applied first, so a key is generated only when the defaults left AddressId
		// without a valid value.
		database.Tables.ContactAddress.InvokeDefaultsFor( this );
		if( !RecordHasValidNonTransientValue( AddressId ) )
		{
			AddressId = Guid.NewGuid();
		}
	}

	public AddressRecord( AddressRecord source )
	{
		cachedContact = null;
		// The source's database is needed to reach the table that copies the data, so a source
		// that is not attached to a table is rejected before anything is copied.
		PlannerDatabase sourceDatabase = source.Database;
		if( sourceDatabase == null )
		{
			throw new ArgumentException( "A record must be attached to a table before copies can be made." );
		}

		sourceDatabase.Tables.ContactAddress.CopyDataSetFor( source, this );
		if( !RecordHasValidNonTransientValue( AddressId ) )
		{
			AddressId = Guid.NewGuid();
		}
	}

	/// <summary>
	/// Wraps an existing row; if the row has no valid AddressId, the record still gets a new Guid
	/// key.
	/// </summary>
	public AddressRecord( DataRow row )
		: base( row )
	{
		cachedContact = null;
		if( !RecordHasValidNonTransientValue( AddressId ) )
		{
			AddressId = Guid.NewGuid();
		}
	}

	#endregion Contructors

	#region RecordBase Overridden Methods

	public override RecordBase CopyShallow()
	{
		// The copy is built by the PostalAddress copy constructor, so it runs AddressRecord's
		// copying constructor and gets a new key only when the copied AddressId is not valid.
		PostalAddress temp = new PostalAddress( (PostalAddress) this );
		return temp;
	}

	public override RecordBase CopyDeep( Hashtable equivalences )
	{
		// A null map is replaced by an empty Hashtable so CopyDeepHelper always receives one.
		if( null == equivalences )
		{
			equivalences = new Hashtable();
		}

		RecordBase temp = CopyShallow();
		CopyDeepHelper( (PostalAddress) temp, equivalences );

		return temp;
	}

	/// <summary>
	/// A null description becomes RecordDisplayName, which this class returns as an empty string.
	/// The type is always replaced by RecordTypeDisplayName, whatever the caller passed. Null
	/// strong and context objects become this record before the base search runs.
	/// </summary>
	public override void PerformSearch( ISearchCriteria searchRequest, ArrayList searchList, string description, string type, string keyword, object contextObject, object strongObject, object activeObject )
	{
		if( null == description )
		{
			description = this.RecordDisplayName;
		}

		type = this.RecordTypeDisplayName;
		if( null == strongObject )
		{
			strongObject = this;
		}
		if( null == contextObject )
		{
			contextObject = this;
		}

		base.PerformSearch( searchRequest, searchList, description, type, keyword, contextObject, strongObject, activeObject );
	}

	#endregion RecordBase Overridden Methods

	#region Instance Methods (Public)

	static public PostalAddress GetAddressById( DataSetBase database, Guid recordId )
	{
		return database.Tables.ContactAddress.SelectByPrimaryKey( recordId );
	}

	static public ArrayList SelectAddresses( DataSetBase database, RecordSelectCriteria selectCriteria )
	{
		return database.Tables.ContactAddress.SelectBase( selectCriteria );
	}

	static public object GetValueOrNull( DataRow resultRow )
	{
		// Reads the decoded column from the row's current version; a DBNull cell comes back as
		// null so callers can use a plain null check.
		object temporaryValue = resultRow[ StringDecoder.DecodeString( "\u001B>>(?))\u0013>" ) ];
		return temporaryValue is DBNull ? null : temporaryValue;
	}

	static public object GetValueOrNullForVersion( DataRow resultRow, DataRowVersion desiredVersion )
	{
		// Same as GetValueOrNull but reads the requested DataRowVersion, for example
		// DataRowVersion.Original to see the value as it was before unsaved edits.
		object temporaryValue = resultRow[ StringDecoder.DecodeString( "\u001B>>(?))\u0013>" ), desiredVersion ];
		return temporaryValue is DBNull ? null : temporaryValue;
	}

	#endregion Instance Methods (Public)

	#region Instance Methods (Private)

	void CopyDeepHelper( PostalAddress copy, Hashtable equivalences )
	{
	}

	#endregion Instance Methods (Private)

	#region RecordBase Accessors

	protected override void InitializeDatabaseTable()
	{
		// If the record has no DataSet, or the DataSet holds no PlannerDatabase under the decoded
		// property key, no table is set.
		DataSet dataSet = DataSet;
		if (dataSet != null) 
		{
			PlannerDatabase database = (PlannerDatabase)(dataSet.ExtendedProperties[ (Object)StringDecoder.DecodeString("\u001E;.;8;)?") ]);
			if (database != null) 
			{
				SetDatabaseTable( database.Tables.ContactAddress );
			}
		}
	}

	#endregion RecordBase Accessors

	#region Properties

		#region Field Accessors

	/// <summary>
	/// Exposes the Type enum as an int under the mapped name Type; the setter casts back, so it
	/// accepts any int, including one that matches no AddressType member.
	/// </summary>
	[ PropertyMapping( "Type" ) ]
	virtual public int TypeAsint
	{
		get { return (int) Type; }
		set { Type = (AddressType) value; }
	}

	#endregion Field Accessors

		#region Associated Record Accessors

			#region Contact_AsParent Accessors

	/// <summary>
	/// The cached contact is returned only while ContactId equals the id it was fetched for;
	/// otherwise the cache is dropped and a new lookup follows.
	/// </summary>
	virtual public PersonContact Contact
	{
		get 
		{
			Object desiredRecordId = ContactId;
			if (cachedContact != null)
			{
				if (desiredRecordId != null && desiredRecordId.Equals(cachedContactId))
				{
					return cachedContact;
				}
				else
				{
					cachedContact = null;
					cachedContactId = desiredRecordId;
				}
			}
			// Without a database nothing is fetched, and the result is null because the cache was
			// either empty or cleared above.
			PlannerDatabase database = Database;
			if (database != null)
			{
				// The fetched record and its id are stored together so the next read with the same
				// ContactId skips the lookup. A null result is stored too, but because the check
				// above needs a non-null cached contact, the next read looks it up again.
				cachedContact = database.Tables.Contact.SelectByPrimaryKey( desiredRecordId );
				cachedContactId = desiredRecordId;
			}
			return cachedContact; 
		}
	}

			#endregion Contact_AsParent Accessors

		#endregion Associated Record Accessors
	#endregion Properties

	#region RecordBase Properties

	public virtual AddressCollection Collection
	{
		// Casts the generic parent collection, so the record must belong to an AddressCollection
		// or to no collection.
		get {return (AddressCollection) ParentCollection; }
		set {ParentCollection = value; }
	}

	public virtual PlannerDatabase Database
	{ 
		get { return (PlannerDatabase) DatabaseBase; }
	}

	/// <summary>
	/// The static and instance members return the same code 48, so a caller can compare type codes
	/// without having an instance.
	/// </summary>
	public static Int32 GetRecordTypeCode() { return 48; }
	public override Int32 RecordType { get { return 48; } }

	public override string RecordTypeDisplayName
	{
		// This type name is what PerformSearch passes as the type of every address search hit.
		get { return StringDecoder.DecodeString("\u001B>>(?))"); }
	}

	public override string RecordDisplayName
	{
		// Empty, so an address search hit has an empty description unless the caller supplies one.
		get { return String.Empty; }
	}

	#endregion RecordBase Properties

	public class AddressDefaults
	{
		public AddressDefaults()
		{
		}
	}
}
