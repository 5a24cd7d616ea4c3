/*
 * Wraps one row of the project issues table as an Issue record that forms a tree through
 * ParentIssueId, plus an IssueList view over that table. An Issue reads typed cells by index with
 * DBNull defaults, resolves its project and parent issue through cached lookups, and exposes its
 * children through a ChildIssueCollection whose owner filter is fixed when the collection is
 * built. Parent state is captured into an IssueParentState and written back later. Priority is
 * read through a clamp against UnprioritizedValue. IssueList narrows its rows with named select
 * criteria before each Refresh.
 */
using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class Issue : RecordBase
{
    public class IssueMarker
    {
        public IssueMarker()
        {
        }
    }

    public partial class IssueParentState : ParentStateBase
    {
        /// <summary>
        /// Hands parentId to the base and then records the issue's current parent and project at
        /// once, so the state reflects the record as it was at construction.
        /// </summary>
        public IssueParentState(object parentId, Issue record) : base(parentId)
        {
            this.SaveState(record);
        }
        /// <summary>
        /// Can be called again to overwrite the captured values with the record's current ones;
        /// ProjectId is kept in the projectId field and ParentIssueId is passed to the base.
        /// </summary>
        public virtual void SaveState(Issue record)
        {
            base.a(record.ParentIssueId);
            this.projectId = record.ProjectId;
        }
        /// <summary>
        /// Writes the captured values back, project last; the cast requires the base to return a
        /// boxed Guid, so a null or non-Guid value throws.
        /// </summary>
        public virtual void RestoreState(Issue record)
        {
            record.ParentIssueId = (System.Guid)(base.a());
            record.ProjectId = this.projectId;
        }
    }

    /// <summary>
    /// Adds nothing to RecordPrioritizerBase; RecordPrioritizer hands out a fresh instance on every
    /// read.
    /// </summary>
    protected class IssuePrioritizer : RecordPrioritizerBase
    {
        public IssuePrioritizer()
        {
        }
    }

    [DefaultMemberAttribute("Item")]
    public partial class ChildIssueCollection : RecordCollectionBase
    {
        /// <summary>
        /// Binds the collection to its owning issue: database and owner come from it, and
        /// ownerCriteria compares a decoded parent column with the owner's RecordId as it is at
        /// this moment. A later change to the owner's id does not update ownerCriteria.
        /// </summary>
        public ChildIssueCollection(Issue hierarchicalRecord)
        {
            database = hierarchicalRecord.Database;
            owner = hierarchicalRecord;
            ownerCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            ownerCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
        }

        /// <summary>
        /// Combines the caller's criteria with ownerCriteria into a new criteria object, so the
        /// query carries the owner filter as well as the caller's, then selects from the issues
        /// table and converts the matches to an Issue array.
        /// </summary>
        public Issue[] SelectMatching(Dalriza.Record.RecordSelectCriteria recordSelectCriteria)
        {
            Dalriza.Record.RecordSelectCriteria localRecordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            localRecordSelectCriteria.AddCriteria(recordSelectCriteria);
            localRecordSelectCriteria.AddCriteria(ownerCriteria);
            return (Issue[])database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).Select(localRecordSelectCriteria).ToArray(typeof(Issue));
        }

        /// <summary>
        /// Calls CheckCache before searching, then removes the record at its index; a record that
        /// is not found (index below zero) leaves the collection unchanged.
        /// </summary>
        public void RemoveChild(Issue assocRecord)
        {
            CheckCache();
            int assocIndex = IndexOfRecord(assocRecord);
            if (assocIndex >= 0)
            {
                RemoveAt(assocIndex);
            }
        }

        /// <summary>
        /// Searches with IndexOfRecord alone, without the CheckCache step that RemoveChild takes
        /// first.
        /// </summary>
        public bool ContainsChild(Issue assocRecord)
        {
            return IndexOfRecord(assocRecord) >= 0;
        }

        /// <summary>
        /// Associates the record through the base and then calls InvalidateCache, in that order.
        /// </summary>
        public void AddChild(Issue assocRecord)
        {
            base.AssociateRecord(assocRecord);
            InvalidateCache();
        }
    }

    /// <summary>
    /// Captures ParentIssueId twice: once as the parentId passed to the base, and again through
    /// SaveState inside the constructor.
    /// </summary>
    public override object SaveParentState()
    {
        return new IssueParentState(this.ParentIssueId, this);
    }

    /// <summary>
    /// Restores from an IssueParentState only; any other object, including null, goes to the base
    /// implementation.
    /// </summary>
    public override void RestoreParentState(object associatedParentState)
    {
        IssueParentState state = associatedParentState as IssueParentState;
        if (state != null)
        {
            state.RestoreState(this);
            return;
        }
        base.RestoreParentState(associatedParentState);
    }

    /// <summary>
    /// Indexes the issues table by Guid; the cast expects an Issue or null back.
    /// </summary>
    public static Issue FindRecord(DataSetBase database, System.Guid issueId)
    {
        return (Issue)database.TableOf(DataSetBase.RecordType.ProjectIssuesTable)[issueId];
    }

    /// <summary>
    /// Select on the issues table with the given criteria, converted to an Issue array.
    /// </summary>
    public static Issue[] FindRecord(DataSetBase database, RecordSelectCriteria recordSelectCriteria)
    {
        return (Issue[])database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).Select(recordSelectCriteria).ToArray(typeof(Issue));
    }

    /// <summary>
    /// These overrides reach the table through the instance's Database, so the record must be bound
    /// to a PlannerDatabase; a null Database throws.
    /// </summary>
    public override System.Reflection.PropertyInfo GetProperty(string serializationName)
    {
        return Database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).GetPropertyInfo(serializationName);
    }

    public override System.Reflection.PropertyInfo[] GetProperties(params string[] serializationNames)
    {
        return Database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).GetPropertyInfo(serializationNames);
    }

    /// <summary>
    /// Reads the key column directly from a DataRow without building a record; DBNull becomes null.
    /// </summary>
    public static object GetColumnValue(System.Data.DataRow row)
    {
        object value = row[StringDecoder.DecodeString("\u0013))/?\u0013>")];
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
    /// Version-specific read, for example DataRowVersion.Original to see the key before pending
    /// changes are accepted.
    /// </summary>
    public static object GetColumnValue(System.Data.DataRow row, System.Data.DataRowVersion version)
    {
        object value = row[StringDecoder.DecodeString("\u0013))/?\u0013>"), version];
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
    /// Expansion state maps straight onto IsExpanded, so a DBNull cell reports the issue as
    /// expanded.
    /// </summary>
    public override void SetExpansionState(bool setExpanded)
    {
        this.IsExpanded = setExpanded;
    }

    public override bool GetExpansionState()
    {
        return this.IsExpanded;
    }

    /// <summary>
    /// For prioritizing, the priority is the clamped Priority, and completion is Resolved, which is
    /// false for DBNull.
    /// </summary>
    public override int GetPriority()
    {
        return this.Priority;
    }

    public override bool GetPriorityCompleted()
    {
        return this.Resolved;
    }

    /// <summary>
    /// Binds to the issues table only when the DataSet exists and holds a PlannerDatabase under the
    /// decoded extended-property key; otherwise the record stays unbound.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        System.Data.DataSet dataSet = this.DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)(dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")]);
            if (database != null)
            {
                SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectIssuesTable));
            }
        }
    }

    /// <summary>
    /// Filters two decoded columns against this issue's ProjectId and ParentIssueId, so the related
    /// set is keyed by both values together.
    /// </summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), ProjectId);
        recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), StringDecoder.DecodeString("g"), ParentIssueId);
        return recordSelectCriteria;
    }

    /// <summary>
    /// Generic key view of IssueId; the setter unboxes, so only a boxed Guid is accepted.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId
    {
        get
        {
            return IssueId;
        }
        set
        {
            IssueId = (System.Guid)value;
        }
    }

    /// <summary>
    /// Parent link used for the tree; it returns the boxed ParentIssueId Guid, which is never null.
    /// </summary>
    public override object ParentId
    {
        get
        {
            return ParentIssueId;
        }
    }

    /// <summary>
    /// Summary is cell 2; DBNull reads as an empty string, and the setter stores the value
    /// unchanged.
    /// </summary>
    [FieldMapping("Summary")]
    [PropertyMapping("Summary")]
    public virtual string Summary
    {
        get
        {
            object value = this[2];
            if (value is System.DBNull)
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
    /// Description is cell 3, with the same empty-string default.
    /// </summary>
    [PropertyMapping("Description")]
    [FieldMapping("Description")]
    public virtual string Description
    {
        get
        {
            object value = this[3];
            if (value is System.DBNull)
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
            this[3] = value;
        }
    }

    /// <summary>
    /// Resolved is cell 4; DBNull reads as false, so an unset issue counts as unresolved.
    /// </summary>
    [PropertyMapping("Resolved")]
    [FieldMapping("Resolved")]
    public virtual bool Resolved
    {
        get
        {
            object value = this[4];
            if (value is System.DBNull)
            {
                return false;
            }
            else
            {
                return (bool)(value);
            }
        }

        set
        {
            this[4] = value;
        }
    }

    /// <summary>
    /// Cell 5, clamped on read: DBNull gives UnprioritizedValue, any stored number above
    /// UnprioritizedValue reads back as UnprioritizedValue, and smaller numbers pass through. The
    /// setter stores the raw value, so reading right after writing a larger number does not return
    /// what was written.
    /// </summary>
    [PropertyMapping("Priority")]
    [FieldMapping("Priority")]
    public virtual int Priority
    {
        get
        {
            object value = this[5];
            if (value is System.DBNull)
            {
                return UnprioritizedValue;
            }
            else
            {
                return System.Math.Min((int)(value), UnprioritizedValue);
            }
        }

        set
        {
            this[5] = value;
        }
    }

    /// <summary>
    /// Resolution is cell 6 with an empty-string default; cell 7 is not read by any property in
    /// this class.
    /// </summary>
    [FieldMapping("Resolution")]
    [PropertyMapping("Resolution")]
    public virtual string Resolution
    {
        get
        {
            object value = this[6];
            if (value is System.DBNull)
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
            this[6] = value;
        }
    }

    /// <summary>
    /// Cell 8; DBNull reads as true, so an issue without a stored state shows as expanded.
    /// </summary>
    [PropertyMapping("IsExpanded")]
    [FieldMapping("IsExpanded")]
    public virtual bool IsExpanded
    {
        get
        {
            object value = this[8];
            if (value is System.DBNull)
            {
                return true;
            }
            else
            {
                return (bool)(value);
            }
        }

        set
        {
            this[8] = value;
        }
    }

    /// <summary>
    /// Cached lookup of the project behind ProjectId, with the same rules as in CategoryRecord: the
    /// cache is reused while the key matches, dropped and refilled when the key changes, and a miss
    /// is not cached.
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
                masterProject = (Project3)Database.TableOf(DataSetBase.RecordType.ProjectsTable)[key];
                masterProjectKey = key;
            }
            return masterProject;
        }
    }

    /// <summary>
    /// Same cache pattern for the parent issue, keyed by ParentIssueId and looked up in the issues
    /// table; a parent id with no matching row yields null and is looked up again on each read.
    /// </summary>
    public virtual Issue MasterParentIssue
    {
        get
        {
            object key = ParentIssueId;
            if (masterParentIssue != null)
            {
                if(key != null &&  key.Equals(masterParentIssueKey))
                {
                    return masterParentIssue;
                }
                masterParentIssue = null;
                masterParentIssueKey = key;
            }
            PlannerDatabase Database = this.Database;
            if (Database != null)
            {
                masterParentIssue = (Issue)Database.TableOf(DataSetBase.RecordType.ProjectIssuesTable)[key];
                masterParentIssueKey = key;
            }
            return masterParentIssue;
        }
    }

    /// <summary>
    /// Created once, on first read, through the overridable factory and reused afterwards, so the
    /// owner filter inside it keeps the id the record had at that moment.
    /// </summary>
    public virtual ChildIssueCollection ChildIssues
    {
        get
        {
            if ( childIssues == null )
            {
                childIssues = CreateChildIssuesCollection();
            }
            return childIssues;
        }
    }

    protected virtual ChildIssueCollection CreateChildIssuesCollection()
    {
        return new ChildIssueCollection(this);
    }

    /// <summary>
    /// Packs Summary and IsExpanded into one NameLevelExpansion, built fresh on every get. Setting
    /// null writes the same defaults the getters use for DBNull: an empty summary and expanded.
    /// </summary>
    [FieldMapping("Summary")]
    public virtual NameLevelExpansion NameLevelExpansionCombo
    {
        get
        {
            return new NameLevelExpansion(this);
        }
        set
        {
            if (value != null)
            {
                Summary = value.Name;
                IsExpanded = value.IsExpanded;
            }
            else
            {
                Summary = string.Empty;
                IsExpanded = true;
            }
        }
    }

    /// <summary>
    /// Type code 9 for issues.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 9;
        }
    }

    /// <summary>
    /// Typed view of ParentCollection; the getter cast throws when the owning collection is not an
    /// IssueList.
    /// </summary>
    public virtual IssueList Collection
    {
        get
        {
            return (IssueList)(ParentCollection);
        }
        set
        {
            this.ParentCollection = value;
        }
    }

    public virtual PlannerDatabase Database
    {
        get
        {
            return (PlannerDatabase)(this.DatabaseBase);
        }
    }

    /// <summary>
    /// Returns a new IssuePrioritizer on each read; none is kept on the record.
    /// </summary>
    public override IRecordPrioritizer RecordPrioritizer
    {
        get
        {
            return new IssuePrioritizer();
        }
    }
}

