/*
 * Column-backed record for a contact history entry in the ContactHistoryTable. Typed properties
 * read fixed column indexes of the row and return a default when the value is DBNull, and enum
 * columns are stored as int, with text forms through EnumNames. Entries form a tree through
 * ParentHistoryEntryId: Contact and MasterParentEntry look up related records lazily and cache
 * each one with the key it was fetched for, while Children lazily builds a collection filtered on
 * this entry's id. SaveParentState and RestoreParentState carry the parent id and the contact id
 * in a HistoryEntryState so both can be put back later.
 */
using System;
using System.Reflection;
using Dalriza.Record;
using Dalriza.Command;
using Dalriza.Achieve.CRM;

/// <summary>
/// This class represents a controlling history entry subtype. 
/// Controlling history entries have children.
/// </summary>
public partial class HistoryEntryBase : RecordBase
{
	#region -- SaveParentState/RestoreParentState --
	
	/// <summary>
	/// The base state receives ParentHistoryEntryId as its parent key, and the state's constructor
	/// also copies the parent id and the contact id from this entry.
	/// </summary>
	public override object SaveParentState()
	{
		return new HistoryEntryState( ParentHistoryEntryId, this );
	}

	/// <summary>
	/// Overridden to allow the unique save parent state to be restored.
	/// </summary>
	public override void RestoreParentState( object savedState )
	{
		// A state of any other type, including null, goes to the base implementation unchanged.
		HistoryEntryState state = savedState as HistoryEntryState;
		
		if ( state != null )
			state.RestoreState(this);
		else
			base.RestoreParentState( savedState );
	}

	/// <summary>
	/// Snapshot of an entry's two link fields; ParentHistoryEntryId is a member inherited from
	/// ParentStateBase, and RestoreState casts it to Guid, so the cast throws if it holds null or a
	/// non-Guid value.
	/// </summary>
	public class HistoryEntryState : ParentStateBase
	{
		private System.Guid contactId;

		public HistoryEntryState( object parentKey, HistoryEntryBase owner ) : base ( parentKey )
		{
			SaveState( owner );
		}

		public virtual void SaveState( HistoryEntryBase owner )
		{
			this.ParentHistoryEntryId = owner.ParentHistoryEntryId;
			this.contactId = owner.ContactId;
		}
		
		public virtual void RestoreState( HistoryEntryBase owner )
		{
			owner.ParentHistoryEntryId = ( System.Guid )this.ParentHistoryEntryId;
			owner.ContactId = this.contactId;
		}
	}
	
	#endregion -- SaveParentState/RestoreParentState --

	/// <summary>
	/// Cached contact plus the ContactId it was fetched for; the Contact getter compares the two to
	/// decide whether the cache is still valid.
	/// </summary>
	private Contact _ContactComponent;
	private object _ContactComponentKey;
	/// <summary>
	/// The same caching pair for the parent entry, keyed on ParentHistoryEntryId.
	/// </summary>
	private HistoryEntry _MasterParentEntryComponent;
	private object _MasterParentEntryComponentKey;
	/// <summary>
	/// Created on first access to Children and then kept for the life of the entry.
	/// </summary>
	private HistoryEntryChildren _ChildrenCollection;
	
	#region Instance factory methods
	
	/// <summary>
	/// The as cast yields null for any lookup result that is not a HistoryEntry.
	/// </summary>
	public static HistoryEntry FetchHistoryEntry( DataSetBase database, System.Guid key )
	{
		return database.TableOf( DataSetBase.RecordType.ContactHistoryTable )[ key ] as HistoryEntry;
	}
	
	public static HistoryEntry[] FetchHistoryEntries( DataSetBase database, RecordSelectCriteria criteria )
	{
		// ToArray is given typeof(HistoryEntry), and the cast to HistoryEntry[] relies on that
		// element type.
		return ( HistoryEntry[] )database.TableOf( DataSetBase.RecordType.ContactHistoryTable ).Select( criteria ).ToArray( typeof( HistoryEntry ) );
	}
	
	#endregion Instance factory methods

	#region -- property lookup --

	public override System.Reflection.PropertyInfo GetProperty( string name )
	{
		PlannerDatabase db = Database;
		return base.GetProperty( name );
	}

	public override System.Reflection.PropertyInfo[] GetProperties( params string[] names )
	{
		PlannerDatabase db = Database;
		return base.GetProperties( names );
	}

	#endregion -- property lookup --

	#region -- row values --

