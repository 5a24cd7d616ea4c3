/*
 * Holds a copy of the column filters of the first band of an Infragistics grid, together with
 * their And/Or operator, so they can be put back on a grid or stored as text. ReadGridFilters
 * captures the filters from a grid, and WriteGridFilters replaces the grid's filters with the
 * stored ones. SerializeFilters and DeserializeFilters convert the stored entries to and from a
 * Base64 string: a version Int32, then a count Int32, then each entry. Dirty combines the
 * snapshot's own flag with a lazily created DirtyTracker that also holds the Flag property.
 */
using System;
using System.Collections;
using System.IO;
using Infragistics.Win.UltraWinGrid;

using Dalriza.Record.RecordGridFilters;

public class GridFilterSnapshot
{
    private Guid	mId;
    private string mName		= null;
    private DropTarget mTable			= null;

	private bool mbDirty		= false;
    private RGFilterLogicalOperator mFilterLogicalOperator;
    private DirtyTracker			mRecordState			= null;
    
    private ArrayList columnFilterInfos	= new ArrayList();
    

	public GridFilterSnapshot( DropTarget table )
    {
        mTable = table;
        mId		= Guid.NewGuid();
    }

	/// <summary>
	/// Keeps the given id instead of generating a new one.
	/// </summary>
	public GridFilterSnapshot( DropTarget table, Guid id )
	{
        mTable	= table;
        mId		= id;
    }

	public void ReadGridFilters( RecordGrid grid )
    {
        columnFilterInfos.Clear();
        
        // Only columns that have at least one condition are stored.
        foreach ( Infragistics.Win.UltraWinGrid.ColumnFilter filter in grid.DisplayLayout.Bands[0].ColumnFilters )
        {
            if ( filter.FilterConditions.Count > 0 )
            {
                columnFilterInfos.Add( new ColumnFilterEntry( filter ) );
            }
        }

        // An operator other than And or Or leaves the previously stored operator in place.
        switch ( grid.DisplayLayout.Bands[0].ColumnFilters.LogicalOperator )
        {
            case FilterLogicalOperator.And:
                this.mFilterLogicalOperator = RGFilterLogicalOperator.And;
                break;

            case FilterLogicalOperator.Or:
                this.mFilterLogicalOperator = RGFilterLogicalOperator.Or;
                break;
        }

        this.mbDirty = true;
    }

	public void WriteGridFilters( RecordGrid grid )
    {
        Infragistics.Win.UltraWinGrid.ColumnFiltersCollection  columnFilters = grid.DisplayLayout.Bands[0].ColumnFilters;
    
        // All filters are cleared first, so a column with no stored entry ends up unfiltered; an
        // entry whose column lookup returns null is skipped.
        columnFilters.ClearAllFilters();
    
        switch ( this.mFilterLogicalOperator )
        {
            case RGFilterLogicalOperator.And:
                columnFilters.LogicalOperator = FilterLogicalOperator.And;
                break;

            case RGFilterLogicalOperator.Or:
                columnFilters.LogicalOperator = FilterLogicalOperator.Or;
                break;
    
            default:
                break;
        }
    
        Infragistics.Win.UltraWinGrid.ColumnFilter filter;

        foreach ( ColumnFilterEntry columnFilterInfo in columnFilterInfos )
        {
            filter = columnFilters[columnFilterInfo.ColumnKey];
            if ( filter != null )
            {
                columnFilterInfo.WriteToColumnFilter( filter );
            }
        }
    }
	
