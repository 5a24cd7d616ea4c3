/*
 * Wraps one row of the project categories table as a typed CategoryRecord, and the projects table
 * as a filtered ProjectList view, both resolved through a PlannerDatabase. Record lookups go
 * through TableOf with a record-type key: by Guid through the table indexer, or by criteria
 * through Select and ToArray. Typed properties read and write row cells by index or by a decoded
 * column name and turn DBNull into a default. ProjectList keeps its filters as named select
 * criteria: each FilterOn method swaps one named criteria, stores the value as a default and then
 * refreshes.
 */
using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class CategoryRecord : RecordBase
{
    public class CategoryMarker
    {
        public CategoryMarker()
        {
        }
    }

    /// <summary>
    /// Looks the category up by key through the table indexer; the cast requires the table to hand
    /// back a CategoryRecord or null.
    /// </summary>
    public static CategoryRecord FindRecord(DataSetBase database, System.Guid categoryId)
    {
        return (CategoryRecord) database.TableOf(DataSetBase.RecordType.ProjectCategoriesTable)[categoryId];
    }

    /// <summary>
    /// Runs the criteria through the table's Select and converts the matches; the cast to
    /// CategoryRecord[] requires ToArray to build an array of that element type.
    /// </summary>
    public static CategoryRecord[] FindRecord(DataSetBase database, RecordSelectCriteria recordSelectCriteria)
    {
        return (CategoryRecord[]) database.TableOf(DataSetBase.RecordType.ProjectCategoriesTable).Select(recordSelectCriteria).ToArray(typeof(CategoryRecord));
    }

    /// <summary>
    /// Property metadata comes from the categories table of this record's own Database, so a null
    /// Database throws NullReferenceException here and in GetProperties.
    /// </summary>
    public override System.Reflection.PropertyInfo GetProperty(string serializationName)
    {
        return Database.TableOf(DataSetBase.RecordType.ProjectCategoriesTable).GetPropertyInfo(serializationName);
    }

    public override System.Reflection.PropertyInfo[] GetProperties(params string[] serializationNames)
    {
        return Database.TableOf(DataSetBase.RecordType.ProjectCategoriesTable).GetPropertyInfo(serializationNames);
    }

    /// <summary>
    /// Reads the key column straight from a DataRow without building a record, using the same
    /// encoded literal that CategoryId uses; DBNull becomes null, so callers test only one empty
    /// value.
    /// </summary>
    public static object GetColumnValue(System.Data.DataRow row)
    {
        object value = row[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")];
        if (value is System.DBNull)
        {
            return null;
        }
        else
        {
            return value;
        }
    }

    /// <summary>
    /// Same read for a chosen DataRowVersion, for example Original to see the key before an unsaved
    /// edit.
    /// </summary>
    public static object GetColumnValue(System.Data.DataRow row, System.Data.DataRowVersion version)
    {
        object value = row[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), version];
        if (value is System.DBNull)
        {
            return null;
        }
        else
        {
            return value;
        }
    }

    /// <summary>
    /// Binds this record to the categories table only when its DataSet exists and carries a
    /// PlannerDatabase under the decoded extended-property key; otherwise SetDatabaseTable is not
    /// called and the record stays unbound. The cast throws if that property holds some other type.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        System.Data.DataSet dataSet = this.DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)(dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")]);
            if (database != null)
            {
                SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectCategoriesTable));
            }
        }
    }

    /// <summary>
    /// RecordId is the generic key view of CategoryId; the setter unboxes, so anything but a boxed
    /// Guid throws (InvalidCastException for a wrong type, NullReferenceException for null).
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId
    {
        get
        {
            return CategoryId;
        }
        set
        {
            CategoryId = (System.Guid)value;
        }
    }

    /// <summary>
    /// Text lives in cell 2 of the row; a DBNull cell reads back as an empty string, while the
    /// setter stores the value as given.
    /// </summary>
    [PropertyMapping("Text")]
    [FieldMapping("Text")]
    public virtual string Text
    {
        get
        {
            object value = this[2];
            if (this[2] is System.DBNull)
            {
                return System.String.Empty;
            }
            else
            {
                return (string)(value);
            }
        }

        set
        {
            this[2] = value;
        }
    }

    /// <summary>
    /// Caches the project that ProjectId points to. Trace: the first read has no cache, so it looks
    /// ProjectId up in the projects table and stores both the result and the key; a second read
    /// with the same ProjectId returns the cached object; after ProjectId changes the key no longer
    /// matches, so the cache is dropped and the lookup repeats. A lookup that finds nothing leaves
    /// the cache null, so the next read looks up again. With no Database the getter returns
    /// whatever is cached, which after a key change is null.
    /// </summary>
    public virtual Project3 MasterProject
    {
        get
        {
            object key = ProjectId;
            if (masterProject != null)
            {
                if(key != null &&  key.Equals(masterProjectKey))
                {
                    return masterProject;
                }
                masterProject = null;
                masterProjectKey = key;
            }
            PlannerDatabase Database = this.Database;
            if (Database != null)
            {
                masterProject = (Project3) Database.TableOf(DataSetBase.RecordType.ProjectsTable)[key];
                masterProjectKey = key;
            }
            return masterProject;
        }
    }

    /// <summary>
    /// Fixed type code 10 for category records; Issue reports 9 and ProjectContact 13.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 10;
        }
    }

    /// <summary>
    /// Typed view of ParentCollection; the getter cast throws if the record sits in a collection of
    /// another type.
    /// </summary>
    public virtual CategoryRecordCollection Collection 
    {
        get 
        {
            return (CategoryRecordCollection)(ParentCollection);
        }
        set 
        {
            this.ParentCollection = value;
        }
    }

    /// <summary>
    /// Cast of DatabaseBase that the instance lookups in this class go through; a DatabaseBase of
    /// another type makes it throw.
    /// </summary>
    public virtual PlannerDatabase Database 
    {
        get 
        {
            return (PlannerDatabase)(this.DatabaseBase);
        }
    }
}

