/*
 * Base record for labels held in the label table of a PlannerDatabase. Each constructor
 * initialises, copies or wraps a data row, then gives LabelId a new Guid if the id is not valid.
 * The copy methods always produce a ColoredLabelRecord, and a deep copy also deep-copies the
 * linked label style and points the copy at that new style. LabelDataRecord caches the linked
 * style and looks it up again when LabelDataId changes. Static helpers fetch labels by id or
 * criteria and read the label column of a DataRow, mapping DBNull to null.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class LabelRecord : RecordBase
{
    /// <summary>
    /// Cached style, valid only for the key held in _labelDataLastFk.
    /// </summary>
    private LabelStyle _labelData;
    /// <summary>
    /// Foreign key value that _labelData was loaded for; it is compared with LabelDataId on each
    /// get to detect a changed link.
    /// </summary>
    private object _labelDataLastFk;

    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public LabelRecord( DataSetBase database )
    {
        _labelData = null;
        // The label table fills in the new record's fields; a valid LabelId it sets is kept.
        database.GetTables().ReadLabel().InitializeRecord( this );
        if ( !RecordBase.IsValidId( LabelId ) )
            LabelId = Guid.NewGuid();
    }

    public LabelRecord( LabelRecord record )
    {
        _labelData = null;
        // Copying needs the source's database to reach the label table; a source without one makes
        // the constructor throw ArgumentException.
        PlannerDatabase dr = record.Database;
        if ( dr != null )
        {
            // CopyRecord takes the source first and this record second; a valid copied id survives
            // the check that follows.
            dr.GetTables().ReadLabel().CopyRecord( record, this );
            if ( !RecordBase.IsValidId( LabelId ) )
                LabelId = Guid.NewGuid();
        }
        else
        {
            throw new ArgumentException( StringDecoder.DecodeString( "" ) );
        }
    }

    public LabelRecord( DataRow row )
        : base( row )
    {
        _labelData = null;
        if ( !RecordBase.IsValidId( LabelId ) )
            LabelId = Guid.NewGuid();
    }

    // ===========================================================
    // General overrides
    // ===========================================================

    public override RecordBase CopyShallow()
    {
        // The cast throws InvalidCastException unless this instance is a ColoredLabelRecord.
        ColoredLabelRecord copy = new ColoredLabelRecord( (ColoredLabelRecord)this );
        return copy;
    }

    public override RecordBase CopyDeep( Hashtable dupMap )
    {
        // A fresh map is created when none is given, so the nested deep copy of the style still
        // has a map to record duplicates in.
        if ( dupMap == null )
            dupMap = new Hashtable();

        RecordBase copy = CopyShallow();
        // Dependencies are handled after the shallow copy exists, because they are attached to it
        // by id.
        CopyDependencies( (ColoredLabelRecord)copy, dupMap );
        return copy;
    }

    public override void PerformSearch( ISearchCriteria search, ArrayList list, string recordDisplayName, string recordTypeDisplayName, string searchType, object matchValue, object containerValue, object searchedItemValue )
    {
        // Defaults the display name and the match and container values to this record, but always
        // replaces the type display name, even one the caller passed.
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

    public static ColoredLabelRecord GetLabel( DataSetBase db, Guid recordId )
    {
        return db.GetTables().ReadLabel().GetRecord( (System.Object)recordId );
    }

    public static ArrayList SearchLabels( DataSetBase db, RecordSelectCriteria where )
    {
        return db.GetTables().ReadLabel().GetRecords( where );
    }

    public static object GetLabelColumnValue( DataRow row )
    {
        // DBNull in the column is returned as null, so callers need only one null check.
        object q = row[StringDecoder.DecodeString( "\u0016;8?6\u0013>" )];
        if ( q is System.DBNull )
            return null;
        else
            return q;
    }

    public static object GetLabelColumnValueVersion( DataRow row, DataRowVersion version )
    {
        // Same lookup for a chosen row version, such as the original value before an edit.
        object q = row[StringDecoder.DecodeString( "\u0016;8?6\u0013>" ), version];
        if ( q is System.DBNull )
            return null;
        else
            return q;
    }

    private void CopyDependencies( ColoredLabelRecord newLabelRecord, Hashtable dupMap )
    {
        // Only a record attached to a database and holding a valid style id has a style to copy;
        // otherwise the copy keeps the LabelDataId it got from the shallow copy.
        PlannerDatabase dr = this.Database;
        if ( dr != null && RecordBase.IsValidId( LabelDataId ) )
        {
            RecordBase record = LabelDataRecord;
            // The style is deep-copied through the same dupMap, and the copy's style id is taken
            // from the new style's RecordId, which must be a Guid.
            record = record.CopyDeep( dupMap );
            newLabelRecord.LabelDataId = (Guid)record.RecordId;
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
            // The owning PlannerDatabase is read from the DataSet's extended properties; when it
            // is absent no table is set.
            PlannerDatabase dr = (PlannerDatabase)( (System.Collections.Hashtable)( dsx.ExtendedProperties ) )[StringDecoder.DecodeString( "\u001E;.;8;)?" )];
            if ( dr != null )
                SetDatabaseTable( dr.GetTables().ReadLabel() );
        }
    }

    // ===========================================================
    // Accessors
    // ===========================================================

    public virtual LabelStyle LabelDataRecord
    {
        get
        {
            // Returns the cached style while the current key equals the key it was loaded for;
            // otherwise the cache is dropped and, with a database attached, the style is looked up
            // by the current key. For example, after LabelDataId changes from A to B, the stored
            // key A no longer matches, so the style for B is fetched and B is recorded. With no
            // database and no matching cache the result is null.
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
                _labelData = dr.GetTables().ReadLabelStyle().GetRecord( rid );
                _labelDataLastFk = rid;
            }

            return _labelData;
        }

        set
        {
            // A non-null style also copies its LabelDataId into this record. The key is recorded
            // after that, so the next get returns the stored style while the id is not null.
            // Setting null leaves LabelDataId unchanged, and the next get looks the style up
            // again.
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
            // Same code as GetLabelRecordTypeCode; the two must change together.
            return 26;
        }
    }

    public static System.Int32 GetLabelRecordTypeCode()
    {
        return 26;
    }

    public virtual TableList Collection
    {
        // The cast throws if the parent collection is of another type.
        get { return (TableList)ParentCollection; }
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
            return StringDecoder.DecodeString( "\u0016;8?6\u0008?95(>" );
        }
    }

    public override string RecordDisplayName
    {
        get
        {
            // Always empty, so PerformSearch passes an empty display name when the caller gives
            // none.
            return string.Empty;
        }
    }

    // ===========================================================
    // Other nested classes
    // ===========================================================

    public class LabelRecordMarker
    {
    }
}
