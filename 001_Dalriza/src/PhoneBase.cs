/*
 * Column-backed phone number record in the ContactPhonesTable. Typed properties read fixed column
 * indexes of the row and fall back to a default for DBNull, with the phone type stored as int and
 * converted to text through ResourceAvailability. Property metadata comes from the table, not from
 * reflection on this class, and the owning contact is looked up lazily and cached together with
 * the ContactId it belongs to. InitializeDatabaseTable binds the record to the table through the
 * PlannerDatabase kept in the DataSet's extended properties.
 */
using System;
using System.Reflection;
using Dalriza.Record;
using Dalriza.Command;
using Dalriza.Achieve.CRM;

/// <summary>
/// A contact phone number record.
/// </summary>
public partial class PhoneBase : RecordBase
	{
	
	/// <summary>
	/// Cached contact plus the key it was fetched for; the Contact getter compares that key with
	/// the current ContactId before reusing the object.
	/// </summary>
	private PersonContact _ContactComponent;
	private object _ContactComponentKey;
	
	#region Instance factory methods
	
	public static Phone FetchPhone( DataSetBase database, System.Guid key )
	{
		// Direct cast, so a result that is not a Phone throws InvalidCastException instead of
		// giving null; a null result passes through as null.
		return (Phone) database.TableOf(DataSetBase.RecordType.ContactPhonesTable)[ key ];
	}
	
	public static Phone[] FetchPhones( DataSetBase database, RecordSelectCriteria criteria )
	{
		return (Phone[]) database.TableOf(DataSetBase.RecordType.ContactPhonesTable).Select( criteria ).ToArray( typeof( Phone ) );
	}
    
	#endregion Instance factory methods

	#region -- property lookup --

	/// <summary>
	/// Both lookups ask the ContactPhonesTable for the PropertyInfo, so a record without a database
	/// throws NullReferenceException.
	/// </summary>
	public override System.Reflection.PropertyInfo GetProperty( string name )
	{
		PlannerDatabase db = Database;
		return db.TableOf(DataSetBase.RecordType.ContactPhonesTable).GetPropertyInfo( name );
	}

	public override System.Reflection.PropertyInfo[] GetProperties( params string[] names )
	{
		PlannerDatabase db = Database;
		return db.TableOf(DataSetBase.RecordType.ContactPhonesTable).GetPropertyInfo( names );
	}

	#endregion -- property lookup --

	#region -- row values --

	/// <summary>
	/// Maps DBNull in one named column to null; the second overload reads a chosen row version.
	/// </summary>
	public static object ReadNullableValue( System.Data.DataRow row )
	{
		object value = row[ StringDecoder.DecodeString( "\n254?\u0013>" ) ];
		return value is System.DBNull ? null : value;
	}

	public static object ReadNullableValue( System.Data.DataRow row, System.Data.DataRowVersion version )
	{
		object value = row[ StringDecoder.DecodeString( "\n254?\u0013>" ), version ];
		return value is System.DBNull ? null : value;
	}

	#endregion -- row values --

	#region RecordId implementation
	[RecurringCalendarEvent( "RecordId" )]
	public override object RecordId
	{
		
		get 
		{ 
			return PhoneId;
		}
		
		set 
		{
			// Casts the value to Guid, so null or any value that is not a boxed Guid throws.
			PhoneId = (System.Guid)value;
		}
	}	
	#endregion RecordId implementation
    
	#region Type field
	

	[FieldMapping( "Type" )]
    public virtual PhoneType Type
    {
        
        get
        {
            // Column 2; DBNull reads as PhoneType.Office, and the setter stores the enum as its
            // int value.
            object dbValue = this[ 2 ];
            return dbValue is System.DBNull ? PhoneType.Office : ( PhoneType )( int )dbValue;
        }
        
        set
        {
            this[ 2 ] = ( int )value;
        }
    }
	
	[PropertyMapping( "Type" )]
	public virtual int TypeAsint
	{
		
		get
		{
			return ( int )Type;
		}
		
		set
		{
			Type = ( PhoneType )value;
		}
	}
	

	/// <summary>
	/// TypeText reads and writes through these two ResourceAvailability helpers, so the text, int
	/// and enum forms all share column 2.
	/// </summary>
	public static string TypeToText( PhoneType value )
	{
		return ResourceAvailability.ValueOf( value );
	}
	
	public static PhoneType TypeFromText(string value)
    {
		return (PhoneType)ResourceAvailability.Parse(typeof(PhoneType), value);
	}
	
	[FieldMapping( "TypeText" )]
	[RecurringCalendarEvent( "TypeText" )]
	public virtual string TypeText
	{
		
		get
		{
			return TypeToText(this.Type);
		}
		
		set
		{
			this.Type = PhoneBase.TypeFromText(value);
		}
	}

    #endregion //Type field
	#region Name field
	

	[FieldMapping( "Name" )]
	[PropertyMapping( "Name" )]
    public virtual string Name
    {
        
        get
        {
            // Name, Text and Notes, in columns 3 to 5, all read DBNull as an empty string.
            object dbValue = this[ 3 ];
            return dbValue is System.DBNull ? string.Empty : ( string )dbValue;
        }
        
        set
        {
            this[ 3 ] = value;
        }
    }
    

	
    #endregion //Name field
	#region Text field
	

	[FieldMapping( "Text" )]
	[PropertyMapping( "Text" )]
    public virtual string Text
    {
        
        get
        {
            object dbValue = this[ 4 ];
            return dbValue is System.DBNull ? string.Empty : ( string )dbValue;
        }
        
        set
        {
            this[ 4 ] = value;
        }
    }
    

	
    #endregion //Text field
	#region Notes field
	

	[FieldMapping( "Notes" )]
	[PropertyMapping( "Notes" )]
    public virtual string Notes
    {
        
        get
        {
            object dbValue = this[ 5 ];
            return dbValue is System.DBNull ? string.Empty : ( string )dbValue;
        }
        
        set
        {
            this[ 5 ] = value;
        }
    }
    

    #endregion //Notes field
	#region related objects
	
    /// <summary>
    /// Returns the contact that this phone number relates to.
    /// </summary>
    public virtual PersonContact Contact
    {
        get
        {
            // Uses the same cache-and-key scheme as the history entry's Contact, but the lookup
            // result is cast directly to PersonContact, so a contact row of another type throws
            // here; with no database, null is returned.
            object keyValue = this.ContactId;
            
            if ( _ContactComponent != null )
            {
                if ( keyValue != null && keyValue.Equals( _ContactComponentKey ) )
                    return _ContactComponent;	// _ContactComponent is in sync; return it.
                
                _ContactComponent = null;
                _ContactComponentKey = keyValue;
            }

            PlannerDatabase db = this.Database;
            if ( db != null )
            {
                _ContactComponent = (PersonContact) db.TableOf(DataSetBase.RecordType.ContactsTable)[ keyValue ];
                _ContactComponentKey = keyValue;
            }	
            return _ContactComponent;
        }
    }

    #endregion related objects
    
	#region -- InitializeDatabaseTable --
	
	/// <summary>
	/// Called during initialization to resolve the database table.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
	    // With no DataSet, or no database under the fixed extended-property key, the table stays
	    // unset; the cast throws if that property holds another type.
	    System.Data.DataSet dataSet = base.DataSet;
	    if ( dataSet != null )
	    {
				PlannerDatabase db = ( PlannerDatabase )dataSet.ExtendedProperties[ StringDecoder.DecodeString( "\u001E;.;8;)?" ) ];
				if ( db != null )
				SetDatabaseTable( db.TableOf(DataSetBase.RecordType.ContactPhonesTable) );
	    }
	}
		
	#endregion -- InitializeDatabaseTable --
    
	#region -- RecordTypeID --
	
	/// <summary>
	/// Type code 53; the static IsDetailsEnabled returns the same value without needing an
	/// instance.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 53;
		}
	}
	
	public static new int IsDetailsEnabled()
    {
        return 53;
    }
	#endregion -- RecordTypeID --


	/// <summary>
	/// Reading it throws InvalidCastException if the parent collection is not a
	/// ContactBase.PhoneNumberCollection.
	/// </summary>
	public virtual ContactBase.PhoneNumberCollection Collection
	{
		get { return (ContactBase.PhoneNumberCollection)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}
	
	
	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)this.DatabaseBase; }
	}
	
}
