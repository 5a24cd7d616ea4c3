/*
 * Builds and holds an ADO.NET DataSet of many tables, each tagged with a numeric table-version
 * extended property, and wraps those tables in a TableCollection that serves table and record
 * lookups. CreateDatabase must run first: it creates MainDataSet, registers this object in the
 * set's extended properties, calls CreateTables to add every table, and only then builds
 * HandlerSet over them. LoadDataSet and MergeFrom later refill that same structure from another
 * DataSet or another DataSetBase, turning constraint enforcement off while rows move and restoring
 * it afterwards. Name and version values live in extended properties, so they stay attached to the
 * DataSet object itself.
 */
using System;
using System.Collections;
using System.Data;

public abstract partial class DataSetBase : BaseDataStore
{
    /// <summary>
    /// The set that CreateDatabase creates and that LoadDataSet and MergeFrom refill in place; it
    /// is null before CreateDatabase runs, so LoadDataSet would then throw ArgumentException from
    /// GetOriginalVersion(MainDataSet).
    /// </summary>
    protected DataSet MainDataSet;
    /// <summary>
    /// Built over the tables only after CreateTables; TableCount, GetTable, GetRecordById,
    /// LoadDataSet's reload path and MergeFrom all go through it and throw NullReferenceException
    /// while it is still null.
    /// </summary>
    protected TableCollection HandlerSet;
    /// <summary>
    /// Set only by SetParentRoot; RootDatabase tests this flag rather than testing parentRoot for
    /// null.
    /// </summary>
    protected bool hasParentRoot;
    protected DataSetBase parentRoot;
    /// <summary>
    /// Dirty flag: SetDirty sets it true and ClearDirty sets it false.
    /// </summary>
    protected bool Active;
    protected int SchemaVersion;

    /// <summary>
    /// Stores the name in the DataSet property's extended properties under the same key GetName
    /// reads, so the two round-trip; a null name is stored as string.Empty, and when DataSet is
    /// null the call does nothing.
    /// </summary>
    public void SetName(string name)
    {
        if (name == null)
        {
            name = string.Empty;
        }
        if (this.DataSet != null)
        {
            this.DataSet.ExtendedProperties[StringDecoder.DecodeString("\n(?<?(?49?)")] = name;
        }
    }

    /// <summary>
    /// Reads back what SetName stored and returns string.Empty when DataSet is null or the key was
    /// never set; the cast to string throws InvalidCastException if a non-string value sits under
    /// that key.
    /// </summary>
    public string GetName()
    {
        string name = string.Empty;
        if (this.DataSet != null)
        {
            name = (string)this.DataSet.ExtendedProperties[StringDecoder.DecodeString("\n(?<?(?49?)")];
        }
        if (name == null)
        {
            return string.Empty;
        }
        return name;
    }

    /// <summary>
    /// Finds the handler by its Guid table id, then asks it for the record; returns null when no
    /// handler matches or the matching handler does not implement IRecordTable.
    /// </summary>
    public GridRecord GetRecordById(Guid tableId, object recordId)
    {
        IRecordTable table = this.HandlerSet.FindByTableId(tableId) as IRecordTable;
        if (table != null)
        {
            return table.GetBaseRecordWithId(recordId);
        }
        return null;
    }

