/*
 * Represents one row of the project-contacts table of a PlannerDatabase. Each row carries a
 * ProjectId and a ContactId under its own AssociationId, and rows can nest through
 * ParentProjectContactId. Constructors initialize, duplicate or wrap a DataRow, then replace an
 * invalid AssociationId with a new Guid. Parent lookup, deep copy, deep search and child listing
 * each query the same table. The project, the contact and the parent row are each cached against
 * the id they were loaded for. ProjectContactParentState saves the parent id together with
 * ProjectId so both can be restored together.
 */
#pragma warning disable 109

public partial class ProjectContactRecord : RecordBase {
    /// <summary>
    /// The three cached lookups are cleared before the table initializes the record. An
    /// AssociationId that is still invalid after initialization gets a new Guid.
    /// </summary>
    public ProjectContactRecord(DataSetBase database) {
        projectField = null;
        contactField = null;
        masterParentProjectContactField = null;
        database.TableOf(DataSetBase.RecordType.ProjectContactsTable).InitializeRecord(this);

        if (!RecordBase.IsValidId(AssociationId)) {
            AssociationId = System.Guid.NewGuid();
        }        
    }        
    
    /// <summary>
    /// Field values come from copyRecord through DuplicateRecord on its database's contacts table.
    /// If copyRecord has no PlannerDatabase, this throws ArgumentException.
    /// </summary>
    public ProjectContactRecord(ProjectContactRecord copyRecord) {
        projectField = null;
        contactField = null;
        masterParentProjectContactField = null;
        PlannerDatabase database = copyRecord.Database;
        if (database != null) {
            database.TableOf(DataSetBase.RecordType.ProjectContactsTable).DuplicateRecord(copyRecord, this);

            if (!RecordBase.IsValidId(AssociationId)) {
                AssociationId = System.Guid.NewGuid();
            }                    
        }
        else
            throw new System.ArgumentException("Record object for copy must not be null");                            
    }        
    
    /// <summary>
    /// A wrapped row keeps its values; only an invalid AssociationId is replaced.
    /// </summary>
    public ProjectContactRecord(System.Data.DataRow dataRow) : 
            base(dataRow) {
        
        projectField = null;
        contactField = null;
        masterParentProjectContactField = null;
        if (!RecordBase.IsValidId(AssociationId)) {
            AssociationId = System.Guid.NewGuid();
        }                                    
    }        
    
    /// <summary>
    /// Goes through the copy constructor, so the new record starts with empty caches and no copied
    /// children.
    /// </summary>
    public override RecordBase CopyShallow() {
        ProjectContactRecord copy = new ProjectContactRecord((ProjectContactRecord)(object)this);
        return copy;
    }
    /// <summary>
    /// Creates the shared referenceMap when none is given, makes the shallow copy, and then copies
    /// the child rows under it.
    /// </summary>
    public override RecordBase CopyDeep(System.Collections.Hashtable referenceMap) {
        
        if (referenceMap == null)
            referenceMap = new System.Collections.Hashtable();
        
        RecordBase copy = CopyShallow();
        
        CreateDeepCopyChildren((ProjectContactRecord)copy, referenceMap);            
        

        return copy;                
    }
    
    /// <summary>
    /// tableTypeName is always replaced with RecordTypeDisplayName, which is empty for this record.
    /// The other three arguments are defaulted only when null, to the display name or to this
    /// record.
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
    /// Wraps ParentProjectContactId and ProjectId in a ProjectContactParentState.
    /// </summary>
    public override object SaveParentState() {
        
        ProjectContactParentState state = new ProjectContactParentState(ParentProjectContactId, this);
        return state;            
    }
    
    /// <summary>
    /// Other state types, including null, are left to the base class.
    /// </summary>
    public override void RestoreParentState(object state) {
        
        ProjectContactParentState managedState = state as ProjectContactParentState;
        if (managedState != null)
            managedState.RestoreState(this);
        else
            base.RestoreParentState(state);            
    }
    
    public static ProjectContactRecord FindProjectContactById(DataSetBase database, System.Guid recordId) {
        
        return (ProjectContactRecord)database.TableOf(DataSetBase.RecordType.ProjectContactsTable)[recordId];
    }
    