	/// <summary>
	/// Reads one named column of a raw DataRow and maps DBNull to null, so callers can use a plain
	/// null check; the second overload reads the given row version, such as the original value
	/// before an edit.
	/// </summary>
	public static object ReadNullableValue( System.Data.DataRow row )
	{
		object value = row[ StringDecoder.DecodeString( "\u00123).5(#\u001F4.(#\u0013>" ) ];
		return value is System.DBNull ? null : value;
	}

	public static object ReadNullableValue( System.Data.DataRow row, System.Data.DataRowVersion version )
	{
		object value = row[ StringDecoder.DecodeString( "\u00123).5(#\u001F4.(#\u0013>" ), version ];
		return value is System.DBNull ? null : value;
	}

	#endregion -- row values --

	#region -- expansion state --

	/// <summary>
	/// The expansion state is kept in the record's own IsExpanded column, so it is stored with the
	/// entry.
	/// </summary>
	public override void SetExpansionState( bool expanded )
	{
		IsExpanded = expanded;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	#endregion -- expansion state --

	#region RecordId implementation
	/// <summary>
	/// The record id is the HistoryEntryId Guid; the setter casts its value, so assigning null or
	/// anything other than a boxed Guid throws.
	/// </summary>
	[RecurringCalendarEvent( "RecordId" )]
	public override object RecordId
	{
		
		get 
		{ 
			return HistoryEntryId;
		}
		
		set 
		{
			HistoryEntryId = (System.Guid)value;
		}
	}	
	#endregion RecordId implementation
	

	#region Parent/Child implementation
	/// <summary>
	/// The generic parent key is ParentHistoryEntryId, the same column the Children collection
	/// filters on.
	/// </summary>
	public override object ParentId
	{
		get
		{
			return ParentHistoryEntryId;
		}
	}
	#endregion	
	
	#region HasStartDateTime field
	

	/// <summary>
	/// True whenever column 2 holds any non-DBNull value; the value itself is not exposed by this
	/// property.
	/// </summary>
	[FieldMapping( "HasStartDateTime" )]
	public virtual bool HasStartDateTime
	{
		
		get
		{
			return !( this[ 2 ] is System.DBNull );
		}
	}
	

	
	#endregion //HasStartDateTime field
	#region Duration field
	

	/// <summary>
	/// Column 3; a DBNull duration reads as zero, so an entry with no duration looks the same to
	/// callers as one set to zero.
	/// </summary>
	[FieldMapping( "Duration" )]
	[PropertyMapping( "Duration" )]
	public virtual System.TimeSpan Duration
	{
		
		get
		{
			object dbValue = this[ 3 ];
			return dbValue is System.DBNull ? new System.TimeSpan( 0 ) : ( System.TimeSpan )dbValue;
		}
		
		set
		{
			this[ 3 ] = value;
		}
	}
	

	
	#endregion //Duration field
	#region Subject field
	

	[FieldMapping( "Subject" )]
	[PropertyMapping( "Subject" )]
	public virtual string Subject
	{
		
		get
		{
			// DBNull reads as an empty string here and in Notes, so a cleared field cannot be told
			// apart from an empty one through these properties.
			object dbValue = this[ 4 ];
			return dbValue is System.DBNull ? string.Empty : ( string )dbValue;
		}
		
		set
		{
			this[ 4 ] = value;
		}
	}
	

	
	#endregion //Subject field
	#region Notes field
	
	[PropertyMapping( "Notes" )]
	[FieldMapping( "Notes" )]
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
	#region IsExpanded field
	
	[PropertyMapping( "IsExpanded" )]
	[FieldMapping( "IsExpanded" )]
	public virtual bool IsExpanded
	{
		
		get
		{
            // A missing value reads as true, so entries count as expanded by default; the setter
            // always writes a real bool.
            object dbValue = this[7];
			return dbValue is System.DBNull ? true : (bool)dbValue;
		}
		
		set
		{
			this[ 7 ] = value;
		}
	}
	

	
	#endregion //IsExpanded field
	#region Type field
	

	[FieldMapping( "Type" )]
	public virtual ContactHistoryType Type
	{
		
		get
		{
			// Stored as int in column 8; DBNull reads as ContactHistoryType.Other, and an int with
			// no named member still casts to the enum without error.
			object dbValue = this[ 8 ];
			return dbValue is System.DBNull ? ContactHistoryType.Other : ( ContactHistoryType )( int )dbValue;
		}
		
		set
		{
			this[ 8 ] = ( int )value;
		}
	}
	
	/// <summary>
	/// Int view of Type; both properties go through column 8, so they always agree.
	/// </summary>
	[PropertyMapping( "Type" )]
	public virtual int TypeAsint
	{
		
		get
		{
			return ( int )Type;
		}
		
		set
		{
			Type = ( ContactHistoryType )value;
		}
	}
	

	public static string TypeToText( ContactHistoryType value )
	{
		return EnumNames.ToString( value );
	}
	
	public static ContactHistoryType TypeFromText(string value)
	{
		return (ContactHistoryType)EnumNames.GetValue(typeof(ContactHistoryType), value);
	}
	
	/// <summary>
	/// Text form of Type through EnumNames; setting it parses the text and writes the int column,
	/// so TypeText, TypeAsint and Type are three views of one stored value.
	/// </summary>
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
			this.Type = HistoryEntryBase.TypeFromText(value);
		}
	}

	
	#endregion //Type field
	#region Context field
	

	[FieldMapping( "Context" )]
	public virtual ContactHistoryContext Context
	{
		
		get
		{
			// Uses the same scheme as Type, in column 9, with ContactHistoryContext.Other for
			// DBNull.
			object dbValue = this[ 9 ];
			return dbValue is System.DBNull ? ContactHistoryContext.Other : ( ContactHistoryContext )( int )dbValue;
		}
		
		set
		{
			this[ 9 ] = ( int )value;
		}
	}
	
	[PropertyMapping( "Context" )]
	public virtual int ContextAsint
	{
		
		get
		{
			return ( int )Context;
		}
		
		set
		{
			Context = ( ContactHistoryContext )value;
		}
	}
	

	public static string ContextToText( ContactHistoryContext value )
	{
		return EnumNames.ToString( value );
	}
	
	public static ContactHistoryContext ContextFromText(string value)
    {
		return (ContactHistoryContext)EnumNames.GetValue(typeof(ContactHistoryContext), value);
	}
	
	[FieldMapping( "ContextText" )]
	[RecurringCalendarEvent( "ContextText" )]
	public virtual string ContextText
	{
		
		get
		{
			return ContextToText(Context);
		}
		
		set
		{
			this.Context = HistoryEntryBase.ContextFromText(value);
		}
	}

	#endregion //Context field
	#region related objects
	
	/// <summary>
	/// Returns the contact that this history entry relates to.
	/// </summary>
	public virtual Contact Contact
	{
		get
		{
			// The first read fetches the contact by ContactId and caches the pair; later reads
			// with the same ContactId return the cache; a changed ContactId drops the cache and
			// fetches again for the new id. With no database, or when the lookup finds nothing,
			// null is returned and the next read tries again.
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
                _ContactComponent = db.TableOf( DataSetBase.RecordType.ContactsTable )[ keyValue ] as Contact;
                _ContactComponentKey = keyValue;
            }	
            return _ContactComponent;
        }

		set
		{
			// The entry now belongs to the contact (a copied entry to the copied contact).
			ContactId = value != null ? ( System.Guid )value.RecordId : System.Guid.Empty;
			_ContactComponent = value;
			_ContactComponentKey = ContactId;
		}
    }


	/// <summary>
	/// Returns the parent history entry of this history entry.
	/// </summary>
	public virtual HistoryEntry MasterParentEntry
	{
		get
		{
			// Uses the same cache-and-key scheme as Contact, keyed on ParentHistoryEntryId in the
			// ContactHistoryTable; there is no setter, so the parent is changed through
			// ParentHistoryEntryId.
			object keyValue = ParentHistoryEntryId;
			
			if ( _MasterParentEntryComponent != null )
			{
				if ( keyValue != null && keyValue.Equals( _MasterParentEntryComponentKey ) )
					return _MasterParentEntryComponent;	// _MasterParentEntryComponent is in sync; return it.
				
				_MasterParentEntryComponent = null;
				_MasterParentEntryComponentKey = keyValue;
			}

            PlannerDatabase db = this.Database;
            if ( db != null )
            {
                _MasterParentEntryComponent = db.TableOf( DataSetBase.RecordType.ContactHistoryTable )[ keyValue ] as HistoryEntry;
                _MasterParentEntryComponentKey = keyValue;
            }	
            return _MasterParentEntryComponent;
        }
    }


	/// <summary>
	/// Returns the collection of history entries that are children of this history entry.
	/// </summary>
	public virtual HistoryEntryChildren Children
	{
		get
		{
			// Built once per entry; the collection's filter takes RecordId at creation, so
			// changing this entry's id later does not change which children it selects.
			if ( _ChildrenCollection == null )
				_ChildrenCollection = CreateChildrenCollection();

			return _ChildrenCollection;
		}
	}

	/// <summary>
	/// Overridable hook that Children calls only the first time it is read.
	/// </summary>
	protected virtual HistoryEntryChildren CreateChildrenCollection()
	{
		return new HistoryEntryChildren( this );
	}
	
	#endregion related objects


	/// <summary>
	/// Ties Subject and IsExpanded together through one combo object: the getter wraps this entry
	/// in a new iControlNameLevelCombo on every read, and the setter copies the name and expansion
	/// back, resetting to an empty subject and expanded when given null.
	/// </summary>
	[ PropertyMapping( "Subject" ) ]
	public virtual iControlNameLevelCombo NameLevelExpansionCombo
	{
		get
		{
			return new iControlNameLevelCombo( this );
		}
		set
		{
			if ( value != null )
			{
				Subject = value.Name;
				IsExpanded = value.IsExpanded;
			}
			else
			{
				Subject = string.Empty;
				IsExpanded = true;
			}
		}
	}
	

    #region -- InitializeDatabaseTable --

    /// <summary>
    /// Called during initialization to resolve the database table.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        // Gets the PlannerDatabase stored in the DataSet's ExtendedProperties under a fixed key
        // and binds this record to its ContactHistoryTable; with no DataSet, or no database
        // stored, no table is set, and the cast throws if that property holds another type.
        System.Data.DataSet dataSet = base.DataSet;
        if ( dataSet != null )
        {
            PlannerDatabase db = ( PlannerDatabase )dataSet.ExtendedProperties[ StringDecoder.DecodeString( "\u001E;.;8;)?" ) ];
            if ( db != null )
                SetDatabaseTable( db.TableOf( DataSetBase.RecordType.ContactHistoryTable ) );
        }
    }
        
    #endregion -- InitializeDatabaseTable --
    

	#region -- RecordTypeID --
	
	/// <summary>
	/// Record type code 57; the static IsDetailsEnabled returns the same 57 without needing an
	/// instance.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 57;
		}
	}
	
	public static new int IsDetailsEnabled()
	{
		return 57;
	}

	#endregion -- RecordTypeID --

    
    /// <summary>
    /// Casts the owning collection, so reading it throws InvalidCastException when the record
    /// belongs to a collection of another type.
    /// </summary>
    public virtual ContactHistoryCollection Collection
    {
        get	{ return (ContactHistoryCollection)this.ParentCollection; }
        set	{ this.ParentCollection = value; }
    }
    
    
    public virtual PlannerDatabase Database
    {
        get	{ return (PlannerDatabase)this.DatabaseBase; }
    }

	#region -- HistoryEntryChildren --

	public class HistoryEntryChildren : RecordCollectionBase
	{
		/// <summary>
		/// Returns null when the owner had no database at the time this collection was built.
		/// </summary>
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ContactHistoryTable); }
		public override RecordSelectCriteria GetSelectCriteria() { return parentCriteria; }
		private PlannerDatabase database;
		private HistoryEntryBase owner;
		private RecordSelectCriteria parentCriteria;

		public HistoryEntryChildren( HistoryEntryBase owner )
		{
			this.database = owner.Database;
			this.owner = owner;
			// The filter matches entries whose ParentHistoryEntryId equals the owner's RecordId at
			// construction.
			this.parentCriteria = new RecordSelectCriteria( true );
			this.parentCriteria.AddFilter( "ParentHistoryEntryId", StringDecoder.DecodeString( "g" ), this.owner.RecordId );
		}

		public HistoryEntry[] FindEntries( RecordSelectCriteria criteria )
		{
			// Adds both the caller's criteria and the parent filter, so results stay limited to
			// this entry's children; it uses the database captured at construction and throws if
			// that was null.
			RecordSelectCriteria combined = new RecordSelectCriteria( true );
			combined.AddCriteria( criteria );
			combined.AddCriteria( this.parentCriteria );
			return ( HistoryEntry[] )this.database.TableOf( DataSetBase.RecordType.ContactHistoryTable ).Select( combined ).ToArray( typeof( HistoryEntry ) );
		}

		public void RemoveEntry( HistoryEntry entry )
		{
			// CheckCache runs before the index lookup; an entry that is not among the children is
			// ignored.
			CheckCache();
			int index = IndexOfRecord( entry );
			if ( index >= 0 )
				RemoveAt( index );
		}

		public bool ContainsEntry( HistoryEntry entry )
		{
			return IndexOfRecord( entry ) >= 0;
		}

		public void AddEntry( HistoryEntry entry )
		{
			// The cache is invalidated after the entry is associated, so the next read includes
			// the new child.
			this.AssociateRecord( entry );
			InvalidateCache();
		}
	}

	#endregion -- HistoryEntryChildren --
    
}