    /// <summary>
    /// Replaces this store's contents with those of another DataSet, choosing between two paths
    /// from its version extended properties. Both hooks get the old and new values of both
    /// versions; PostDataSetLoad sits in a finally so it runs even when loading throws, but
    /// PreDataSetLoad runs before the try, so if it throws nothing after it runs.
    /// </summary>
    public void LoadDataSet(DataSet dataSet)
    {
        int originalVersion = this.GetOriginalVersion(this.MainDataSet);
        int newOriginalVersion = this.GetOriginalVersion(dataSet);
        // originalChanged decides the path below and is also handed to LoadAll.
        bool originalChanged = originalVersion != newOriginalVersion;
        // A set without the current-version property yields -1 here (see GetCurrentVersion).
        int currentVersion = GetCurrentVersion(this.MainDataSet);
        int newCurrentVersion = GetCurrentVersion(dataSet);
        this.PreDataSetLoad(dataSet, originalVersion, newOriginalVersion, currentVersion, newCurrentVersion);
        try
        {
            // Fast path only when the main set has a current version, the incoming one equals it
            // and the original versions agree: main 5/3 with incoming 5/3 goes to SetDataSet,
            // while incoming 6/3, or a main set with no version property (-1), takes the full
            // reload below.
            if ((currentVersion >= 0) && (newCurrentVersion == currentVersion) && !originalChanged)
            {
                this.SetDataSet(dataSet);
            }
            else
            {
                // Full reload: DataSet.Clear removes every row from every table but keeps the
                // tables and their schema, so LoadAll starts from empty tables.
                this.MainDataSet.Clear();
                // The saved value comes from the incoming dataSet, not from MainDataSet, so after
                // the reload MainDataSet ends with whatever EnforceConstraints setting the
                // incoming set had.
                bool enforceConstraints = dataSet.EnforceConstraints;
                // With constraints off, LoadAll can add rows in any order, such as a row before
                // another row its key refers to; turning enforcement back on in the finally makes
                // ADO.NET check all rows at once and throw ConstraintException if any still break
                // a constraint.
                this.MainDataSet.EnforceConstraints = false;
                try
                {
                    // Extended properties are loaded before the tables, and seeds are assigned
                    // only after LoadAll has put the rows in.
                    this.LoadExtendedProperties(dataSet);
                    this.HandlerSet.LoadAll(dataSet, originalChanged);
                    this.AssignAutoIncrementSeeds();
                }
                finally
                {
                    this.MainDataSet.EnforceConstraints = enforceConstraints;
                }
            }
        }
        finally
        {
            this.PostDataSetLoad(originalVersion, newOriginalVersion, currentVersion, newCurrentVersion);
        }
    }

    /// <summary>
    /// Counts handlers in HandlerSet, so it only has meaning after CreateDatabase.
    /// </summary>
    public int TableCount
    {
        get
        {
            return this.HandlerSet.Count;
        }
    }

    /// <summary>
    /// Positional lookup in HandlerSet; yields null when the handler at that position does not
    /// implement IRecordTable.
    /// </summary>
    public IRecordTable GetTable(int index)
    {
        return this.HandlerSet.GetHandler(index) as IRecordTable;
    }

    /// <summary>
    /// Name lookup through HandlerSet; a handler that is found but is not an IRecordTable also
    /// yields null.
    /// </summary>
    public IRecordTable GetTable(string name)
    {
        return this.HandlerSet.FindByName(name) as IRecordTable;
    }

