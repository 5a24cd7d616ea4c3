/*
 * Time chart record backed by the time chart table of a PlannerDatabase. Each constructor
 * initialises, copies or wraps a row, then makes sure TimeChartId is valid. Copies always come out
 * as TimeChartRecord. A deep copy also clones every time chart area whose ef_fm_setting_id equals
 * this record's id and points each clone at the new chart. The TimeChartAreas collection is
 * created on first access and then reused for the life of the record.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class TimeChart : RecordBase
{
    /// <summary>
    /// Created on first access to TimeChartAreas and never reset afterwards.
    /// </summary>
    private TimeChart.TimeChartAreaCollection _cacheTimeChartAreaCollection;

    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public TimeChart( DataSetBase database )
    {
        // The table initialises the fields; a valid TimeChartId from it is kept, otherwise a new
        // Guid is generated.
        database.GetTables().ReadTimeChart().InitializeRecord( this );
        if ( !RecordBase.IsValidId( TimeChartId ) )
            TimeChartId = Guid.NewGuid();
    }

    public TimeChart( TimeChart record )
    {
        // A source without a database cannot be copied and raises ArgumentException.
        PlannerDatabase dr = record.Database;
        if ( dr != null )
        {
            dr.GetTables().ReadTimeChart().CopyRecord( record, this );
            if ( !RecordBase.IsValidId( TimeChartId ) )
                TimeChartId = Guid.NewGuid();
        }
        else
        {
            throw new ArgumentException( StringDecoder.DecodeString( "" ) );
        }
    }

    public TimeChart( DataRow row )
        : base( row )
    {
        if ( !RecordBase.IsValidId( TimeChartId ) )
            TimeChartId = Guid.NewGuid();
    }

    // ===========================================================
    // General overrides
    // ===========================================================

    public override RecordBase CopyShallow()
    {
        // The cast requires this record to be a TimeChartRecord.
        TimeChartRecord copy = new TimeChartRecord( (TimeChartRecord)this );
        return copy;
    }

    public override RecordBase CopyDeep( Hashtable dupMap )
    {
        // A fresh map is created when none is given, so the child clones made in this call share
        // it.
        if ( dupMap == null )
            dupMap = new Hashtable();

        RecordBase copy = CopyShallow();
        CopyDependencies( (TimeChartRecord)copy, dupMap );
        return copy;
    }

    public override void PerformSearch( ISearchCriteria search, ArrayList list, string recordDisplayName, string recordTypeDisplayName, string searchType, object matchValue, object containerValue, object searchedItemValue )
    {
        if ( recordDisplayName == null )
            recordDisplayName = RecordDisplayName;

        // The type name is always overwritten, while the display name and the match and container
        // values are only defaulted.
        recordTypeDisplayName = RecordTypeDisplayName;

        if ( containerValue == null )
            containerValue = this;
        if ( matchValue == null )
            matchValue = this;

        base.PerformSearch( search, list, recordDisplayName, recordTypeDisplayName, searchType, matchValue, containerValue, searchedItemValue );
    }

    // ===========================================================
    // General Impl Methods
    // ===========================================================

    public static TimeChartRecord GetTimeChart( DataSetBase db, Guid recordId )
    {
        return db.GetTables().ReadTimeChart().GetRecord( (System.Object)recordId );
    }

    public static ArrayList SearchTimeCharts( DataSetBase db, RecordSelectCriteria where )
    {
        return db.GetTables().ReadTimeChart().GetRecords( where );
    }

    public static object GetTimeChartColumnValue( DataRow row )
    {
        // DBNull in the column is returned as null.
        object q = row[StringDecoder.DecodeString( "" )];
        if ( q is System.DBNull )
            return null;
        else
            return q;
    }

    public static object GetTimeChartColumnValueVersion( DataRow row, DataRowVersion version )
    {
        object q = row[StringDecoder.DecodeString( "" ), version];
        if ( q is System.DBNull )
            return null;
        else
            return q;
    }

    public override void PerformMergeConsistencyCheck()
    {
        // Adds no checks beyond the base class.
        base.PerformMergeConsistencyCheck();
    }

    private void CopyDependencies( TimeChartRecord newTimeChartRecord, Hashtable dupMap )
    {
        PlannerDatabase dr;
        // Without a database no areas are cloned. Each area whose ef_fm_setting_id equals this
        // chart's RecordId is cloned through CloneChild with the same dupMap and attached to the
        // new chart by its TimeChart setter, which also writes the new chart's id.
        if ( ( ( dr = this.Database ) != null ) )
        {
            RecordSelectCriteria where;
            where = new RecordSelectCriteria( true );
            where.AddFilter( "ef_fm_setting_id", RecordFilterOperator.Equal, RecordId );
            TimeChartBar newSub;
            foreach ( TimeChartBar curSub in dr.GetTables().ReadTimeChartArea().GetRecords( where ) )
            {
                newSub = (TimeChartBar)CloneChild( curSub, "ef_fm_setting_id", dupMap );
                // A null clone is skipped.
                if ( newSub != null )
                    newSub.TimeChart = newTimeChartRecord;

            }
        }
    }

    // ===========================================================
    // General Impl Deep Merge Overrides
    // ===========================================================

    protected override void DeepSearchHelper( ISearchCriteria search, string searchType, object matchValue, object containerValue )
    {
        PlannerDatabase dr;
        if ( ( ( dr = this.Database ) != null ) )
        {
            // Runs only while the search wants to continue and the time chart table is not a top
            // searchable table. It then searches that table with a filter on this record's id,
            // passing this record along with the match and container values.
            if ( search.ContinueSearch && dr.IsNotTopSearchableTable( dr.GetTables().ReadTimeChart() ) )
            {
                RecordSelectCriteria where = new RecordSelectCriteria( true );

                where.AddFilter( StringDecoder.DecodeString( "" ), RecordFilterOperator.Equal, RecordId );

                dr.GetTables().ReadTimeChart().Search( where, search, searchType, this, matchValue, containerValue );
            }
        }
    }

    // ===========================================================
    // General Impl Inherited Methods
    // ===========================================================

    protected override void InitializeDatabaseTable()
    {
        DataSet dsx = DataSet;
        if ( dsx != null )
        {
            // The database is read from the DataSet's extended properties; nothing happens when it
            // is absent.
            PlannerDatabase dr = (PlannerDatabase)( (System.Collections.Hashtable)( dsx.ExtendedProperties ) )[StringDecoder.DecodeString( "\u001E;.;8;)?" )];
            if ( dr != null )
                SetDatabaseTable( dr.GetTables().ReadTimeChart() );
        }
    }

    // ===========================================================
    // Accessors
    // ===========================================================

    public virtual TimeChart.TimeChartAreaCollection TimeChartAreas
    {
        get
        {
            // Creation goes through the virtual factory, so a subclass can supply its own
            // collection type.
            if ( _cacheTimeChartAreaCollection == null )
                _cacheTimeChartAreaCollection = CreateTimeChartAreasCollection();

            return _cacheTimeChartAreaCollection;
        }
    }

    protected virtual TimeChart.TimeChartAreaCollection CreateTimeChartAreasCollection()
    {
        return new TimeChart.TimeChartAreaCollection( this );
    }

    public override System.Int32 RecordType
    {
        get
        {
            // Same code as GetTimeChartRecordTypeCode; keep the two in step.
            return 57;
        }
    }

    public static System.Int32 GetTimeChartRecordTypeCode()
    {
        return 57;
    }

    public virtual TimeChartList Collection
    {
        get { return (TimeChartList)ParentCollection; }
        set { ParentCollection = value; }
    }

    public virtual PlannerDatabase Database
    {
        get { return (PlannerDatabase)DatabaseBase; }
    }

    public override string RecordTypeDisplayName
    {
        get
        {
            return StringDecoder.DecodeString( "\u000E37?z\u00192;(." );
        }
    }

    public override string RecordDisplayName
    {
        get
        {
            // Always empty.
            return string.Empty;
        }
    }

    // ===========================================================
    // Other nested classes
    // ===========================================================

    public class TimeChartMarker
    {
    }
}
