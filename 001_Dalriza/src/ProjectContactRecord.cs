#pragma warning disable 109

public partial class ProjectContactRecord : RecordBase {
    public ProjectContactRecord(DataSetBase database) {
        projectField = null;
        contactField = null;
        masterParentProjectContactField = null;
        database.TableRegistry.RegisterRecord(this);

        if (!RecordBase.IsValid(AssociationId)) {
            AssociationId = System.Guid.NewGuid();
        }        
    }        
    
    public ProjectContactRecord(ProjectContactRecord copyRecord) {
        projectField = null;
        contactField = null;
        masterParentProjectContactField = null;
        PlannerDatabase database = copyRecord.Database;
        if (database != null) {
            database.TableRegistry.RegisterRecord(copyRecord, this);

            if (!RecordBase.IsValid(AssociationId)) {
                AssociationId = System.Guid.NewGuid();
            }                    
        }
        else
            throw new System.ArgumentException("Record object for copy must not be null");                            
    }        
    
    public ProjectContactRecord(System.Data.DataRow dataRow) : 
            base(dataRow) {
        
        projectField = null;
        contactField = null;
        masterParentProjectContactField = null;
        if (!RecordBase.IsValid(AssociationId)) {
            AssociationId = System.Guid.NewGuid();
        }                                    
    }        
    
    public override RecordBase CopyShallow() {
        TaskContact copy = new TaskContact((TaskContact)(object)this);
        return copy;
    }
    public override RecordBase CopyDeep(System.Collections.Hashtable referenceMap) {
        
        if (referenceMap == null)
            referenceMap = new System.Collections.Hashtable();
        
        RecordBase copy = CopyShallow();
        
        CreateDeepCopyChildren((TaskContact)copy, referenceMap);            
        

        return copy;                
    }
    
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
    
    public override object SaveParentState() {
        
        ProjectContactParentState state = new ProjectContactParentState(ParentProjectContactId, this);
        return state;            
    }
    
    public override void RestoreParentState(object state) {
        
        ProjectContactParentState managedState = state as ProjectContactParentState;
        if (managedState != null)
            managedState.RestoreState(this);
        else
            base.RestoreParentState(state);            
    }
    
    public static TaskContact FindProjectContactById(DataSetBase database, System.Guid recordId) {
        
        return (TaskContact)database.RecordFinder.Find(recordId);
    }
    
    public static System.Collections.ArrayList SelectProjectContacts(DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria) {
        
        return database.RecordFinder.SelectRecordList(criteria);
    }
    
    public static object GetNullableValue(System.Data.DataRow dataRow) {
        
        System.Object returnValue = dataRow[StringDecoder.DecodeString("\u001B))593;.354\u0013>")];
        
        if (returnValue is System.DBNull) {
            returnValue = null;
        }
        
        return returnValue;
    }
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        
        System.Object returnValue = dataRow[StringDecoder.DecodeString("\u001B))593;.354\u0013>"), version];
        
        if (returnValue is System.DBNull) {
            returnValue = null;
        }
        