public partial class ProjectList : DataViewRecordList 
{

    /// <summary>
    /// The field is set first because DatabaseTable and DatabaseBase read it and DatabaseTable
    /// dereferences it, so it must be in place before InitializeList and Initialize run.
    /// </summary>
    public ProjectList(PlannerDatabase database, RecordSelectCriteria recordSelectCriteria)
        : base()
    {
        this.database = database;
        database.TableOf(DataSetBase.RecordType.ProjectsTable).InitializeList(this, recordSelectCriteria);
        this.Initialize();
    }

    /// <summary>
    /// Replaces rather than stacks filters: the criteria named ResultAreaId is removed first, and a
    /// new one with that name is added only for a non-null id, so passing null clears the filter.
    /// The id is kept as DefaultResultAreaId either way, and Refresh runs last, after the criteria
    /// set is final.
    /// </summary>
    public virtual void FilterOnResultAreaId(object resultAreaId)
    {
        this.RemoveSelectCriteria(@"ResultAreaId");
        if (resultAreaId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(@"ResultAreaId",true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), StringDecoder.DecodeString("g"),resultAreaId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultResultAreaId = resultAreaId;
        this.Refresh();
    }

    /// <summary>
    /// Same pattern under a decoded criteria name; the remove and the new criteria use the
    /// identical encoded literal, which lets a second call replace the first.
    /// </summary>
    public virtual void FilterOnParentProjectId(object parentProjectId)
    {
        this.RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\n(50?9.\u0013>"));
        if (parentProjectId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\n(50?9.\u0013>"),true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), StringDecoder.DecodeString("g"),parentProjectId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultParentProjectId = parentProjectId;
        this.Refresh();
    }

    /// <summary>
    /// Same replace-then-refresh pattern for the default resource, with the value kept in
    /// DefaultDefaultResourceId.
    /// </summary>
    public virtual void FilterOnDefaultResourceId(object defaultResourceId)
    {
        this.RemoveSelectCriteria(@"DefaultResourceId");
        if (defaultResourceId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(@"DefaultResourceId",true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u001E?<;/6.\u0008?)5/(9?\u0013>"), StringDecoder.DecodeString("g"),defaultResourceId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultDefaultResourceId = defaultResourceId;
        this.Refresh();
    }

    /// <summary>
    /// Same pattern for the resource pool; a null id removes the pool filter and sets
    /// DefaultResourcePoolId to null.
    /// </summary>
    public virtual void FilterOnResourcePoolId(object resourcePoolId)
    {
        this.RemoveSelectCriteria(@"ResourcePoolId");
        if (resourcePoolId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(@"ResourcePoolId",true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\n556\u0013>"), StringDecoder.DecodeString("g"),resourcePoolId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultResourcePoolId = resourcePoolId;
        this.Refresh();
    }

    /// <summary>
    /// Same pattern for label data; here the filter column is given as the plain literal
    /// LabelDataId rather than as a decoded string.
    /// </summary>
    public virtual void FilterOnLabelDataId(object labelDataId)
    {
        this.RemoveSelectCriteria(@"LabelDataId");
        if (labelDataId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(@"LabelDataId",true);
            recordSelectCriteria.AddFilter(@"LabelDataId", StringDecoder.DecodeString("g"),labelDataId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultLabelDataId = labelDataId;
        this.Refresh();
    }

    /// <summary>
    /// Names the column this list uses for name-level expansion; the name comes from the decoder
    /// and is the same encoded literal that ProjectContactList returns.
    /// </summary>
    public override string GetNameLevelExpansionColumn()
    {
        return StringDecoder.DecodeString("\u0014;7?");
    }

    /// <summary>
    /// Records in this list are created as Project3, the same type the MasterProject lookups cast
    /// to.
    /// </summary>
    protected override System.Type GetRecordComponentType()
    {
        return typeof(Project3);
    }

    /// <summary>
    /// Both flags are constant true, so callers always see a name-level expansion column and
    /// parent-child links for this list.
    /// </summary>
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

    /// <summary>
    /// Each Default* property only holds the last value passed to the matching FilterOn method;
    /// setting one directly changes no filter.
    /// </summary>
    public virtual object DefaultResultAreaId
    {
        get
        {
            return defaultResultAreaId;
        }
        set
        {
            defaultResultAreaId = value;
        }
    }

    public virtual object DefaultParentProjectId
    {
        get
        {
            return this.defaultParentProjectId;
        }
        set
        {
            this.defaultParentProjectId = value;
        }
    }

    public virtual object DefaultDefaultResourceId
    {
        get
        {
            return this.defaultDefaultResourceId;
        }
        set
        {
            this.defaultDefaultResourceId = value;
        }
    }

    public virtual object DefaultResourcePoolId
    {
        get
        {
            return this.defaultResourcePoolId;
        }
        set
        {
            this.defaultResourcePoolId = value;
        }
    }

    public virtual object DefaultLabelDataId
    {
        get
        {
            return this.defaultLabelDataId;
        }
        set
        {
            this.defaultLabelDataId = value;
        }
    }

    /// <summary>
    /// Replacing Database after construction changes what DatabaseTable and DatabaseBase return but
    /// does not rerun InitializeList.
    /// </summary>
    public virtual PlannerDatabase Database
    {
        get
        {
            return database;
        }
        set
        {
            database = value;
        }
    }

    public override IRecordDatabase DatabaseBase
    {
        get
        {
            return database;
        }
    }

    /// <summary>
    /// Looked up on each read rather than cached; a null database throws here.
    /// </summary>
    public override IRecordTable DatabaseTable
    {
        get
        {
            return database.TableOf(DataSetBase.RecordType.ProjectsTable);
        }
    }
}


// Fields of the category record and the project list above, read there but declared nowhere
// (key and project columns as ProjectCategory reads them; list defaults as the Default* properties keep them).
public partial class CategoryRecord
{
	/// <summary>
	/// Cache for MasterProject: the last project found and the key it was found under.
	/// </summary>
	private Project3 masterProject;
	private object masterProjectKey;

	/// <summary>
	/// Key column, read and written through RecordFieldValues under the same encoded name that
	/// GetColumnValue reads.
	/// </summary>
	public virtual Guid CategoryId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>
	/// Foreign key that MasterProject resolves against the projects table.
	/// </summary>
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}

public partial class ProjectList
{
	/// <summary>
	/// Set by the constructor or by the Database setter; DatabaseTable dereferences it.
	/// </summary>
	private PlannerDatabase database;
	/// <summary>
	/// Last values handed to the FilterOn methods, exposed through the Default* properties.
	/// </summary>
	private object defaultResultAreaId;
	private object defaultParentProjectId;
	private object defaultDefaultResourceId;
	private object defaultResourcePoolId;
	private object defaultLabelDataId;
}
