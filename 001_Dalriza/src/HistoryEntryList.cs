/*
 * Grid-bindable list of history entries from the ContactHistoryTable, set up from the table with
 * starting criteria and then narrowed by named filters on contact and parent entry. Each filter
 * method removes its earlier criteria, adds an equality filter only for a non-null value, stores
 * the value in the matching Default property and refreshes the list. Subject serves as the
 * name-level expansion column, and parent/child relationships are supported.
 */
using System;
using Dalriza.Record;
using Dalriza.Command;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Dalriza.Achieve.CRM;

/// <summary>
/// A record collection of history entries.
/// </summary>
public class HistoryEntryList : DataViewRecordList
{
	#region -- constructor --

	public HistoryEntryList( PlannerDatabase database, RecordSelectCriteria criteria )
	{
		// m_Database is assigned first, so DatabaseBase and DatabaseTable already return it during
		// InitializeList and Initialize; a null database throws on the TableOf call.
		m_Database = database;
		//
		// Create the collection.
		//
		database.TableOf(DataSetBase.RecordType.ContactHistoryTable).InitializeList( this, criteria );
		Initialize();
	}

	#endregion -- constructor --
	
	#region -- filters --

	public virtual void FilterOnContactId( object value )
	{
		// The criteria added below are created under the same name, so a second call replaces the
		// earlier contact filter instead of stacking on it, and null removes the filter, so the
		// contact no longer limits the list.
		this.RemoveSelectCriteria( "" );

		// Filter on this param if value is not null
		if ( value != null )
		{
			RecordSelectCriteria filter = new RecordSelectCriteria( "", true );
			filter.AddFilter( "ContactId", StringDecoder.DecodeString( "g" ), value );
			this.AddSelectCriteria( filter );
		}
		this.DefaultContactId = value;
		
		this.Refresh();
	}

	public virtual void FilterOnParentHistoryEntryId( object value )
	{
		// Removes and re-adds criteria under one name, so repeated calls replace the parent
		// filter; null leaves the list unfiltered by parent.
		this.RemoveSelectCriteria( StringDecoder.DecodeString( "\u0005\u0005\u0017;).?(\u0005\n;(?4.\u00123).5(#\u001F4.(#\u0013>" ) );

		// Filter on this param if value is not null
		if ( value != null )
		{
			RecordSelectCriteria filter = new RecordSelectCriteria( StringDecoder.DecodeString( "\u0005\u0005\u0017;).?(\u0005\n;(?4.\u00123).5(#\u001F4.(#\u0013>" ), true );
			filter.AddFilter( "ParentHistoryEntryId", StringDecoder.DecodeString( "g" ), value );
			this.AddSelectCriteria( filter );
		}
		this.DefaultParentHistoryEntryId = value;
		
		this.Refresh();
	}
	#endregion -- filters --
		
	#region Hierarchical/NameLevel implementation

	public override string GetNameLevelExpansionColumn()
	{
		return "Subject";
	}

	protected override Type GetRecordComponentType()
	{
		return typeof( HistoryEntry );
	}

	public override bool HasNameLevelExpansionColumn
	{
		get
		{
			return true;
		}
	}

	public override bool SupportsParentChildRelationships
	{
		get
		{
			return true;
		}
	}
	#endregion Hierarchical/NameLevel implementation

	#region -- Soft Tracking Values --

    private object DefaultContactIdValue = null;
    
    public virtual object DefaultContactId
    {
        get
        {
            return this.DefaultContactIdValue;
        }
        
        set
        {
            this.DefaultContactIdValue = value;
        }

    }


    private object DefaultParentHistoryEntryIdValue = null;
    
    public virtual object DefaultParentHistoryEntryId
    {
        get
        {
            return this.DefaultParentHistoryEntryIdValue;
        }
        
        set
        {
            this.DefaultParentHistoryEntryIdValue = value;
        }

    }

    #endregion -- Soft Tracking Values --
        
		
	private PlannerDatabase m_Database = null;
	/// <summary>
	/// Settable, unlike DatabaseBase and DatabaseTable, which both read this field; DatabaseTable
	/// throws while the field is null.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			return m_Database;
		}
		set
		{
			m_Database = value;
		}
	}
	
	public override IRecordDatabase DatabaseBase
	{
		get
		{
			return m_Database;
		}
	}
	
	public override IRecordTable DatabaseTable
	{
		get
		{
			return m_Database.TableOf(DataSetBase.RecordType.ContactHistoryTable);
		}
	}
	
}
