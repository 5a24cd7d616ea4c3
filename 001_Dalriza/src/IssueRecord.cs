/*
 * Wraps one row of the project-issues table of a PlannerDatabase as a record. Issues form a tree
 * through ParentIssueId. Each constructor binds the record by initializing, duplicating or
 * wrapping a DataRow, then assigns a fresh Guid if IssueId is not a valid id. Parent lookup, deep
 * copy, deep search and child listing all query that same table, filtering one field against this
 * record's id. The project and the parent issue are cached together with the id each was loaded
 * for. IssueParentState saves and restores ParentIssueId together with ProjectId, and
 * IssuePrioritizer groups issues for ordering by project and parent.
 */
#pragma warning disable 109

public partial class IssueRecord : RecordBase {
    /// <summary>
    /// The issues table fills in the new record's initial values first. The id check runs
    /// afterwards, so an id supplied by that initialization is kept and only an invalid one is
    /// replaced.
    /// </summary>
    public IssueRecord(DataSetBase database) {
        // Both cached lookups start empty, so MasterProject and MasterParentIssue query the
        // database on their first read.
        masterProjectField = null;
        masterParentIssueField = null;
        database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).InitializeRecord(this);

        if (!RecordBase.IsValidId(IssueId)) {
            IssueId = System.Guid.NewGuid();
        }        
    }        
    
    /// <summary>
    /// Copies field values from copyRecord through the table's DuplicateRecord, then assigns a new
    /// Guid if the duplicated IssueId is still invalid. Throws ArgumentException when copyRecord
    /// has no PlannerDatabase, so a detached record cannot be copied this way.
    /// </summary>
    public IssueRecord(IssueRecord copyRecord) {
        masterProjectField = null;
        masterParentIssueField = null;
        PlannerDatabase database = copyRecord.Database;
        if (database != null) {
            database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).DuplicateRecord(copyRecord, this);

            if (!RecordBase.IsValidId(IssueId)) {
                IssueId = System.Guid.NewGuid();
            }                    
        }
        else
            throw new System.ArgumentException("Record object for copy must not be null");                            
    }        
    
    /// <summary>
    /// Wraps an existing row through the base constructor and replaces IssueId with a new Guid only
    /// when the row's value is not a valid id. No table initialization runs here.
    /// </summary>
    public IssueRecord(System.Data.DataRow dataRow) : 
            base(dataRow) {
        
        masterProjectField = null;
        masterParentIssueField = null;
        if (!RecordBase.IsValidId(IssueId)) {
            IssueId = System.Guid.NewGuid();
        }                                    
    }        
    
    /// <summary>
    /// Goes through the copy constructor, so the copy has the same field values but starts with
    /// empty cached lookups and no copied children.
    /// </summary>
    public override RecordBase CopyShallow() {
        IssueRecord copy = new IssueRecord((IssueRecord)(object)this);
        return copy;
    }
    /// <summary>
    /// A null referenceMap is replaced with a fresh Hashtable, so every child copy in this call
    /// shares one map. The shallow copy is made first because the children need its IssueId as
    /// their new parent id.
    /// </summary>
    public override RecordBase CopyDeep(System.Collections.Hashtable referenceMap) {
        
        if (referenceMap == null)
            referenceMap = new System.Collections.Hashtable();
        
        RecordBase copy = CopyShallow();
        
        CreateDeepCopyChildren((IssueRecord)copy, referenceMap);            
        

        return copy;                
    }
    
    /// <summary>
    /// Fills in defaults before delegating. A null mainTableName becomes this issue's display name,
    /// and a null masterRecord or searchQuery becomes this record. tableTypeName is always replaced
    /// with the type display name, whatever the caller passed.
    /// </summary>
    public override void PerformSearch(ISearchCriteria searchControl, System.Collections.ArrayList nameList, string mainTableName, string tableTypeName, string foreignKeys, object searchQuery, object masterRecord, object focusRecord) {
        
        if (mainTableName == null)
            mainTableName = RecordDisplayName;
        tableTypeName = RecordTypeDisplayName;
        if (masterRecord == null)
            masterRecord = this;
        if (searchQuery == null)
            searchQuery = this;
        
        base.PerformSearch(searchControl, nameList, mainTableName, tableTypeName, foreignKeys, searchQuery, masterRecord, focusRecord);            
    }
    
    /// <summary>
    /// The base state holds ParentIssueId, and SaveState also records ProjectId, so
    /// RestoreParentState can put both back.
    /// </summary>
    public override object SaveParentState() {
        
        IssueParentState state = new IssueParentState(ParentIssueId, this);
        return state;            
    }
    
    /// <summary>
    /// Only an IssueParentState is applied here; any other state object, including null, goes to
    /// the base implementation.
    /// </summary>
    public override void RestoreParentState(object state) {
        
        IssueParentState managedState = state as IssueParentState;
        if (managedState != null)
            managedState.RestoreState(this);
        else
            base.RestoreParentState(state);            
    }
    
    /// <summary>
    /// The database parameter may be any DataSetBase; the value found in its issues table under
    /// recordId is cast to IssueRecord.
    /// </summary>
    public static IssueRecord FindIssueById(DataSetBase database, System.Guid recordId) {
        
        return (IssueRecord)database.TableOf(DataSetBase.RecordType.ProjectIssuesTable)[recordId];
    }
    
    public static System.Collections.ArrayList SelectIssues(DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria) {
        
        return database.TableOf(DataSetBase.RecordType.ProjectIssuesTable).Select(criteria);
    }
    
    /// <summary>
    /// Reads one fixed column of the row, whose name comes from StringDecoder, and turns DBNull
    /// into null so callers can use a plain null check. The second overload does the same for a
    /// chosen DataRowVersion.
    /// </summary>
    public static object GetNullableValue(System.Data.DataRow dataRow) {
        
        System.Object returnValue = dataRow[StringDecoder.DecodeString("\u0013))/?\u0013>")];
        
        if (returnValue is System.DBNull) {
            returnValue = null;
        }
        
        return returnValue;
    }
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        
        System.Object returnValue = dataRow[StringDecoder.DecodeString("\u0013))/?\u0013>"), version];
        
        if (returnValue is System.DBNull) {
            returnValue = null;
        }
        
        return returnValue;
    }            

    /// <summary>
    /// Returns true when ParentIssueId holds a valid id, and that is the condition
    /// ParentProjectIssue checks before trying a lookup. An issue with an invalid parent id is
    /// treated as having no parent.
    /// </summary>
    public override bool HasPotentialParentInCollection() {
        
        return RecordBase.IsValidId(ParentIssueId);
    }
    
    /// <summary>
    /// Selects the issues whose filtered field equals this record's RecordId and deep-copies each
    /// one through the base CopyDeep, passing the same field name and the shared referenceMap. Each
    /// copy's ParentIssueId is then pointed at the new copy's IssueId. Nothing is copied when this
    /// record has no database.
    /// </summary>
    void CreateDeepCopyChildren(IssueRecord copyRecord, System.Collections.Hashtable referenceMap) {
        
        PlannerDatabase copyDatabase = Database;
        if (copyDatabase != null) {
            
        Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
        
        System.Collections.ArrayList records = copyDatabase.TableOf(DataSetBase.RecordType.ProjectIssuesTable).Select(selectCriteria);
        foreach (IssueRecord record in records) {            
            
            // A null result from the base copy is skipped, so that child is not re-parented.
            IssueRecord copyChild = (IssueRecord)base.CopyDeep(record, StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), referenceMap);
            if (copyChild != null)
                copyChild.ParentIssueId = copyRecord.IssueId;
        }
        }        
    }
    
    /// <summary>
    /// Descends into the issues table only when three things hold: there is a database, the search
    /// control still allows continuing, and the database reports the issues table as not a top
    /// searchable table. The filter limits the search to rows whose filtered field equals this
    /// RecordId, with this record passed along as the parent.
    /// </summary>
    protected override void DeepSearchHelper(ISearchCriteria searchControl, string pathName, object referenceMap, object searchCriteria) {
        
        PlannerDatabase searchDatabase = Database;
        
        if ((searchDatabase != null && searchControl.ContinueSearch && searchDatabase.IsNotTopSearchableTable(searchDatabase.TableOf(DataSetBase.RecordType.ProjectIssuesTable)))) {
            
            Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
            searchDatabase.TableOf(DataSetBase.RecordType.ProjectIssuesTable).Search(selectCriteria, searchControl, pathName, this, referenceMap, searchCriteria);
        }                            
    }

    public override void SetExpansionState(bool state) {
        IsExpanded = state;
    }
    
    public override bool GetExpansionState() {
        return IsExpanded;
    }        

    /// <summary>
    /// Copies ProjectId from another issue. A null or non-issue argument is ignored, and the setter
    /// is skipped when the values already match.
    /// </summary>
    public override void PropagateValues(RecordBase otherRecord) {
        
        IssueRecord aOtherRecord = otherRecord as IssueRecord;
        if (aOtherRecord == null) {
            return;
        }
        
        if (!ProjectId.Equals(aOtherRecord.ProjectId)) {
            ProjectId = aOtherRecord.ProjectId;
        }
    }
    
    /// <summary>
    /// Unlike PropagateValues, this uses a direct cast, so a non-null argument of another record
    /// type throws InvalidCastException. A null argument is ignored, and the assignment runs even
    /// when the ids already match.
    /// </summary>
    public override void PropagateRelatedProperties(RecordBase otherRecord) {
        
        if (otherRecord != null) {
            ProjectId = ((IssueRecord)otherRecord).ProjectId;
        }
    }
    
    public override int GetPriority() {
        
        return Priority;
    }            

    /// <summary>
    /// For priority purposes, an issue counts as completed when Resolved is true.
    /// </summary>
    public override bool GetPriorityCompleted() {
        
        return Resolved;
    }

    /// <summary>
    /// Queries the bound table for rows whose filtered field equals IssueId. Without a bound table,
    /// it falls back to the base result.
    /// </summary>
    public override System.Collections.ArrayList GetChildRecords() {
            
        if (DatabaseTable != null) {
        
            Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, IssueId);
            
            return DatabaseTable.SelectBase(selectCriteria);
        }
        
        return base.GetChildRecords();    
    }        
    
    /// <summary>
    /// Finds the owning PlannerDatabase in an extended property of the record's DataSet, keyed by a
    /// StringDecoder string, and binds this record to that database's issues table. Nothing is
    /// bound when either the DataSet or that property is missing.
    /// </summary>
    protected override void InitializeDatabaseTable() {
        
        System.Data.DataSet ds = DataSet;
        if (ds != null) {
            PlannerDatabase db = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (db != null) {
                SetDatabaseTable(db.TableOf(DataSetBase.RecordType.ProjectIssuesTable));
            }
        }
    }        

    /// <summary>
    /// Runs the base handling first, then takes ProjectId from the new parent, so an issue moved
    /// under a parent in another project joins that project. An issue without a parent keeps its
    /// own ProjectId.
    /// </summary>
    protected override void ParentChanged() {
        base.ParentChanged();
        IssueRecord parentRecord = (IssueRecord) ParentRecord;
        if (parentRecord != null) 
            PropagateValues(parentRecord);            
    }
    
    /// <summary>
    /// Filters on the same two values that AreRelated compares, ProjectId and ParentIssueId, so the
    /// table query and the in-memory check select the same sibling group.
    /// </summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria() {
        
        Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ProjectId);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentIssueId);            
        
        return selectCriteria;
    }
    
    /// <summary>
    /// Always filters by ProjectId. When useAllRelatedRecordsAsCrit is false it also requires the
    /// same ParentIssueId, so passing true widens the set to the whole project. A final filter
    /// keeps only rows where one boolean field is false.
    /// </summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(bool useAllRelatedRecordsAsCrit) {
        
        Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ProjectId);
        
        if (!useAllRelatedRecordsAsCrit) {
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentIssueId);
        }
        
        selectCriteria.AddFilter(StringDecoder.DecodeString("\u0008?)56,?>"), Dalriza.Record.RecordFilterOperator.Equal, false);                        
            
        return selectCriteria;
    }        
    
    /// <summary>
    /// Asks the owning IssueList first, and falls back to indexing the issues table by ParentId
    /// when the list is absent or finds nothing. Returns null when there is no valid parent id or
    /// no source finds the parent. The setter hands the value to SetParent.
    /// </summary>
    public virtual IssueRecord ParentProjectIssue {
        get {
            RecordBase parentRecord = null;
            if ((HasPotentialParentInCollection())) {
                if (Collection != null) {
                    parentRecord = (RecordBase)Collection.GetParentRecord(this);
                }
                
                PlannerDatabase db = Database;
                if (parentRecord == null && db != null) {
                    parentRecord = (RecordBase)db.TableOf(DataSetBase.RecordType.ProjectIssuesTable)[ParentId];
                }
            } 
            
            return (IssueRecord)parentRecord;
                        
        }
        set {
            SetParent(value);
        }
    }

    public override RecordBase ParentRecord {
        get {
            return ParentProjectIssue;
        }
    }

    public override object ParentId {
        get {
            return ParentIssueId;
        }
    }
    
    /// <summary>
    /// Caches the Project3 found for ProjectId together with the id it was loaded for. The cached
    /// value is returned only while the current ProjectId equals that id; otherwise the cache is
    /// cleared and ProjectTable is queried again. Without a database, a cleared cache yields null.
    /// </summary>
    public virtual Project3 MasterProject {
        get {
            System.Object id = this.ProjectId;
            if (masterProjectField != null) {
                if ((id != null) && (id.Equals(masterProjectIdField))) {
                    return masterProjectField;
                }
                else {
                    masterProjectField = null;
                    masterProjectIdField = id;
                }
            }
            PlannerDatabase database = Database;
            if (database != null) {
                masterProjectField = (Project3) (database.ProjectTable[id]);
                masterProjectIdField = id;
            }
            return masterProjectField;
        }
    }
    
    /// <summary>
    /// Uses the same id-stamped cache, keyed by ParentIssueId, and reads the issues table directly.
    /// Unlike ParentProjectIssue, it does not consult the owning list.
    /// </summary>
    public virtual IssueRecord MasterParentIssue {
        get {
            System.Object id = this.ParentIssueId;
            if (masterParentIssueField != null) {
                if ((id != null) && (id.Equals(masterParentIssueIdField))) {
                    return masterParentIssueField;
                }
                else {
                    masterParentIssueField = null;
                    masterParentIssueIdField = id;
                }
            }
            PlannerDatabase database = Database;
            if (database != null) {
                masterParentIssueField = (IssueRecord) (database.TableOf(DataSetBase.RecordType.ProjectIssuesTable)[id]);
                masterParentIssueIdField = id;
            }
            return masterParentIssueField;
        }
    }
    
    /// <summary>
    /// Created on first access and reused afterwards; a subclass can supply a different collection
    /// by overriding CreateChildIssuesCollection.
    /// </summary>
    public virtual IssueChildCollection ChildIssues {
        get {
            if (childIssuesField == null) {
                childIssuesField = CreateChildIssuesCollection();
            }
            return childIssuesField;
        }
    }
    
    protected virtual IssueChildCollection CreateChildIssuesCollection() {
        return new IssueChildCollection(this);
    }
    
    /// <summary>
    /// The getter builds a new IssueExpansionCombo from this record on every read. The setter
    /// writes the combo's Name into Summary and its expansion flag into IsExpanded; a null value
    /// clears Summary to empty and sets IsExpanded to true.
    /// </summary>
    [PropertyMapping("Summary")]
    public virtual IssueExpansionCombo NameLevelExpansionCombo {
        get {            
            IssueExpansionCombo comboStruct = new IssueExpansionCombo(this);
            return comboStruct;
        }
        set {
            if (value != null) {
                Summary = value.Name;
                IsExpanded = value.IsExpanded;
            }
            else {
                Summary = string.Empty;
                IsExpanded = true;
            }
        }
    }
    
    /// <summary>
    /// returns the record type of the IssueRecord, which is equal to 9
    /// </summary>
    public override int RecordType {
        get {
            return RecordTypeCode;
        }
    }
    
    /// <summary>
    /// RecordType returns this static value, so the type code can be read without an instance.
    /// </summary>
    public static int RecordTypeCode {
        get {
            return 9;
        }
    }
    
    public virtual IssueList Collection {
        get {
            return (IssueList)ParentCollection;
        }
        set {
            ParentCollection = value;
        }
    }
    
    /// <summary>
    /// A null DatabaseBase comes through as null, and the callers in this class check for that
    /// before use.
    /// </summary>
    public virtual PlannerDatabase Database {
        get {
            return ((PlannerDatabase)(DatabaseBase));
        }
    }
    
    /// <summary>
    /// Builds a new IssuePrioritizer on every read.
    /// </summary>
    public override IRecordPrioritizer RecordPrioritizer {
        get {
            IssuePrioritizer prioritizer = new IssuePrioritizer();
            return prioritizer;
        }
    }
    
    public override string RecordTypeDisplayName {
        get {
            return StringDecoder.DecodeString("\n(50?9.z\u0013))/?");
        }
    }
    
    /// <summary>
    /// Reads the Name of a freshly built combo, so the display name, and the default search table
    /// name derived from it, reflect the record's current state.
    /// </summary>
    public override string RecordDisplayName {
        get {
            return NameLevelExpansionCombo.Name;
        }
    }        

    public class IssueMarker {
        public IssueMarker() {
        }
    }
	
	public partial class IssueParentState : ParentStateBase {
     
        /// <summary>
        /// The base receives CurrentId. SaveState then stores ParentIssueId through the base and
        /// ProjectId in this class's projectId field.
        /// </summary>
        public IssueParentState(object CurrentId, IssueRecord record) : 
                base(CurrentId) {
            
            SaveState(record);
        }

        public virtual void SaveState(IssueRecord record) {
            base.SaveState(record.ParentIssueId);
            this.projectId = record.ProjectId;
        }
        
        /// <summary>
        /// The base state is cast to Guid, so it must hold a boxed Guid. The parent id is restored
        /// before ProjectId.
        /// </summary>
        public virtual void RestoreState(IssueRecord record) {
			record.ParentIssueId = (System.Guid)base.RestoreState();
            record.ProjectId = this.projectId;
        }                
    }

    protected class IssuePrioritizer : RecordPrioritizerBase {
        
        public IssuePrioritizer() {

        }
    
        /// <summary>
        /// Two issues are related only when both are IssueRecord instances with equal ProjectId and
        /// equal ParentIssueId. For example, two issues in the same project that share a parent id
        /// are related, while issues under different parents are not.
        /// </summary>
        public override bool AreRelated(RecordBase element1, RecordBase element2) {
            IssueRecord rec1 = element1 as IssueRecord;
            IssueRecord rec2 = element2 as IssueRecord;
            if (rec1 == null || rec2 == null)
                return false;
            if (!rec1.ProjectId.Equals(rec2.ProjectId))
                return false;
            if (!rec1.ParentIssueId.Equals(rec2.ParentIssueId))
                return false;
            return true;
        }
        /// <summary>
        /// Both overrides cast to IssueRecord and delegate to the record's own virtual criteria
        /// methods, so a subclass of IssueRecord can change the prioritization filters without
        /// needing a new prioritizer.
        /// </summary>
        protected override Dalriza.Record.RecordSelectCriteria GetRelatedRecordCriteria(RecordBase element) {
            IssueRecord b_element = (IssueRecord)element;
            return b_element.GetPrioritizationRelatedRecordCriteria();
        }
        public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase element, bool useAllRelatedRecordsAsCrit) {
            IssueRecord b_element = (IssueRecord)element;
            return b_element.GetPrioritizationSelectCriteria(useAllRelatedRecordsAsCrit);
        }
    }
}