    /// <summary>
    /// Returns the object CreateDatabase registered under this key, so code that holds only a
    /// DataSet can reach the database that built it; gives null for a null DataSet or one where
    /// nothing was registered, and throws InvalidCastException if the stored value is not a
    /// PlannerDatabase.
    /// </summary>
    public static PlannerDatabase GetRootFromDataSet(DataSet dataSet)
    {
        if (dataSet != null)
        {
            return (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
        }
        return null;
    }

    /// <summary>
    /// The order matters: strategy and new DataSet come first, this object is registered under the
    /// key GetRootFromDataSet reads, CreateTables adds every table, and only then is HandlerSet
    /// created and hooked, with all tables already in place. Seeds are assigned after hooking, and
    /// OnTablesCreated runs last for derived classes. Calling it again replaces MainDataSet and
    /// HandlerSet with new objects.
    /// </summary>
    public virtual void CreateDatabase()
    {
        this.SetStrategy(new RecordStrategy());
        this.MainDataSet = new DataSet(StringDecoder.DecodeString("\u001B923?,?\u001E\u0018"));
        this.DataSet.ExtendedProperties.Add(StringDecoder.DecodeString("\u001E;.;8;)?"), this);
        this.CreateTables();
        this.HandlerSet = new TableCollection(this);
        this.HandlerSet.HookAllTables();
        this.AssignAutoIncrementSeeds();
        this.OnTablesCreated();
    }

    /// <summary>
    /// Commits every pending change: ADO.NET drops rows marked Deleted and marks added and modified
    /// rows Unchanged, so row states no longer show what changed since the last load.
    /// </summary>
    public void AcceptAllChanges()
    {
        this.DataSet.AcceptChanges();
    }

    /// <summary>
    /// Passing null still sets hasParentRoot, after which RootDatabase returns null instead of this
    /// object.
    /// </summary>
    public void SetParentRoot(PlannerDatabase root)
    {
        this.hasParentRoot = true;
        this.parentRoot = root;
    }

    /// <summary>
    /// Merges another store's rows into this one through HandlerSet.MergeAll, which fills
    /// mergedRecords; every entry must be a RecordBase or the foreach cast throws
    /// InvalidCastException. Unlike LoadDataSet, the restored EnforceConstraints value is this
    /// set's own earlier one; if it is true, restoring it validates all rows and throws
    /// ConstraintException on any violation. source must not be null.
    /// </summary>
    public void MergeFrom(DataSetBase source)
    {
        bool enforceConstraints = this.MainDataSet.EnforceConstraints;
        this.MainDataSet.EnforceConstraints = false;
        try
        {
            ArrayList mergedRecords = new ArrayList();
            this.HandlerSet.MergeAll(source.HandlerSet, mergedRecords);
            // Consistency checks start only after MergeAll has finished, and still run with
            // constraints off, so each record is checked against the fully merged data.
            foreach (RecordBase record in mergedRecords)
            {
                record.PerformMergeConsistencyCheck();
            }
        }
        finally
        {
            this.MainDataSet.EnforceConstraints = enforceConstraints;
        }
    }

    /// <summary>
    /// Adds each table to DataSet, one call per table, in this order. The create methods here each
    /// add their table to DataSet.Tables, which throws DuplicateNameException if a table of that
    /// name is already there, so no table may be created twice. An override must still add its
    /// tables before CreateDatabase builds HandlerSet.
    /// </summary>
    public virtual void CreateTables()
    {
        this.CreateAppointmentRecurrenceTable();
        this.CreateAppointmentRecurrenceDeletionsTable();
        this.CreateResourcePoolsTable();
        this.BuildFormLayoutsTable();
        this.BuildResultAreaCategoriesTable();
        this.CreateContactsTable();
        this.CreateContactAddressTable();
        this.CreateContactEmailTable();
        this.CreateContactPhonesTable();
        this.CreateContactWebTable();
        this.CreateContactImportantDatesTable();
        this.CreateContactDiscussionsTable();
        this.CreateContactHistoryTable();
        this.AddUsersTable();
        this.BuildLabelsTable();
        this.AddLabelDataTable();
        this.AddTimeChartsTable();
        this.AddTimeChartAreasTable();
        this.AddFileItemsTable();
        this.AddNoteItemsTable();
        this.CreateWorkResourcesTable();
        this.CreateResourceAvailabilityTable();
        this.CreateResourcePoolAndResourceIdAssociationTable();
        this.BuildResultAreasTable();
        this.CreateProjectsTable();
        this.CreateProjectObjectivesTable();
        this.CreateProjectPrioritiesTable();
        this.CreateProjectRisksTable();
        this.CreateProjectWorkResourcesTable();
        this.CreateProjectStakeholdersTable();
        this.CreateProjectIssuesTable();
        this.CreateProjectCategoriesTable();
        this.CreateProjectStrategiesTable();
        this.CreateProjectTeamRolesTable();
        this.CreateProjectContactsTable();
        this.CreateProjectAttachmentsTable();
        this.CreateProjectTimeCommitmentsTable();
        this.BuildTasksTable();
        this.CreateAppointmentsTable();
        this.BuildTaskDependenciesTable();
        this.BuildTaskWorkResourcesTable();
        this.BuildTaskContactsTable();
        this.BuildTaskAttachmentsTable();
        this.BuildWishesTable();
        this.CreateDreamsTable();
        this.CreateDreamImpactsTable();
        this.CreateDreamTeamTable();
        this.CreateGoalsTable();
        this.CreateGoalObstaclesTable();
        this.CreateGoalResourcesTable();
        this.CreateGoalTeamTable();
        this.CreateGoalEnvironmentTable();
        this.CreateGoalStepsTable();
        this.CreateGoalActionsTable();
        this.CreateGoalActionTrackingTable();
        this.CreateGuidingPrinciplesTable();
        this.CreateGoalEmpoweringBeliefsTable();
        this.CreateGoalLimitingBeliefsTable();
        this.CreateGoalRewardsTable();
        this.CreateGoalBenefitsTable();
        this.CreateGoalProgressEntriesTable();
        this.AddSyncItemsTable();
        this.AddResourceCalendarsTable();
        this.AddResourceCalendarsSpecialDatesTable();
        this.AddMetricsTable();
        this.AddMetricTrackingTable();
        this.AddMasterKeywordsTable();
        this.AddRecordViewCustomizationsTable();
        this.AddRecordViewFieldCustomizationsTable();
        this.AddActiveSyncIDMappingTable();
        this.AddImagesTable();
        this.AddRecordViewFilterCustomizationsTable();
        this.AddCustomRecordViewsTable();
        this.AddRecordViewCategoryCustomizationsTable();
    }

    /// <summary>
    /// Empty hook that CreateDatabase calls after the tables exist, HandlerSet is hooked and seeds
    /// are assigned; an override can rely on all three.
    /// </summary>
    public virtual void OnTablesCreated()
    {
    }

    /// <summary>
    /// Returns the number each create method stores in the table's extended properties under this
    /// same key: for the table from CreateAppointmentsTable the boxed 10 becomes "10" and int.Parse
    /// gives 10. A table without the property gives -1, a null table throws ArgumentException, and
    /// a non-numeric stored value throws FormatException.
    /// </summary>
    public int GetTableId(DataTable table)
    {
        if (table == null)
        {
            throw new ArgumentException(StringDecoder.DecodeString(""), StringDecoder.DecodeString(".;86?"));
        }
        object value = table.ExtendedProperties[StringDecoder.DecodeString("\u000E;86?\u000C?()354")];
        if (value != null)
        {
            return int.Parse(value.ToString());
        }
        return -1;
    }

    /// <summary>
    /// Reads a DataSet-level version property: an int is returned as is, a string is parsed, and
    /// any other type goes through ToString and int.Parse, so a long 7 gives 7 while a non-numeric
    /// value throws FormatException. A missing property gives -1, which LoadDataSet answers with a
    /// full reload; a null argument throws ArgumentException.
    /// </summary>
    public int GetCurrentVersion(DataSet dataSet)
    {
        if (dataSet == null)
        {
            throw new ArgumentException(StringDecoder.DecodeString("\u00134,;63>z>;.;z)?."), StringDecoder.DecodeString(">)"));
        }
        object value = dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?\u000C?()354")];
        if (value != null)
        {
            if (value is int)
            {
                return (int) value;
            }
            if (value is string)
            {
                return int.Parse((string) value);
            }
            return int.Parse(value.ToString());
        }
        return -1;
    }

    /// <summary>
    /// Same conversion rules as GetCurrentVersion but for a second key; LoadDataSet only compares
    /// the two sets' results, so -1 on both sides counts as unchanged.
    /// </summary>
    public int GetOriginalVersion(DataSet dataSet)
    {
        if (dataSet == null)
        {
            throw new ArgumentException(StringDecoder.DecodeString("\u00134,;63>z>;.;z)?."), StringDecoder.DecodeString(">)"));
        }
        object value = dataSet.ExtendedProperties[StringDecoder.DecodeString("\u0017;05(\u001E;.;8;)?\u000C?()354")];
        if (value != null)
        {
            if (value is int)
            {
                return (int) value;
            }
            if (value is string)
            {
                return int.Parse((string) value);
            }
            return int.Parse(value.ToString());
        }
        return -1;
    }

    public bool HasParentRoot
    {
        get
        {
            return this.hasParentRoot;
        }
    }

    /// <summary>
    /// Returns the parent set by SetParentRoot, or this object when there is none; that second cast
    /// throws InvalidCastException unless the concrete type derives from PlannerDatabase.
    /// </summary>
    public PlannerDatabase RootDatabase
    {
        get
        {
            if (this.HasParentRoot)
            {
                return (PlannerDatabase)this.parentRoot;
            }
            return (PlannerDatabase)this;
        }
    }

    /// <summary>
    /// Touches only the Active flag; row states in the DataSet are not changed.
    /// </summary>
    public void SetDirty()
    {
        this.Active = true;
    }

    public void ClearDirty()
    {
        this.Active = false;
    }

    /// <summary>
    /// Builds one table: table version 10 in its extended properties, then the columns in order,
    /// some with default values, and last a single-column primary key on the first Guid column
    /// before the table joins DataSet. Columns without a DefaultValue hold DBNull in new rows.
    /// </summary>
    protected void CreateAppointmentsTable()
    {
        DataTable table = new DataTable(StringDecoder.DecodeString("\u001B**534.7?4.)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 10);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u001B**534.7?4.\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t/80?9."), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001659;.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0011?#-5(>)"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\u001B66\u001E;#\u001F,?4."), typeof(bool));
        // Boolean columns with a false default make a new row start with false rather than DBNull.
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t.;(.\u001E;.?\u000E37?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        // 0x186a0 is 100000; the same default appears on int columns in the project and objective
        // tables.
        column.DefaultValue = 0x186a0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0016;8?6\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0017??.34=\u0013>"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0012;)\u0008?734>?("), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\u000E37?"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t5/4>"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t25-\u000E37?\u001B)"), typeof(int));
        column.DefaultValue = 1;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001836634=\u00134<5(7;.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001957*;4#\u000E?\"."), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001736?;=?\u00134<5(7;.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
        table.Columns.Add(column);
        // This Guid column has the same name as the primary key of the table CreateProjectsTable
        // builds; no DataRelation or ForeignKeyConstraint is added here, so the DataSet does not
        // enforce that link.
        column = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E;)1\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001B9./;6\r5(1\u000E37?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F,;6/;.354\t95(?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F,;6/;.354\u00145.?)"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\u0017\u000C\n"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\u0008?9/((34="), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0018(?;1)\u0008?9/((?49?"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        // Same name as the primary key of the recurrence table; here too no relation is declared.
        column = new DataColumn(StringDecoder.DecodeString("\u0008?9/((?49?\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?9/((?49?\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\u001C5(?3=4"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\n(3,;.?"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0016;).\u001F\"*3(?>\u0008?734>?("), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E;.?\u00175>3<3?>"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001957*6?.354\t.;.?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t455 ?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t455 ?\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        // Setting PrimaryKey makes ADO.NET mark the column unique and non-nullable, so each row
        // needs a distinct, non-null Guid there before it can be added.
        table.PrimaryKey = new DataColumn[] { table.Columns[StringDecoder.DecodeString("\u001B**534.7?4.\u0013>")] };
        // The table joins DataSet only after its schema is complete, and it must be there before
        // HandlerSet is built.
        this.DataSet.Tables.Add(table);
    }

    /// <summary>
    /// Table version 1; its key column name also appears as a plain Guid column in the appointment
    /// and deletion tables.
    /// </summary>
    protected void CreateAppointmentRecurrenceTable()
    {
        DataTable table = new DataTable(StringDecoder.DecodeString("\u001B**534.7?4.\u0008?9/((?49?"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u0008?9/((?49?\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?9/((?49?\n;..?(4"), typeof(int));
        column.DefaultValue = 3;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n?(35>"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E;.;k"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E;.;h"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008;4=?\t.;(."), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008;4=?\u000E#*?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008;4=?\n?(35>"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008;4=?\u001F4>"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E;.?\u00175>3<3?>"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[StringDecoder.DecodeString("\u0008?9/((?49?\u0013>")] };
        this.DataSet.Tables.Add(table);
    }

    /// <summary>
    /// Table version 0; keyed by its own Guid column, with a second Guid column named like the
    /// recurrence table's key and one DateTime column.
    /// </summary>
    protected void CreateAppointmentRecurrenceDeletionsTable()
    {
        DataTable table = new DataTable(StringDecoder.DecodeString("\u001B**534.7?4.\u0008?9/((?49?\u001E?6?.354)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u001E?6?.354\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        // Another undeclared link by name only, to the recurrence table's key.
        column = new DataColumn(StringDecoder.DecodeString("\u0008?9/((?49?\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[StringDecoder.DecodeString("\u001E?6?.354\u0013>")] };
        this.DataSet.Tables.Add(table);
    }

    /// <summary>
    /// Table version 0x15 (21); it mixes Guid, string, DateTime, int, byte, decimal, double, bool
    /// and byte[] columns and ends with an auto-increment int column before the primary key is set
    /// on its first Guid column.
    /// </summary>
    protected void CreateProjectsTable()
    {
        DataTable table = new DataTable(StringDecoder.DecodeString("\n(50?9.)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0x15);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        column.DefaultValue = 0x186a0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n/(*5)?"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t.(;.?=#"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001B9./;6\t.;(.\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n6;44?>\t.;(.\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t92?>/6?>\t.;(.\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E;(=?.\u001F4>\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001957*6?.?>\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E?;>634?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E/(;.354"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E/(;.354\u000F43.)"), typeof(byte));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(."), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u000F43.)"), typeof(byte));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001B9./;6\u001F<<5(."), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001B9./;6\u001F<<5(.\u000F43.)"), typeof(byte));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F<<5(.\u0016?<."), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000F43.)"), typeof(byte));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u00195).\u00165-"), typeof(decimal));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u00195).\u00123=2"), typeof(decimal));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001B9./;6\u00195)."), typeof(decimal));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013>?;6\u000C3)354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t/<<393?4.\u000C3)354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F\"*;4>?>"), typeof(bool));
        // Defaults to true, unlike most boolean columns in these tables, which default to false.
        column.DefaultValue = true;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t?4)3.3,3.#"), typeof(int));
        column.DefaultValue = 2;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001B))3=4?>"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001836634=\u00134<5(7;.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001957*;4#"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001736?;=?"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t.;./)"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n?(9?4.\u001957*6?.?>"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E;.?\u0019(?;.?>"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E;.?\u00175>3<3?>"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F<<5(.\u001E(3,?4"), typeof(bool));
        column.DefaultValue = true;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001954).(;34.\u000E#*?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001954).(;34.\u001E;.?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E?<;/6.\u0008?)5/(9?\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\n556\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\u001C5(?3=4"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\u001957*6?.?>"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0011?#-5(>)"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n6;9?"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001B))3=4?>\u000E5"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u00186591\t3 ?"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\u0008?9/((34="), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001834\u0008?9/((?49?\u001E;.;"), typeof(byte[]));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0016?;>\u000E37?"), typeof(int));
        // Default -1 on this column and on the next int column.
        column.DefaultValue = -1;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?9/((?49?\u00134).;49?"), typeof(int));
        column.DefaultValue = -1;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001C59/)"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t?."), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\u001E;.?\u000E37?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t?.\u000F\u0015"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t455 ?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000F)?(\u0014/7k"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000F)?(\u0014/7h"), typeof(double));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000F)?(\u0018556k"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u000E#*?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008;4=?"), typeof(int));
        column.DefaultValue = 4;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t25-\u001546#\u0014?\".\u000E;)1\u00134\u0019255)?("), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?957*/.?\u0019236>\u001E?;>634?)"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E\u0019\n(35(3.#"), typeof(int));
        // Second int column in this table with the 100000 default.
        column.DefaultValue = 0x186a0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        // The ordinal column RecordTable looks for (a project's place among its siblings in the
        // outline); a new row takes the next number.
        column = new DataColumn("GUIDtableORDINAL", typeof(int));
        // AutoIncrementSeed and AutoIncrementStep stay at their ADO.NET defaults of 0 and 1 here;
        // CreateDatabase and the reload path of LoadDataSet call AssignAutoIncrementSeeds once the
        // table exists.
        column.AutoIncrement = true;
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[StringDecoder.DecodeString("\n(50?9.\u0013>")] };
        this.DataSet.Tables.Add(table);
    }

    /// <summary>
    /// Table version 2; its second column shares its name with the project table's key, again with
    /// no declared relation.
    /// </summary>
    protected void CreateProjectObjectivesTable()
    {
        DataTable table = new DataTable(StringDecoder.DecodeString("\n(50?9.\u001580?9.3,?)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 2);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u001580?9.3,?\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        // Same 100000 default as the priority-style columns in the other tables.
        column.DefaultValue = 0x186a0;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0019(3.?(3;"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\t.;1?256>?()"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        column.DefaultValue = true;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        // Primary key on the first Guid column, as in every other table here.
        table.PrimaryKey = new DataColumn[] { table.Columns[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")] };
        this.DataSet.Tables.Add(table);
    }
}
