/*
 * Represents one row of the project-objectives table of a PlannerDatabase and arranges objectives
 * into a tree through ParentObjectiveId. Records are built by initializing, duplicating or
 * wrapping a DataRow, after which an invalid ObjectiveId is replaced with a new Guid. Parent
 * resolution, deep copy, deep search and child listing all run against the objectives table. The
 * project and the parent objective are cached in pairs of fields, each stamped with the id it was
 * loaded for. ObjectiveParentState keeps the parent id together with ProjectId, and
 * ObjectivePrioritizer orders objectives within a group that shares a project and a parent.
 */
#pragma warning disable 109

public partial class ObjectiveRecord : RecordBase {
    /// <summary>
    /// Table initialization runs before the id check, so only an ObjectiveId that the table left
    /// invalid is replaced with a new Guid.
    /// </summary>
    public ObjectiveRecord(DataSetBase database) {
        // Clearing both caches forces MasterProject and MasterParentObjective to query the
        // database on their first read.
        masterProjectField = null;
        masterParentObjectiveField = null;
        database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).InitializeRecord(this);

        if (!RecordBase.IsValidId(ObjectiveId)) {
            ObjectiveId = System.Guid.NewGuid();
        }        
    }        
    
    /// <summary>
    /// DuplicateRecord copies the values of copyRecord into this instance. Copying requires
    /// copyRecord to be attached to a PlannerDatabase; otherwise ArgumentException is thrown.
    /// </summary>
    public ObjectiveRecord(ObjectiveRecord copyRecord) {
        masterProjectField = null;
        masterParentObjectiveField = null;
        PlannerDatabase database = copyRecord.Database;
        if (database != null) {
            database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).DuplicateRecord(copyRecord, this);

            if (!RecordBase.IsValidId(ObjectiveId)) {
                ObjectiveId = System.Guid.NewGuid();
            }                    
        }
        else
            throw new System.ArgumentException("Record object for copy must not be null");                            
    }        
    
    /// <summary>
    /// Row-based construction skips table initialization and only repairs an invalid ObjectiveId.
    /// </summary>
    public ObjectiveRecord(System.Data.DataRow dataRow) : 
            base(dataRow) {
        
        masterProjectField = null;
        masterParentObjectiveField = null;
        if (!RecordBase.IsValidId(ObjectiveId)) {
            ObjectiveId = System.Guid.NewGuid();
        }                                    
    }        
    
    /// <summary>
    /// Produces a new record with the same values via the copy constructor; child objectives are
    /// not copied.
    /// </summary>
    public override RecordBase CopyShallow() {
        ObjectiveRecord copy = new ObjectiveRecord((ObjectiveRecord)(object)this);
        return copy;
    }
    /// <summary>
    /// One referenceMap is shared across the whole copy, and it is created here when the caller
    /// passes null. The parent copy is made before the children so that they can be attached to its
    /// ObjectiveId.
    /// </summary>
    public override RecordBase CopyDeep(System.Collections.Hashtable referenceMap) {
        
        if (referenceMap == null)
            referenceMap = new System.Collections.Hashtable();
        
        RecordBase copy = CopyShallow();
        
        CreateDeepCopyChildren((ObjectiveRecord)copy, referenceMap);            
        

        return copy;                
    }
    
    /// <summary>
    /// Only a null mainTableName, masterRecord or searchQuery receives a default, while
    /// tableTypeName is always overwritten. Because RecordTypeDisplayName is empty for objectives,
    /// they always search with an empty type name.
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
    /// The saved state pairs ParentObjectiveId with ProjectId.
    /// </summary>
    public override object SaveParentState() {
        
        ObjectiveParentState state = new ObjectiveParentState(ParentObjectiveId, this);
        return state;            
    }
    
    /// <summary>
    /// Anything that is not an ObjectiveParentState is passed to the base restore.
    /// </summary>
    public override void RestoreParentState(object state) {
        
        ObjectiveParentState managedState = state as ObjectiveParentState;
        if (managedState != null)
            managedState.RestoreState(this);
        else
            base.RestoreParentState(state);            
    }
    
    public static ObjectiveRecord FindObjectiveById(DataSetBase database, System.Guid recordId) {
        
        return (ObjectiveRecord)database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable)[recordId];
    }
    
    public static System.Collections.ArrayList SelectObjectives(DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria) {
        
        return database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Select(criteria);
    }
    
    /// <summary>
    /// Reads one fixed column, named by a StringDecoder string, and maps DBNull to null. The
    /// overload that takes a version reads that column as it stood in the given DataRowVersion.
    /// </summary>
    public static object GetNullableValue(System.Data.DataRow dataRow) {
        
        System.Object returnValue = dataRow[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")];
        
        if (returnValue is System.DBNull) {
            returnValue = null;
        }
        
        return returnValue;
    }
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        
        System.Object returnValue = dataRow[StringDecoder.DecodeString("\u001580?9.3,?\u0013>"), version];
        
        if (returnValue is System.DBNull) {
            returnValue = null;
        }
        
        return returnValue;
    }            

    /// <summary>
    /// A valid ParentObjectiveId is the only condition checked here; whether the parent actually
    /// exists is decided later by ParentProjectObjective.
    /// </summary>
    public override bool HasPotentialParentInCollection() {
        
        return RecordBase.IsValidId(ParentObjectiveId);
    }
    
    /// <summary>
    /// Finds objectives in the same table whose filtered field equals RecordId and deep-copies each
    /// one through the base with the shared map. Each non-null copy then gets ParentObjectiveId set
    /// to copyRecord.ObjectiveId, so the copied subtree hangs under the new parent. A record with
    /// no database copies no children.
    /// </summary>
    void CreateDeepCopyChildren(ObjectiveRecord copyRecord, System.Collections.Hashtable referenceMap) {
        
        PlannerDatabase copyDatabase = Database;
        if (copyDatabase != null) {
            
        Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
        
        System.Collections.ArrayList records = copyDatabase.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Select(selectCriteria);
        foreach (ObjectiveRecord record in records) {            
            
            ObjectiveRecord copyChild = (ObjectiveRecord)base.CopyDeep(record, StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), referenceMap);
            if (copyChild != null)
                copyChild.ParentObjectiveId = copyRecord.ObjectiveId;
        }
        }        
    }
    
    /// <summary>
    /// Recurses into the objectives table only when there is a database, the search is still
    /// active, and the database does not treat the table as top searchable. Rows are limited to
    /// those whose filtered field equals RecordId.
    /// </summary>
    protected override void DeepSearchHelper(ISearchCriteria searchControl, string pathName, object referenceMap, object searchCriteria) {
        
        PlannerDatabase searchDatabase = Database;
        
        if ((searchDatabase != null && searchControl.ContinueSearch && searchDatabase.IsNotTopSearchableTable(searchDatabase.TableOf(DataSetBase.RecordType.ProjectObjectivesTable)))) {
            
            Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
            searchDatabase.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Search(selectCriteria, searchControl, pathName, this, referenceMap, searchCriteria);
        }                            
    }

    public override void SetExpansionState(bool state) {
        IsExpanded = state;
    }
    
    public override bool GetExpansionState() {
        return IsExpanded;
    }        

    /// <summary>
    /// Aligns ProjectId with another objective's when the two differ. An argument that is not an
    /// ObjectiveRecord leaves this record unchanged.
    /// </summary>
    public override void PropagateValues(RecordBase otherRecord) {
        
        ObjectiveRecord aOtherRecord = otherRecord as ObjectiveRecord;
        if (aOtherRecord == null) {
            return;
        }
        
        if (!ProjectId.Equals(aOtherRecord.ProjectId)) {
            ProjectId = aOtherRecord.ProjectId;
        }
    }
    
    /// <summary>
    /// Assigns ProjectId unconditionally after a direct cast, so a non-null record of another type
    /// raises InvalidCastException. A null argument does nothing.
    /// </summary>
    public override void PropagateRelatedProperties(RecordBase otherRecord) {
        
        if (otherRecord != null) {
            ProjectId = ((ObjectiveRecord)otherRecord).ProjectId;
        }
    }
    
    public override int GetPriority() {
        
        return Priority;
    }            

    /// <summary>
    /// Child rows are those whose filtered field equals ObjectiveId. If the record is not bound to
    /// a table, the base implementation decides.
    /// </summary>
    public override System.Collections.ArrayList GetChildRecords() {
            
        if (DatabaseTable != null) {
        
            Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ObjectiveId);
            
            return DatabaseTable.SelectBase(selectCriteria);
        }
        
        return base.GetChildRecords();    
    }        
    
    /// <summary>
    /// The owning PlannerDatabase is stored in the DataSet's ExtendedProperties under a
    /// StringDecoder key. When it is present, this record is bound to that database's objectives
    /// table.
    /// </summary>
    protected override void InitializeDatabaseTable() {
        
        System.Data.DataSet ds = DataSet;
        if (ds != null) {
            PlannerDatabase db = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (db != null) {
                SetDatabaseTable(db.TableOf(DataSetBase.RecordType.ProjectObjectivesTable));
            }
        }
    }        

    /// <summary>
    /// After the base reacts to the new parent, ProjectId is copied from the parent objective,
    /// which keeps a subtree within one project. A null parent leaves ProjectId unchanged.
    /// </summary>
    protected override void ParentChanged() {
        base.ParentChanged();
        ObjectiveRecord parentRecord = (ObjectiveRecord) ParentRecord;
        if (parentRecord != null) 
            PropagateValues(parentRecord);            
    }
    
    /// <summary>
    /// Filters by ProjectId and ParentObjectiveId, the same pair that
    /// ObjectivePrioritizer.AreRelated compares.
    /// </summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria() {
        
        Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ProjectId);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentObjectiveId);            
        
        return selectCriteria;
    }
    
    /// <summary>
    /// Always restricts to ProjectId. Passing false adds the ParentObjectiveId filter so that only
    /// siblings remain, while passing true covers every objective in the project. No other filter
    /// is added.
    /// </summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(bool useAllRelatedRecordsAsCrit) {
        
        Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ProjectId);
        
        if (!useAllRelatedRecordsAsCrit) {
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentObjectiveId);
        }
            
        return selectCriteria;
    }        
    
    /// <summary>
    /// Resolves the parent first through the owning ObjectiveList, then by indexing the objectives
    /// table with ParentId. Both steps are skipped when HasPotentialParentInCollection is false,
    /// which gives null. Assignments go through SetParent.
    /// </summary>
    public virtual ObjectiveRecord ParentProjectObjective {
        get {
            RecordBase parentRecord = null;
            if ((HasPotentialParentInCollection())) {
                if (Collection != null) {
                    parentRecord = (RecordBase)Collection.GetParentRecord(this);
                }
                
                PlannerDatabase db = Database;
                if (parentRecord == null && db != null) {
                    parentRecord = (RecordBase)db.TableOf(DataSetBase.RecordType.ProjectObjectivesTable)[ParentId];
                }
            } 
            
            return (ObjectiveRecord)parentRecord;
                        
        }
        set {
            SetParent(value);
        }
    }

    /// <summary>
    /// ParentRecord and ParentId route the base class's parent handling to the objective-specific
    /// properties.
    /// </summary>
    public override RecordBase ParentRecord {
        get {
            return ParentProjectObjective;
        }
    }

    public override object ParentId {
        get {
            return ParentObjectiveId;
        }
    }
    
    /// <summary>
    /// Returns the cached Project3 while ProjectId still equals the id stamped with it. On a
    /// mismatch the cache is dropped and, if a database is present, refilled from ProjectTable
    /// along with the new id.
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
    /// Applies the same id-stamped caching to the parent objective, reading straight from the
    /// objectives table without asking the owning list.
    /// </summary>
    public virtual ObjectiveRecord MasterParentObjective {
        get {
            System.Object id = this.ParentObjectiveId;
            if (masterParentObjectiveField != null) {
                if ((id != null) && (id.Equals(masterParentObjectiveIdField))) {
                    return masterParentObjectiveField;
                }
                else {
                    masterParentObjectiveField = null;
                    masterParentObjectiveIdField = id;
                }
            }
            PlannerDatabase database = Database;
            if (database != null) {
                masterParentObjectiveField = (ObjectiveRecord) (database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable)[id]);
                masterParentObjectiveIdField = id;
            }
            return masterParentObjectiveField;
        }
    }
    
    /// <summary>
    /// Created lazily through the overridable factory on first read, then kept in the field.
    /// </summary>
    public virtual ObjectiveChildCollection ChildObjectives {
        get {
            if (childObjectivesField == null) {
                childObjectivesField = CreateChildObjectivesCollection();
            }
            return childObjectivesField;
        }
    }
    
    protected virtual ObjectiveChildCollection CreateChildObjectivesCollection() {
        return new ObjectiveChildCollection(this);
    }
    
    /// <summary>
    /// Each read wraps this record in a new ObjectiveExpansionCombo. Writing copies Name into Title
    /// and the expansion flag into IsExpanded; a null value resets Title to empty and sets
    /// IsExpanded to true.
    /// </summary>
    [PropertyMapping("Title")]
    public virtual ObjectiveExpansionCombo NameLevelExpansionCombo {
        get {            
            ObjectiveExpansionCombo comboStruct = new ObjectiveExpansionCombo(this);
            return comboStruct;
        }
        set {
            if (value != null) {
                Title = value.Name;
                IsExpanded = value.IsExpanded;
            }
            else {
                Title = string.Empty;
                IsExpanded = true;
            }
        }
    }
    
    /// <summary>
    /// returns the record type of the ObjectiveRecord, which is equal to 4
    /// </summary>
    public override int RecordType {
        get {
            return RecordTypeCode;
        }
    }
    
    /// <summary>
    /// Static so that the code 4 can be read from the type itself; RecordType forwards to it.
    /// </summary>
    public static int RecordTypeCode {
        get {
            return 4;
        }
    }
    
    public virtual ObjectiveList Collection {
        get {
            return (ObjectiveList)ParentCollection;
        }
        set {
            ParentCollection = value;
        }
    }
    
    /// <summary>
    /// Null when the record has no database, which the callers in this class test for.
    /// </summary>
    public virtual PlannerDatabase Database {
        get {
            return ((PlannerDatabase)(DatabaseBase));
        }
    }
    
    /// <summary>
    /// A new ObjectivePrioritizer is built on each access.
    /// </summary>
    public override IRecordPrioritizer RecordPrioritizer {
        get {
            ObjectivePrioritizer prioritizer = new ObjectivePrioritizer();
            return prioritizer;
        }
    }
    
    /// <summary>
    /// Returns an empty type display name, which PerformSearch passes on as tableTypeName.
    /// </summary>
    public override string RecordTypeDisplayName {
        get {
            return "";
        }
    }
    
    public override string RecordDisplayName {
        get {
            return NameLevelExpansionCombo.Name;
        }
    }        

    public class ObjectiveMarker {
        public ObjectiveMarker() {
        }
    }
	
	public partial class ObjectiveParentState : ParentStateBase {
     
        /// <summary>
        /// The base keeps CurrentId. SaveState then stores ParentObjectiveId through the base and
        /// ProjectId locally.
        /// </summary>
        public ObjectiveParentState(object CurrentId, ObjectiveRecord record) : 
                base(CurrentId) {
            
            SaveState(record);
        }

        public virtual void SaveState(ObjectiveRecord record) {
            base.SaveState(record.ParentObjectiveId);
            this.projectId = record.ProjectId;
        }
        
        /// <summary>
        /// Unboxes the base state as a Guid into ParentObjectiveId, then restores ProjectId.
        /// </summary>
        public virtual void RestoreState(ObjectiveRecord record) {
			record.ParentObjectiveId = (System.Guid)base.RestoreState();
            record.ProjectId = this.projectId;
        }                
    }

    protected class ObjectivePrioritizer : RecordPrioritizerBase {
        
        public ObjectivePrioritizer() {

        }
    
        /// <summary>
        /// Two records are related only when both are ObjectiveRecord instances with equal
        /// ProjectId and equal ParentObjectiveId. An objective compared with a record of any other
        /// type is never related.
        /// </summary>
        public override bool AreRelated(RecordBase element1, RecordBase element2) {
            ObjectiveRecord rec1 = element1 as ObjectiveRecord;
            ObjectiveRecord rec2 = element2 as ObjectiveRecord;
            if (rec1 == null || rec2 == null)
                return false;
            if (!rec1.ProjectId.Equals(rec2.ProjectId))
                return false;
            if (!rec1.ParentObjectiveId.Equals(rec2.ParentObjectiveId))
                return false;
            return true;
        }
        /// <summary>
        /// Criteria come from the objective itself through its protected virtual methods, so
        /// overriding those methods in a subclass changes what the prioritizer selects.
        /// </summary>
        protected override Dalriza.Record.RecordSelectCriteria GetRelatedRecordCriteria(RecordBase element) {
            ObjectiveRecord b_element = (ObjectiveRecord)element;
            return b_element.GetPrioritizationRelatedRecordCriteria();
        }
        public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase element, bool useAllRelatedRecordsAsCrit) {
            ObjectiveRecord b_element = (ObjectiveRecord)element;
            return b_element.GetPrioritizationSelectCriteria(useAllRelatedRecordsAsCrit);
        }
    }
}