    public static System.Collections.ArrayList SelectProjectContacts(DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria) {
        
        return database.TableOf(DataSetBase.RecordType.ProjectContactsTable).Select(criteria);
    }
    
    /// <summary>
    /// Reads one column, named by a StringDecoder string, and reports DBNull as null. The second
    /// overload reads the requested DataRowVersion of the same column.
    /// </summary>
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

    /// <summary>
    /// A valid ParentProjectContactId is all ParentProjectContact needs in order to attempt a
    /// lookup.
    /// </summary>
    public override bool HasPotentialParentInCollection() {
        
        return RecordBase.IsValidId(ParentProjectContactId);
    }
    
    /// <summary>
    /// Rows whose filtered field equals RecordId are deep-copied by the base with the shared
    /// referenceMap. Each non-null copy is then re-parented to copyRecord.AssociationId. With no
    /// database, the copy gets no children.
    /// </summary>
    void CreateDeepCopyChildren(ProjectContactRecord copyRecord, System.Collections.Hashtable referenceMap) {
        
        PlannerDatabase copyDatabase = Database;
        if (copyDatabase != null) {
            
        Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
        selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
        
        System.Collections.ArrayList records = copyDatabase.TableOf(DataSetBase.RecordType.ProjectContactsTable).Select(selectCriteria);
        foreach (ProjectContactRecord record in records) {            
            
            ProjectContactRecord copyChild = (ProjectContactRecord)base.CopyDeep(record, StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), referenceMap);
            if (copyChild != null)
                copyChild.ParentProjectContactId = copyRecord.AssociationId;
        }
        }        
    }
    
    /// <summary>
    /// Searches this record's child rows in the contacts table, but only while a database exists,
    /// the search control says to continue, and the table is not a top searchable one.
    /// </summary>
    protected override void DeepSearchHelper(ISearchCriteria searchControl, string pathName, object referenceMap, object searchCriteria) {
        
        PlannerDatabase searchDatabase = Database;
        
        if ((searchDatabase != null && searchControl.ContinueSearch && searchDatabase.IsNotTopSearchableTable(searchDatabase.TableOf(DataSetBase.RecordType.ProjectContactsTable)))) {
            
            Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
            searchDatabase.TableOf(DataSetBase.RecordType.ProjectContactsTable).Search(selectCriteria, searchControl, pathName, this, referenceMap, searchCriteria);
        }                            
    }

    public override void SetExpansionState(bool state) {
        IsExpanded = state;
    }
    
    public override bool GetExpansionState() {
        return IsExpanded;
    }        

    /// <summary>
    /// Takes ProjectId from another project contact when it differs. A null argument or another
    /// record type leaves this record untouched.
    /// </summary>
    public override void PropagateValues(RecordBase otherRecord) {
        
        ProjectContactRecord aOtherRecord = otherRecord as ProjectContactRecord;
        if (aOtherRecord == null) {
            return;
        }
        
        if (!ProjectId.Equals(aOtherRecord.ProjectId)) {
            ProjectId = aOtherRecord.ProjectId;
        }
    }
    
    /// <summary>
    /// Returns rows whose filtered field equals AssociationId, or the base result when no table is
    /// bound.
    /// </summary>
    public override System.Collections.ArrayList GetChildRecords() {
            
        if (DatabaseTable != null) {
        
            Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, AssociationId);
            
            return DatabaseTable.SelectBase(selectCriteria);
        }
        
        return base.GetChildRecords();    
    }        
    
    /// <summary>
    /// Looks up the PlannerDatabase stored in the DataSet's ExtendedProperties and binds this
    /// record to its contacts table. A missing DataSet or property leaves the record unbound.
    /// </summary>
    protected override void InitializeDatabaseTable() {
        
        System.Data.DataSet ds = DataSet;
        if (ds != null) {
            PlannerDatabase db = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (db != null) {
                SetDatabaseTable(db.TableOf(DataSetBase.RecordType.ProjectContactsTable));
            }
        }
    }        

    /// <summary>
    /// The parent's ProjectId is copied after the base handling, so a nested contact row follows
    /// its parent's project.
    /// </summary>
    protected override void ParentChanged() {
        base.ParentChanged();
        ProjectContactRecord parentRecord = (ProjectContactRecord) ParentRecord;
        if (parentRecord != null) 
            PropagateValues(parentRecord);            
    }
    
    /// <summary>
    /// Checks the owning ProjectContactList before indexing the contacts table by ParentId. Returns
    /// null when the parent id is invalid or neither source finds the parent. The setter delegates
    /// to SetParent.
    /// </summary>
    public virtual ProjectContactRecord ParentProjectContact {
        get {
            RecordBase parentRecord = null;
            if ((HasPotentialParentInCollection())) {
                if (Collection != null) {
                    parentRecord = (RecordBase)Collection.GetParentRecord(this);
                }
                
                PlannerDatabase db = Database;
                if (parentRecord == null && db != null) {
                    parentRecord = (RecordBase)db.TableOf(DataSetBase.RecordType.ProjectContactsTable)[ParentId];
                }
            } 
            
            return (ProjectContactRecord)parentRecord;
                        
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
    
    /// <summary>
    /// Caches the Project3 for ProjectId and reuses it while projectIdField still equals ProjectId.
    /// Otherwise it reloads from ProjectTable when a database exists, and yields null when there is
    /// no database and no matching cached value.
    /// </summary>
    public virtual Project3 Project {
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
                projectField = (Project3) (database.ProjectTable[id]);
                projectIdField = id;
            }
            return projectField;
        }
    }
    
    /// <summary>
    /// Uses the same pattern for the contact, which is resolved through the database's
    /// MasterContacts by ContactId and cast to PersonContact.
    /// </summary>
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
                contactField = (PersonContact) (database.MasterContacts[id]);
                contactIdField = id;
            }
            return contactField;
        }
    }
    
    /// <summary>
    /// Caches the parent contact row by ParentProjectContactId, reading the contacts table directly
    /// instead of going through the owning list.
    /// </summary>
    public virtual ProjectContactRecord MasterParentProjectContact {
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
                masterParentProjectContactField = (ProjectContactRecord) (database.TableOf(DataSetBase.RecordType.ProjectContactsTable)[id]);
                masterParentProjectContactIdField = id;
            }
            return masterParentProjectContactField;
        }
    }
    
    /// <summary>
    /// Built once by the overridable factory on first read.
    /// </summary>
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
    
    /// <summary>
    /// A new combo is built on every read. Writing stores the combo's Name in Name and its flag in
    /// IsExpanded; a null value resets Name to empty and IsExpanded to true.
    /// </summary>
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
    
    /// <summary>
    /// The static code 13 that RecordType forwards, readable without an instance.
    /// </summary>
    public static int RecordTypeCode {
        get {
            return 13;
        }
    }
    
    public virtual ProjectContactList Collection {
        get {
            return (ProjectContactList)ParentCollection;
        }
        set {
            ParentCollection = value;
        }
    }
    
    /// <summary>
    /// Casts DatabaseBase; a null result means the record is not attached to a database, and
    /// callers in this class check for that.
    /// </summary>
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
    
    /// <summary>
    /// Taken from a freshly built combo, and used as the default main table name in PerformSearch.
    /// </summary>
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
     
        /// <summary>
        /// The base stores CurrentId. SaveState then records ParentProjectContactId through the
        /// base and ProjectId in projectId.
        /// </summary>
        public ProjectContactParentState(object CurrentId, ProjectContactRecord record) : 
                base(CurrentId) {
            
            SaveState(record);
        }

        public virtual void SaveState(ProjectContactRecord record) {
            base.SaveState(record.ParentProjectContactId);
            this.projectId = record.ProjectId;
        }
        
        /// <summary>
        /// Unboxes the base state as a Guid into ParentProjectContactId, then restores ProjectId.
        /// </summary>
        public virtual void RestoreState(ProjectContactRecord record) {
			record.ParentProjectContactId = (System.Guid)base.RestoreState();
            record.ProjectId = this.projectId;
        }                
    }
}
