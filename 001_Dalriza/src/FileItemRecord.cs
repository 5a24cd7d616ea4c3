/*
 * Wraps one row of the planner database's file items table as a typed record. The static finders
 * cast the database to PlannerDatabase and resolve the file items table, then look up one record
 * by id or a selection of records. Each typed property reads and writes a fixed column slot by
 * index and turns DBNull into a default value. InitializeDatabaseTable binds the record to that
 * table through the DataSet's extended properties. The FileItem subclass gives new records a
 * creation date and a review date six months later, and stores keywords and categories with a
 * trailing separator.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;

using Dalriza.Record;
using Dalriza.Achieve.EFL;

/// <summary>
/// Links and files record
/// </summary>
public partial class FileItemRecord : RecordBase
{
    // ** Static methods
    /// <summary>
    /// Obtain a single record.
    /// </summary>
    /// <param name="database">Database</param>
    /// <param name="primary_id">Primary ID</param>
    /// <returns>Requested record, or null if no results</returns>
    public static FileItem FindRecordById (DataSetBase database, Guid primary_id)
    {
        // The database argument is cast to PlannerDatabase, so any other DataSetBase subtype
        // throws InvalidCastException before the table is reached; the indexer result is cast to
        // FileItem.
        return (FileItem)((PlannerDatabase)database).TableOf(DataSetBase.RecordType.FileItemsTable)[primary_id];
    }
    /// <summary>
    /// Obtain multiple records.
    /// </summary>
    /// <param name="database">Database</param>
    /// <param name="selection">Record selection, may be null</param>
    /// <returns>Requested records, or null if no results</returns>
    public static FileItem[] FindRecords (DataSetBase database, RecordSelectCriteria selection)
    {
        // ToArray is given typeof(FileItem) so that its result can be cast directly to FileItem[];
        // a null selection is passed straight to Select.
        return (FileItem[])((PlannerDatabase)database).TableOf(DataSetBase.RecordType.FileItemsTable).Select(selection).ToArray(typeof(FileItem));
    }

    // ** Convenience overrides

    public override PropertyInfo GetProperty (string name)
    {
        // Name lookup is delegated to the file items table, so properties resolve against that
        // table's metadata rather than by reflection on this class.
        PlannerDatabase database = this.Database;
        return database.TableOf(DataSetBase.RecordType.FileItemsTable).GetPropertyInfo (name);
    }
    /// <summary>
    /// Takes several names at once and resolves them against the same table as the single-name
    /// overload.
    /// </summary>
    public override PropertyInfo[] GetProperties (params string[] names)
    {
        PlannerDatabase database = this.Database;
        return database.TableOf(DataSetBase.RecordType.FileItemsTable).GetPropertyInfo (names);
    }

    public static object GetValueOrNull (DataRow row)
	{
        // Reads Location by column name rather than by slot 1 as the Location property does, and
        // yields null for DBNull where the property yields an empty string.
        object o = row["Location"];
        return (o is System.DBNull) ? (null) : (o);
	}
    public static object GetVersionedValueOrNull (DataRow row, DataRowVersion version)
	{
        // With a version such as DataRowVersion.Original this returns the value before unaccepted
        // edits; asking for a version the row lacks raises the usual ADO.NET
        // VersionNotFoundException.
        object o = row["Location", version];
        return (o is System.DBNull) ? (null) : (o);
	}

    // ** Methods

    public override void PerformMergeConsistencyCheck()
	{
		base.PerformMergeConsistencyCheck();
	}
    private void EnsureConsistency (FileItem link, Hashtable consistency_test)
	{
	}

    // ** Implementation

    /// <summary>
    /// Initialize database-specific 'parent' of the record within the
    /// current database table tracker.
    /// </summary>
    protected  override void InitializeDatabaseTable ()
    {
        // A record not yet attached to a DataSet is left with no table.
        if (DataSet != null)
        {
            Hashtable ht = (Hashtable) DataSet.ExtendedProperties;
            // The Hashtable indexer returns null for a missing key, and the null test below then
            // skips binding; a stored value that is not a PlannerDatabase makes this cast throw.
            PlannerDatabase my_database = (PlannerDatabase) ht[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (my_database != null) // good, we're in a database table set
                SetDatabaseTable ((RecordTable) my_database.TableOf(DataSetBase.RecordType.FileItemsTable));
        }
    }
    [ModelMethod("RecordId")]
    public override object RecordId
    {
        get { return this.FileItemId; }
        // The value is unboxed as Guid, so setting RecordId to anything else throws
        // InvalidCastException.
        set { this.FileItemId = (Guid) value; }
    }

	[FieldMapping("Location")][PropertyMapping("Location")]
	public virtual string Location 
    {
		// A NULL column and an empty string read back the same way, as string.Empty.
		get { object o = this[1]; return (o is System.DBNull) ? (string.Empty) : ((string) o); }
		set { this[1] = value; }
	}
	
	[PropertyMapping("Title")][FieldMapping("Title")]
	public virtual string Title 
    {
		get { object o = this[2]; return (o is System.DBNull) ? (string.Empty) : ((string) o); }
		set { this[2] = value; }
	}
	
	[PropertyMapping("Description")][FieldMapping("Description")]
	public virtual string Description 
    {
		get { object o = this[3]; return (o is System.DBNull) ? (string.Empty) : ((string) o); }
		set { this[3] = value; }
	}
	
	[PropertyMapping("HasCreationDate")]
	public virtual bool HasCreationDate 
    {
		// Only reports whether slot 4 holds a value; there is no setter here.
		get { return !(this[4] is System.DBNull); }
	}
	
	[PropertyMapping("HasLastUseDate")]
	public virtual bool HasLastUseDate 
    {
		get { return !(this[5] is System.DBNull); }
	}
	
	[PropertyMapping("Folder")][FieldMapping("Folder")]
	public virtual string Folder 
    {
		get { object o = this[6]; return (o is System.DBNull) ? (string.Empty) : ((string) o); }
		set { this[6] = value; }
	}
	
	[PropertyMapping("FolderType")]
	public virtual FolderType FolderType 
    {
		// The column holds an int; DBNull reads as FolderType.Reference, and an int with no named
		// member still casts without error.
		get { object o = this[7]; return (o is System.DBNull) ? (FolderType.Reference) : ((FolderType) (int) o); }
		set { this[7] = (int) value; }
	}
	[FieldMapping("FolderType")]
	public virtual int FolderTypeAsint 
	{
		// This is the field-mapped form of the FolderType column and goes through the enum
		// property, so a NULL column reads as (int)FolderType.Reference.
		get { return (int) FolderType; }
		set { FolderType =(FolderType) value; }
	}

	public static string FolderTypeToText (FolderType v)
	{
        return EnumNames.ToString (v);
    }
	public static FolderType TextToFolderType (string v)
	{
        return (FolderType) EnumNames.GetValue(typeof(FolderType), v);
    }
	[ModelMethod("FolderTypeText")]
	[PropertyMapping("FolderTypeText")]
	public virtual string FolderTypeText 
	{
		get { return FolderTypeToText (this.FolderType); }
		set { this.FolderType = TextToFolderType(value); }
	}

	[PropertyMapping("HasReviewDate")]
	public virtual bool HasReviewDate 
    {
		// Same DBNull test as the other Has flags, applied to slot 8.
		get { return !(this[8] is System.DBNull); }
	}
	
	[PropertyMapping("Keywords")][FieldMapping("Keywords")]
	public virtual string Keywords 
    {
		get { object o = this[9]; return (o is System.DBNull) ? (string.Empty) : ((string) o); }
		set { this[9] = value; }
	}

	[FieldMapping("NeedsPurging")][PropertyMapping("NeedsPurging")]
	public virtual bool NeedsPurging 
	{
		// A NULL column reads as false.
		get { object o = this[10]; return (o is System.DBNull) ? (false) : ((bool) o); }
		set { this[10] = value; }
	}

	[FieldMapping("Type")][PropertyMapping("Type")]
	public virtual string Type 
    {
		get { object o = this[11]; return (o is System.DBNull) ? (string.Empty) : ((string) o); }
		set { this[11] = value; }
	}

	[FieldMapping("Categories")][PropertyMapping("Categories")]
	public virtual string Categories 
    {
		get { object o = this[12]; return (o is System.DBNull) ? (string.Empty) : ((string) o); }
		set { this[12] = value; }
	}

    public override int RecordType
    {
        // RecordType reports the fixed code 62, and IsDetailsEnabled below returns the same
        // number.
        get { return 62; }
    }
    public static int IsDetailsEnabled()
    {
        return 62;
    }
    public virtual LayoutInfo Collection
    {
        // The getter throws if ParentCollection holds anything other than a LayoutInfo.
        get { return (LayoutInfo) this.ParentCollection; }
        set { this.ParentCollection = value; }
    }
    public virtual PlannerDatabase Database
    {
        // Casts the base database, so a record attached to any other DataSetBase type throws here.
        get { return (PlannerDatabase) this.DatabaseBase; }
    }

    public class FileItemSchema
    {
        public FileItemSchema()
        {
        }
    }
}

/// <summary>
/// Links and files record with default dates
/// </summary>
public class FileItem : FileItemRecord
{
    // ** Construction, initialization, and such
    public FileItem (PlannerDatabase database) : base ((DataSetBase) database)
    {
        SharedInitialization ();
    }
    public FileItem (FileItem other) : base (other)
    {
        SharedInitialization ();
    }
    public FileItem (DataRowView view) : base (view)
    {
        SharedInitialization ();
    }
    /// <summary>
    /// This constructor skips SharedInitialization, so a record built from an existing row keeps
    /// its stored dates or nulls unchanged.
    /// </summary>
    protected FileItem (DataRow row) : base (row)
    {
    }
    void SharedInitialization ()
    {
        // Dates are filled only when the creation date is missing, and the review date only inside
        // that branch. A record that has a creation date but no review date therefore stays
        // without one. AddMonths(6) clamps the day, so the 31st of a month lands on the last day
        // of a shorter target month.
        if (!this.HasCreationDate)
        {
            this.CreationDate = DateTime.Today;
            if (!this.HasReviewDate) 
                this.ReviewDate = DateTime.Today.AddMonths (6);
        }
    }

    // ** Overrides

    public override string Categories
    {
        get { return base.Categories; }
        // Only the setter normalizes; the getter returns whatever is stored, including values
        // written through a base-typed reference.
        set { base.Categories = KeywordFilter.EnsureATrailingSeparator (value); }
    }
    public override string Keywords
    {
        get { return base.Keywords; }
        set { base.Keywords = KeywordFilter.EnsureATrailingSeparator (value); }
    }

    public class ExtendedItemSchema : FileItemRecord.FileItemSchema
    {
        public ExtendedItemSchema()
        {
        }
    }
}