        return returnValue;
    }            

    public override bool HasPotentialParentInCollection() {
        
        return RecordBase.IsValid(ParentProjectContactId);
    }
    
    void CreateDeepCopyChildren(TaskContact copyRecord, System.Collections.Hashtable referenceMap) {
        
        PlannerDatabase copyDatabase = Database;
        if (copyDatabase != null) {
            
        Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
        
        System.Collections.ArrayList records = copyDatabase.RecordFinder.SelectRecordList(selectCriteria);
        foreach (TaskContact record in records) {            
            
            TaskContact copyChild = (TaskContact)base.CopyDeep(record, StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), referenceMap);
            if (copyChild != null)
                copyChild.MasterParentProjectContact = copyRecord;
        }
        }        
    }
    
    protected override void DeepSearchHelper(ISearchCriteria searchControl, string pathName, object referenceMap, object searchCriteria) {
        
        PlannerDatabase searchDatabase = Database;
        
        if ((searchDatabase != null && searchControl.ContinueSearch && searchDatabase.IsNotTopSearchableTable(searchDatabase.TableRegistry.GetTable<ProjectContactRecord>()))) {
            
            Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
            searchDatabase.RecordFinder.Search(selectCriteria, searchControl, pathName, this, referenceMap, searchCriteria);
        }                            
    }

    public override void SetExpansionState(bool state) {
        IsExpanded = state;
    }
    
    public override bool GetExpansionState() {
        return IsExpanded;
    }        

    public override void PropagateValues(RecordBase otherRecord) {
        
        ProjectContactRecord aOtherRecord = otherRecord as ProjectContactRecord;
        if (aOtherRecord == null) {
            return;
        }
        
        if (!ProjectId.Equals(aOtherRecord.ProjectId)) {
            ProjectId = aOtherRecord.ProjectId;
        }
    }
    
    public override System.Collections.ArrayList GetChildRecords() {
            
        if (DatabaseTable != null) {
        
            Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, AssociationId);
            
            return DatabaseTable.SelectBase(selectCriteria);
        }
        
        return base.GetChildRecords();    
    }        
    
    protected override void InitializeDatabaseTable() {
        
        System.Data.DataSet ds = DataSet;
        if (ds != null) {
            PlannerDatabase db = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (db != null) {
                SetDatabaseTable(db.TableRegistry.GetTable<ProjectContactRecord>());
            }
        }
    }        

    protected override void ParentChanged() {
        base.ParentChanged();
        ProjectContactRecord parentRecord = (ProjectContactRecord) ParentRecord;
        if (parentRecord != null) 
            PropagateValues(parentRecord);            
    }
    
    public virtual TaskContact ParentProjectContact {
        get {
            RecordBase parentRecord = null;
            if ((HasPotentialParentInCollection())) {
                if (Collection != null) {
                    parentRecord = Collection.GetParentRecord(this);
                }
                
                PlannerDatabase db = Database;
                if (parentRecord == null && db != null) {
                    parentRecord = db.RecordFinder.Find(ParentId);
                }
            } 
            
            return (TaskContact)parentRecord;
                        
        }
        set {
            SetParent(value);
        }
    }

    public override RecordBase ParentRecord {
        get {
            return ParentProjectContact;
        }
    }

    public override object ParentId {
        get {
            return ParentProjectContactId;
        }
    }
    
    public virtual ProjectRecord Project {
        get {
            System.Object id = this.ProjectId;
            if (projectField != null) {
                if ((id != null) && (id.Equals(projectIdField))) {
                    return projectField;
                }
                else {
                    projectField = null;
                    projectIdField = id;
                }
            }
            PlannerDatabase database = Database;
            if (database != null) {
                projectField = (ProjectRecord) (database.RecordFinder.Find(id));
                projectIdField = id;
            }
            return projectField;
        }
    }
    
    public virtual PersonContact Contact {
        get {
            System.Object id = this.ContactId;
            if (contactField != null) {
                if ((id != null) && (id.Equals(contactIdField))) {
                    return contactField;
                }
                else {
                    contactField = null;
                    contactIdField = id;
                }
            }
            PlannerDatabase database = Database;
            if (database != null) {
                contactField = (PersonContact) (database.RecordFinder.Find(id));
                contactIdField = id;
            }
            return contactField;
        }
    }
    
    public virtual TaskContact MasterParentProjectContact {
        get {
            System.Object id = this.ParentProjectContactId;
            if (masterParentProjectContactField != null) {
                if ((id != null) && (id.Equals(masterParentProjectContactIdField))) {
                    return masterParentProjectContactField;
                }
                else {
                    masterParentProjectContactField = null;
                    masterParentProjectContactIdField = id;
                }
            }
            PlannerDatabase database = Database;
            if (database != null) {
                masterParentProjectContactField = (TaskContact) (database.RecordFinder.Find(id));
                masterParentProjectContactIdField = id;
            }
            return masterParentProjectContactField;
        }
    }
    
    public virtual ProjectContactChildCollection ChildProjectContacts {
        get {
            if (childProjectContactsField == null) {
                childProjectContactsField = CreateChildProjectContactsCollection();
            }
            return childProjectContactsField;
        }
    }
    
    protected virtual ProjectContactChildCollection CreateChildProjectContactsCollection() {
        return new ProjectContactChildCollection(this);
    }
    
    [PropertyMapping("Name")]
    public virtual ProjectContactExpansionCombo NameLevelExpansionCombo {
        get {            
            ProjectContactExpansionCombo comboStruct = new ProjectContactExpansionCombo(this);
            return comboStruct;
        }
        set {
            if (value != null) {
                Name = value.Name;
                IsExpanded = value.IsExpanded;
            }
            else {
                Name = string.Empty;
                IsExpanded = true;
            }
        }
    }
    
    /// <summary>
    /// returns the record type of the ProjectContactRecord, which is equal to 13
    /// </summary>
    public override int RecordType {
        get {
            return RecordTypeCode;
        }
    }
    
    public static int RecordTypeCode {
        get {
            return 13;
        }
    }
    
    public virtual ProjectContactCollection Collection {
        get {
            return (ProjectContactCollection)ParentCollection;
        }
        set {
            ParentCollection = value;
        }
    }
    
    public virtual PlannerDatabase Database {
        get {
            return ((PlannerDatabase)(DatabaseBase));
        }
    }
    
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

    public class ProjectContactMarker {
        public ProjectContactMarker() {
        }
    }
	
	public partial class ProjectContactParentState : ParentStateBase {
     
        public ProjectContactParentState(object CurrentId, ProjectContactRecord record) : 
                base(CurrentId) {
            
            SaveState(record);
        }

        public virtual void SaveState(ProjectContactRecord record) {
            base.SaveState(record.ParentProjectContactId);
            this.projectId = record.ProjectId;
        }
        
        public virtual void RestoreState(ProjectContactRecord record) {
			record.ParentProjectContactId = (System.Guid)base.RestoreState();
            record.ProjectId = this.projectId;
        }                
    }
}
