/*
 * Column-backed reminder date record in the ContactImportantDatesTable. Typed properties map fixed
 * column indexes of the row, reading DBNull as false, zero or an empty string, and HasDate only
 * tests whether column 3 holds a value. Property metadata is taken from the table, the related
 * contact is looked up lazily and cached with its key, and InitializeDatabaseTable finds the table
 * through the PlannerDatabase stored in the DataSet's extended properties. Remind, RemindValue,
 * Reminded, NextRemind and IsRecurring are stored as plain values, and this class applies no rules
 * between them.
 */
using System;
using System.Reflection;
using Dalriza.Record;
using Dalriza.Command;
using Dalriza.Achieve.CRM;

/// <summary>
/// A contact reminder date record.
/// </summary>
public partial class ReminderBase : RecordBase
	{
	
	/// <summary>
	/// Cached Person2 plus the ContactId it was fetched for; the getter reuses the object only
	/// while the two still match.
	/// </summary>
	private Person2 _ContactComponent;
	private object _ContactComponentKey;

	#region Instance factory methods
	
	public static Reminder FetchReminder( DataSetBase database, System.Guid key )
	{
		// A result that is not a Reminder throws InvalidCastException on the direct cast.
		return (Reminder) database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable)[ key ];
	}
	
	public static Reminder[] FetchReminders( DataSetBase database, RecordSelectCriteria criteria )
	{
		return (Reminder[]) database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).Select( criteria ).ToArray( typeof( Reminder ) );
	}
    
	#endregion Instance factory methods

	#region -- property lookup --

	/// <summary>
	/// Both lookups need a database; a record without one throws NullReferenceException.
	/// </summary>
	public override System.Reflection.PropertyInfo GetProperty( string name )
	{
		PlannerDatabase db = Database;
		return db.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).GetPropertyInfo( name );
	}

	public override System.Reflection.PropertyInfo[] GetProperties( params string[] names )
	{
		PlannerDatabase db = Database;
		return db.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).GetPropertyInfo( names );
	}

	#endregion -- property lookup --

	#region -- row values --

	/// <summary>
	/// Reads one named column, giving null when it holds DBNull; the overload takes a row version,
	/// such as the value before an edit.
	/// </summary>
	public static object ReadNullableValue( System.Data.DataRow row )
	{
		object value = row[ StringDecoder.DecodeString( "\u001E;.?\u0013>" ) ];
		return value is System.DBNull ? null : value;
	}

	public static object ReadNullableValue( System.Data.DataRow row, System.Data.DataRowVersion version )
	{
		object value = row[ StringDecoder.DecodeString( "\u001E;.?\u0013>" ), version ];
		return value is System.DBNull ? null : value;
	}

	#endregion -- row values --

	#region RecordId implementation
	[RecurringCalendarEvent( "RecordId" )]
	public override object RecordId
	{
		
		get 
		{ 
			// The record id is the DateId Guid; the setter throws on null or on any value that is
			// not a Guid.
			return DateId;
		}
		
		set 
		{
			DateId = (System.Guid)value;
		}
	}	
	#endregion RecordId implementation
    
	#region Name field
	

	[FieldMapping( "Name" )]
	[PropertyMapping( "Name" )]
    public virtual string Name
    {
        
        get
        {
            // Column 2; DBNull reads as an empty string.
            object dbValue = this[ 2 ];
            return dbValue is System.DBNull ? string.Empty : ( string )dbValue;
        }
        
        set
        {
            this[ 2 ] = value;
        }
    }
    

	
    #endregion //Name field
	#region HasDate field

    [FieldMapping( "HasDate" )]
    public virtual bool HasDate
    {
        
        get
        {
            // True whenever column 3 holds any non-DBNull value.
            return !( this[ 3 ] is System.DBNull );
        }
    }
    

	
    #endregion //HasDate field
	#region Remind field
	

	[FieldMapping( "Remind" )]
	[PropertyMapping( "Remind" )]
    public virtual bool Remind
    {
        
        get
        {
            // An unset flag reads as false, so a new reminder stays off until Remind is written.
            object dbValue = this[ 4 ];
            return dbValue is System.DBNull ? false : ( bool )dbValue;
        }
        
        set
        {
            this[ 4 ] = value;
        }
    }
    

	
    #endregion //Remind field
	#region RemindValue field
	

	[FieldMapping( "RemindValue" )]
	[PropertyMapping( "RemindValue" )]
    public virtual int RemindValue
    {
        
        get
        {
            // An unset RemindValue reads as 0, the same as an explicit zero.
            object dbValue = this[ 5 ];
            return dbValue is System.DBNull ? 0 : ( int )dbValue;
        }
        
        set
        {
            this[ 5 ] = value;
        }
    }
    

	
    #endregion //RemindValue field
	#region Reminded field
	

	[FieldMapping( "Reminded" )]
	[PropertyMapping( "Reminded" )]
    public virtual bool Reminded
    {
        
        get
        {
            // Column 6 follows the same DBNull-as-false rule as Remind.
            object dbValue = this[ 6 ];
            return dbValue is System.DBNull ? false : ( bool )dbValue;
        }
        
        set
        {
            this[ 6 ] = value;
        }
    }
    

	
    #endregion //Reminded field
	#region NextRemind field
	

	[FieldMapping( "NextRemind" )]
	[PropertyMapping( "NextRemind" )]
    public virtual int NextRemind
    {
        
        get
        {
            // Column 7; DBNull reads as 0.
            object dbValue = this[ 7 ];
            return dbValue is System.DBNull ? 0 : ( int )dbValue;
        }
        
        set
        {
            this[ 7 ] = value;
        }
    }
    

	
    #endregion //NextRemind field
	#region IsRecurring field
	

	[FieldMapping( "IsRecurring" )]
	[PropertyMapping( "IsRecurring" )]
    public virtual bool IsRecurring
    {
        
        get
        {
            // Column 8; DBNull reads as not recurring.
            object dbValue = this[ 8 ];
            return dbValue is System.DBNull ? false : ( bool )dbValue;
        }
        
        set
        {
            this[ 8 ] = value;
        }
    }
    

	
    #endregion //IsRecurring field
	#region Notes field
	

	[FieldMapping( "Notes" )]
	[PropertyMapping( "Notes" )]
    public virtual string Notes
    {
        
        get
        {
            // Column 9; DBNull reads as an empty string.
            object dbValue = this[ 9 ];
            return dbValue is System.DBNull ? string.Empty : ( string )dbValue;
        }
        
        set
        {
            this[ 9 ] = value;
        }
    }
    

    #endregion //Notes field
	#region related objects
	
    /// <summary>
    /// Returns the contact that this reminder date relates to.
    /// </summary>
    public virtual Person2 Contact
    {
        get
        {
            // The first read fetches the contact from the ContactsTable and caches it with the
            // key; later reads with the same ContactId reuse it, a changed ContactId drops the
            // cache and fetches again, and with no database null is returned. The direct cast
            // throws if the row is not a Person2.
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
                _ContactComponent = (Person2) db.TableOf(DataSetBase.RecordType.ContactsTable)[ keyValue ];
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
	    // The table is bound only when both the DataSet and the stored database exist; the cast
	    // throws if that property holds another type.
	    System.Data.DataSet dataSet = base.DataSet;
	    if ( dataSet != null )
	    {
				PlannerDatabase db = ( PlannerDatabase )dataSet.ExtendedProperties[ StringDecoder.DecodeString( "\u001E;.;8;)?" ) ];
				if ( db != null )
				SetDatabaseTable( db.TableOf(DataSetBase.RecordType.ContactImportantDatesTable) );
	    }
	}
		
	#endregion -- InitializeDatabaseTable --
    
	#region -- RecordTypeID --
	
	/// <summary>
	/// Type code 55, the same value the static IsDetailsEnabled returns.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 55;
		}
	}
	
	public static new int IsDetailsEnabled()
    {
        return 55;
    }
	#endregion -- RecordTypeID --


	/// <summary>
	/// Reading it throws InvalidCastException when the parent collection is of another type.
	/// </summary>
	public virtual Achieve.ContactRecordCollection2 Collection
	{
		get { return (Achieve.ContactRecordCollection2)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}
	
	
	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)this.DatabaseBase; }
	}
}