	public string SerializeFilters()
    {
        MemoryStream			outStream = new MemoryStream();
        BinaryWriter			outBinaryStream = new BinaryWriter( outStream );
        
        try
        {
            outBinaryStream.Write( 0 );
            outBinaryStream.Write( columnFilterInfos.Count );
            
            foreach ( ColumnFilterEntry columnFilterInfo in columnFilterInfos )
            {
                columnFilterInfo.Write( outBinaryStream );
            }
            outBinaryStream.Flush();
            // Closing the writer also closes the stream; ToArray still returns the bytes of a
            // closed MemoryStream.
            outBinaryStream.Close();
        }
        catch ( System.Exception anExc )
        {
            ErrorHandler.ReportException( anExc , SettingsErrorStrings.GetString("#ERROR_WHILE_READING"));
            // On failure the output is rebuilt as a version of 0 and a count of 0, so the string
            // always decodes back to an empty list.
            outStream = new MemoryStream();
            outBinaryStream = new BinaryWriter( outStream );
            outBinaryStream.Write( 0 );
            outBinaryStream.Write( 0 );
        }
        
        return StringUtil.ToBase64( outStream.ToArray() );
    }

	public void DeserializeFilters( string aString )
    {
        try
        {
            Byte[]						bytes = StringUtil.DecodeBase64OrNull( aString );
            MemoryStream				inStream = new MemoryStream( bytes, false );
            BinaryReader				inBinaryStream = new BinaryReader( inStream );

            //  Read version
            int version = inBinaryStream.ReadInt32();

            int nItems = inBinaryStream.ReadInt32();
            
            // The list is cleared only after both header integers have been read. A string too
            // short for the header leaves the old entries, while a failure partway through the
            // entries leaves those read so far.
            columnFilterInfos.Clear();

            //  Read column filter info
            for ( int i = 0 ; i < nItems ; i++ )
            {
                columnFilterInfos.Add( ColumnFilterEntry.ReadColumnFilterInfo( inBinaryStream, version ) );
            }
            // A successful load does not mark the snapshot dirty.
            inBinaryStream.Close();
        }
        catch ( System.Exception anExc )
        {
            ErrorHandler.ShowExceptionMessagebox( anExc, false);
        }
    }
	
	public Guid Id
	{
		get
		{
			return mId;
		}
	}
	
	public string Label
	{
		get
		{
			return mName;
		}
		
		set
		{
	    	mName = value;
	    	
	        this.mbDirty = true;
        }
	}
	
	public DropTarget Source
	{
		get
		{
			return mTable;
		}
		
		set
		{
			mTable = value;
		}
	}
	
	public bool Dirty
	{
		get
		{
			return this.mbDirty || ( ( mRecordState != null ) && mRecordState.IsDirty );
		}
		
		// Setting false also resets the tracker, so Dirty reads false afterwards.
		set
		{
			this.mbDirty = value;
			
            if ( !value && mRecordState != null )
            {
                mRecordState.ResetDirty();
            }
        }
    }
    
    public RGFilterLogicalOperator LogicalOperator
	{
		get
		{
	        return mFilterLogicalOperator;
        }
        
        set
        {
            mFilterLogicalOperator = value;
            this.Dirty = true;
        }
    }
	
	/// <summary>
	/// Reads false when the tracker lacks the property; reading or writing this creates the tracker
	/// through State.
	/// </summary>
	public bool Flag
	{
		get
		{
			return this.State.HasProperty( StringDecoder.DecodeString( "\u0013)\u001C;,5(3.?" ) ) && this.State.GetBool( StringDecoder.DecodeString( "\u0013)\u001C;,5(3.?" ) );
		}
		
		set
		{
			this.State.SetProperty( StringDecoder.DecodeString( "\u0013)\u001C;,5(3.?" ), value, true );
		}
	}
	
	public bool OrOperator
	{
		get
		{
			return this.mFilterLogicalOperator == RGFilterLogicalOperator.Or;
		}
		
		// Unlike LogicalOperator, this setter does not mark the snapshot dirty.
		set
		{
			if ( value )
            {
                this.mFilterLogicalOperator = RGFilterLogicalOperator.Or;
            }
            else
            {
                this.mFilterLogicalOperator = RGFilterLogicalOperator.And;
            }
        }
    }
    
	public DirtyTracker State
	{
		get
		{
	        if ( this.mRecordState == null )
            {
                this.mRecordState = new DirtyTracker();
            }
            return this.mRecordState;
        }
        
        set
        {
            this.mRecordState = value;
        }
    }
}
