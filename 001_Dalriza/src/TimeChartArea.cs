/*
 * Record for a time chart area, read through the TimeChartAreasTable of a PlannerDatabase. It
 * links by foreign key to its time chart, a result area and a label style. Each link keeps a
 * cached object and the key it was loaded for. A getter returns the cache while the key is
 * unchanged and otherwise looks the object up again. A setter stores the object and copies its id
 * into the key. Copies always come out as TimeChartBar, and a deep copy also deep-copies the
 * linked label style.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class TimeChartArea : RecordBase
{
    /// <summary>
    /// Cached chart, valid only for the key in _cache_time_chart_last_fk.
    /// </summary>
    private TimeChartRecord _cache_time_chart;
    /// <summary>
    /// Key each cache was loaded for; a mismatch with the current id forces a new lookup.
    /// </summary>
    private object _cache_time_chart_last_fk;
    /// <summary>
    /// Cached result area; this link has no setter.
    /// </summary>
    private ResultArea _cache_result_area;
    private object _cache_result_area_last_fk;
    private LabelStyle _labelData;
    private object _labelDataLastFk;

    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public TimeChartArea( DataSetBase database )
    {
        // All caches start empty, so the first access to each link does a lookup.
        _cache_time_chart = null;
        _cache_result_area = null;
        _labelData = null;
        // Initialised through TableOf with the areas table type, rather than through GetTables as
        // the label and time chart records are.
        database.TableOf( DataSetBase.RecordType.TimeChartAreasTable ).InitializeRecord( this );
        if ( !RecordBase.IsValidId( TimeChartAreaId ) )
            TimeChartAreaId = Guid.NewGuid();
    }

    public TimeChartArea( TimeChartArea record )
    {
        _cache_time_chart = null;
        _cache_result_area = null;
        _labelData = null;
        PlannerDatabase dr = record.Database;
        if ( dr != null )
        {
            // DuplicateRecord fills this record from the source; a valid copied id is kept.
            dr.TableOf( DataSetBase.RecordType.TimeChartAreasTable ).DuplicateRecord( record, this );
            if ( !RecordBase.IsValidId( TimeChartAreaId ) )
                TimeChartAreaId = Guid.NewGuid();
        }
        else
        {
            // A source with no database raises ArgumentException.
            throw new ArgumentException( StringDecoder.DecodeString( "" ) );
        }
    }

    public TimeChartArea( DataRow row )
        : base( row )
    {
        _cache_time_chart = null;
        _cache_result_area = null;
        _labelData = null;
        if ( !RecordBase.IsValidId( TimeChartAreaId ) )
            TimeChartAreaId = Guid.NewGuid();
    }

    // ===========================================================
    // General overrides
    // ===========================================================

    public override RecordBase CopyShallow()
    {
        // Requires this record to be a TimeChartBar; any other type fails the cast.
        TimeChartBar copy = new TimeChartBar( (TimeChartBar)this );
        return copy;
    }

    public override RecordBase CopyDeep( Hashtable dupMap )
    {
        if ( dupMap == null )
            dupMap = new Hashtable();

        RecordBase copy = CopyShallow();
        CopyDependencies( (TimeChartBar)copy, dupMap );
        return copy;
    }

    public override void PerformSearch( ISearchCriteria search, ArrayList list, string recordDisplayName, string recordTypeDisplayName, string searchType, object matchValue, object containerValue, object searchedItemValue )
    {
        if ( recordDisplayName == null )
            recordDisplayName = RecordDisplayName;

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

    public static TimeChartBar GetTimeChartArea( DataSetBase db, Guid recordId )
    {
        // Looks the area up by id on the areas table and casts it to TimeChartBar.
        return (TimeChartBar)db.TableOf( DataSetBase.RecordType.TimeChartAreasTable )[recordId];
    }

    public static ArrayList SearchTimeChartAreas( DataSetBase db, RecordSelectCriteria where )
    {
        return db.TableOf( DataSetBase.RecordType.TimeChartAreasTable ).Select( where );
    }

    public static object GetTimeChartAreaColumnValue( DataRow row )
    {
        // DBNull in the column is returned as null.
        object q = row[StringDecoder.DecodeString( "\u000E37?\u00192;(.\u001B(?;\u0013>" )];
        if ( q is System.DBNull )
            return null;
        else
            return q;
    }

    public static object GetTimeChartAreaColumnValueVersion( DataRow row, DataRowVersion version )
    {
        object q = row[StringDecoder.DecodeString( "\u000E37?\u00192;(.\u001B(?;\u0013>" ), version];
        if ( q is System.DBNull )
            return null;
        else
            return q;
    }

    private void CopyDependencies( TimeChartBar newTimeChartArea, Hashtable dupMap )
    {
        PlannerDatabase dr = this.Database;
        // Only an area with a database and a valid style id gets its style deep-copied; the copy
        // is then pointed at the new style's Guid record id.
        if ( dr != null && RecordBase.IsValidId( LabelDataId ) )
        {
            RecordBase record = LabelDataRecord;
            record = record.CopyDeep( dupMap );
            newTimeChartArea.LabelDataId = (Guid)record.RecordId;
        }
    }

    // ===========================================================
    // General Impl Deep Merge Overrides
    // ===========================================================

    protected override void DeepSearchHelper( ISearchCriteria search, string searchType, object matchValue, object containerValue )
    {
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
                SetDatabaseTable( dr.TableOf( DataSetBase.RecordType.TimeChartAreasTable ) );
        }
    }

    // ===========================================================
    // Accessors
    // ===========================================================

    [PropertyMapping( "Weekday" )]
    public virtual System.Int32 WeekdayAsint
    {
        // Integer view of Weekday in DayOfWeek numbering, Sunday 0 to Saturday 6. The setter's
        // cast does not check range, so a value outside 0 to 6 is stored as an undefined
        // DayOfWeek.
        get
        { return (System.Int32)Weekday; }
        set
        { Weekday = (System.DayOfWeek)value; }
    }

    public virtual TimeChartRecord TimeChart
    {
        get
        {
            // For example, if TimeChartId changes after the chart was cached, the stored key
            // differs, so the cache is cleared and the chart for the new id is read from the
            // TimeChartsTable. A null TimeChartId never matches, so each get with a null key looks
            // the chart up again.
            object rid = TimeChartId;
            if ( _cache_time_chart != null )
            {
                if ( rid != null && rid.Equals( _cache_time_chart_last_fk ) )
                    return _cache_time_chart;
                else
                    _cache_time_chart = null;
                _cache_time_chart_last_fk = rid;
            }
            PlannerDatabase dr = Database;
            if ( ( dr != null ) )
            {
                _cache_time_chart = (TimeChartRecord)dr.TableOf( DataSetBase.RecordType.TimeChartsTable )[rid];
                _cache_time_chart_last_fk = rid;
            }

            return _cache_time_chart;
        }

        set
        {
            // A non-null chart also copies its id into TimeChartId, and the key is recorded
            // afterwards, so the next get returns the stored chart without a lookup while that id
            // is not null.
            _cache_time_chart = value;
            if ( value != null )
                TimeChartId = value.TimeChartId;
            _cache_time_chart_last_fk = TimeChartId;
        }
    }

    public virtual ResultArea ResultArea
    {
        get
        {
            // Looked up by ResultAreaId in the database's MasterResultAreas rather than in one of
            // its record type tables.
            object rid = this.ResultAreaId;
            if ( _cache_result_area != null )
            {
                if ( rid != null && rid.Equals( _cache_result_area_last_fk ) )
                    return _cache_result_area;
                else
                    _cache_result_area = null;
                _cache_result_area_last_fk = rid;
            }
            PlannerDatabase dr = Database;
            if ( ( dr != null ) )
            {
                _cache_result_area = (ResultArea)dr.MasterResultAreas[rid];
                _cache_result_area_last_fk = rid;
            }

            return _cache_result_area;
        }
    }

    public virtual LabelStyle LabelDataRecord
    {
        get
        {
            // Same caching as TimeChart, reading the style from the LabelDataTable.
            object rid = LabelDataId;
            if ( _labelData != null )
            {
                if ( rid != null && rid.Equals( _labelDataLastFk ) )
                    return _labelData;
                else
                    _labelData = null;
                _labelDataLastFk = rid;
            }
            PlannerDatabase dr = Database;
            if ( ( dr != null ) )
            {
                _labelData = (LabelStyle)dr.TableOf( DataSetBase.RecordType.LabelDataTable )[rid];
                _labelDataLastFk = rid;
            }

            return _labelData;
        }

        set
        {
            _labelData = value;
            if ( value != null )
                LabelDataId = value.LabelDataId;
            _labelDataLastFk = LabelDataId;
        }
    }

    public override System.Int32 RecordType
    {
        get
        {
            // Same code as GetTimeChartAreaRecordTypeCode; keep the two in step.
            return 58;
        }
    }

    public static System.Int32 GetTimeChartAreaRecordTypeCode()
    {
        return 58;
    }

    public virtual TimeChartAreaList Collection
    {
        // The cast throws if the parent collection is of another type.
        get { return (TimeChartAreaList)ParentCollection; }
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
            return StringDecoder.DecodeString( "\u000E37?z\u00192;(.z\u001B(?;" );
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

    public class TimeChartAreaMarker
    {
    }
}