public partial class IssueList : DataViewRecordList
{

    /// <summary>
    /// The database field is stored before InitializeList and Initialize because DatabaseTable
    /// reads and dereferences it.
    /// </summary>
    public IssueList(PlannerDatabase database, RecordSelectCriteria recordSelectCriteria)
        : base()
    {
        this.database = database;
        database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).InitializeList(this, recordSelectCriteria);
        this.Initialize();
    }

    /// <summary>
    /// Removes the previous criteria by name, adds a new one only for a non-null project id, stores
    /// the id as DefaultProjectId and refreshes; null clears the filter.
    /// </summary>
    public virtual void FilterOnProjectId(object projectId)
    {
        this.RemoveSelectCriteria(StringDecoder.DecodeString(""));
        if (projectId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(StringDecoder.DecodeString(""),true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"),projectId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultProjectId = projectId;
        this.Refresh();
    }

    /// <summary>
    /// Same pattern for the parent issue: it filters on the decoded parent column, stores
    /// DefaultParentIssueId and calls Refresh last.
    /// </summary>
    public virtual void FilterOnParentIssueId(object parentIssueId)
    {
        this.RemoveSelectCriteria(StringDecoder.DecodeString(""));
        if (parentIssueId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(StringDecoder.DecodeString(""),true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), StringDecoder.DecodeString("g"),parentIssueId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultParentIssueId = parentIssueId;
        this.Refresh();
    }

    /// <summary>
    /// Names the column used for name-level expansion; the name comes from the decoder.
    /// </summary>
    public override string GetNameLevelExpansionColumn()
    {
        return StringDecoder.DecodeString("\t/77;(#");
    }

    protected override System.Type GetRecordComponentType()
    {
        return typeof(ProjectIssue);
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

    /// <summary>
    /// The default values only record the last FilterOn argument; setting them changes no criteria.
    /// </summary>
    public virtual object DefaultProjectId
    {
        get
        {
            return defaultProjectId;
        }
        set
        {
            defaultProjectId = value;
        }
    }

    public virtual object DefaultParentIssueId
    {
        get
        {
            return this.defaultParentIssueId;
        }
        set
        {
            this.defaultParentIssueId = value;
        }
    }

    /// <summary>
    /// Reassigning Database does not rerun InitializeList; it only changes what DatabaseTable and
    /// DatabaseBase return.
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

    public override IRecordTable DatabaseTable
    {
        get
        {
            return database.TableOf(DataSetBase.RecordType.ProjectIssuesTable);
        }
    }
}
