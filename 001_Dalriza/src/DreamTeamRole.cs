using System;
using System.Collections;
using System.Data;
using Dalriza.Record;
using Dalriza;
using Dalriza.Achieve;

public partial class DreamTeamRole: RecordBase {

    /// <summary>
    /// Initializes a new instance of the DreamTeamRole class.
    /// </summary>
    public DreamTeamRole (DataSetBase aDatabase) {
        DreamInternal = null;
        MasterParentRoleInternal = null;
        WorkResourceInternal = null;
        
        aDatabase.TableOf(DataSetBase.RecordType.DreamTeamTable).InitializeRecord(this);
        if (!RecordBase.IsValidId(RoleId)) {
            RoleId = Guid.NewGuid();
        }
    }
    
    /// <summary>
    /// Initializes a new instance of the DreamTeamRole class, using data from another DreamTeamRole object.
    /// </summary>
    public DreamTeamRole(DreamTeamRole aSourceObject) {
        DreamInternal = null;
        MasterParentRoleInternal = null;
        WorkResourceInternal = null;
        
        // Copy properties
        PlannerDatabase aDatabase = aSourceObject.Database;
        if (aDatabase != null) {
            aDatabase.TableOf(DataSetBase.RecordType.DreamTeamTable).DuplicateRecord(aSourceObject, this);
            if (!RecordBase.IsValidId(RoleId)) {
                RoleId = Guid.NewGuid();
            }
        }
        else {
            throw new ArgumentException("Source object not associated with database");
        }
    }
    
    /// <summary>
    /// Initializes a new instance of the DreamTeamRole class, using data from a DataRow object.
    /// </summary>
    public DreamTeamRole(DataRow aDataRow): base(aDataRow) {
        DreamInternal = null;
        MasterParentRoleInternal = null;
        WorkResourceInternal = null;
        
        if (!RecordBase.IsValidId(RoleId)) {
            RoleId = Guid.NewGuid();
        }
    }
    
    /// <summary>
    /// Creates a field-level copy of this object. References to other record objects are copied as references, not
    /// copies.
    /// </summary>
    public override RecordBase CopyShallow() {
        RoleDetail copy = new RoleDetail((RoleDetail) this);
        return copy;
    }
    
    /// <summary>
    /// Creates a deep copy of the object. Field values are copied recursively. References to other record objects are
    /// also copied recursively.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable aCopyRegistryTable) {
        if (aCopyRegistryTable == null) {
            aCopyRegistryTable = new Hashtable();
        }
        RecordBase copy = CopyShallow();
        CopyFieldsTo((RoleDetail) copy, aCopyRegistryTable);
        return copy;
    }
    
    /// <summary>
    ///  Finds the DreamTeamRole record with the given ID.
    /// </summary>
    public static RoleDetail FindRole(DataSetBase aDatabase, Guid aId) {
        return (RoleDetail)aDatabase.TableOf(DataSetBase.RecordType.DreamTeamTable)[aId];
    }
    
    /// <summary>
    ///  Finds the DreamTeamRole records that satisfy the specified search criteria.
    /// </summary>
    public static ArrayList SelectRoles(DataSetBase aDatabase, RecordSelectCriteria aCriteria) {
        return aDatabase.TableOf(DataSetBase.RecordType.DreamTeamTable).Select(aCriteria);
    }
    
    public override bool HasPotentialParentInCollection() {
        return RecordBase.IsValidId(ParentRoleId);
    }
    
    /// <summary>
    ///  Finds the relationship value in the given DataRow object
    /// </summary>
    public static object GetNullableColumn(DataRow aRow) {
        object value = aRow[StringDecoder.DecodeString("\u000856?\u0013>")];
        if (value is DBNull) {
            return null;
        }
        return (value);
    }
    
    /// <summary>
    ///  Finds the relationship value in the given DataRow object and DataRowVersion
    /// </summary>
    public static object GetNullableVersionedColumn(DataRow aRow, DataRowVersion aRowVersion) {
        object value = aRow[StringDecoder.DecodeString("\u000856?\u0013>"), aRowVersion];
        if (value is DBNull) {
            return null;
        }
        return (value);
    }
    
    private void CopyFieldsTo(RoleDetail aTargetObject, Hashtable aCopyRegistryTable) {

        PlannerDatabase database = Database;
        if (database != null) {
            RecordSelectCriteria ParentRoleFilter = new RecordSelectCriteria(true);
            ParentRoleFilter.AddFilter (StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, RecordId);

            foreach (RoleDetail child in database.TableOf(DataSetBase.RecordType.DreamTeamTable).Select(ParentRoleFilter)) {
                RoleDetail targetChild = (RoleDetail) base.CopyDeep(child, StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), aCopyRegistryTable);
                if (targetChild != null) {
                    targetChild.MasterParentRole = aTargetObject;
                }
            }
        }
    }
    
    /// <summary>
    /// Sets expansion state.
    /// </summary>
    public override void SetExpansionState(bool expansionState) {
        IsExpanded = expansionState;
    }
    
    /// <summary>
    /// Gets expansion state.
    /// </summary>
    public override bool GetExpansionState() {
        return IsExpanded;
    }
    
    /// <summary>
    /// Propagates selected data group values to another instance of an object of this type.
    /// </summary>
    /// <param name="aDestinationObject">Destination object to which values are to be set.</param>
    public override void PropagateValues(RecordBase aDestinationObject) {
        DreamTeamRole destinationObjectAsDreamTeamRole = aDestinationObject as DreamTeamRole;
        if (destinationObjectAsDreamTeamRole == null) {
            return;
        }
    }
    
    /// <summary>
    /// For the specified destination object, establish all related properties which were not
    /// already taken care of through the value properagation process. This is usually relationships
    /// to other objects, and/or other misc. fields.
    /// </summary>
    public override void PropagateRelatedProperties(RecordBase aDestinationObject) {
        if (aDestinationObject != null) {
            DreamId = ((DreamTeamRole) (aDestinationObject)).DreamId;
        }
    }
    
    /// <summary>
    /// Retrieves the priority of this object.
    /// </summary>
    public override int GetPriority() {
        return Priority;
    }
    
    public override ArrayList GetChildRecords() {
        if (DatabaseTable != null) {
            RecordSelectCriteria ParentRoleFilter = new RecordSelectCriteria(true);
            ParentRoleFilter.AddFilter (StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, RoleId);
            return DatabaseTable.SelectBase(ParentRoleFilter);
        }
        else {
            return base.GetChildRecords();
        }
    }
    
    /// <summary>
    /// This method is executed whenever this object's DataRow is changed or
    /// changed, and the access path to the related object's database table needs updating.
    /// </summary>
    protected override void InitializeDatabaseTable() {

        DataSet vDataSet = DataSet;
        if (vDataSet != null) {
            PlannerDatabase vDatabase = (PlannerDatabase) ((Hashtable) vDataSet.ExtendedProperties)[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (vDatabase != null) {
                SetDatabaseTable(vDatabase.TableOf(DataSetBase.RecordType.DreamTeamTable));
            }
        }
    }
    
    protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria() {
         // This prioritizer class assumes that we are prioritization a child group of another
         // hierarchical record, therefore the RelatedRecordCriteria is the same as the SelectionCriteria.
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter (StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, DreamId);
        criteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, ParentRoleId);
        return criteria;
    }
    
    protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool isParent) {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter (StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, DreamId);
        if (!isParent) {
            criteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, ParentRoleId);
        }
        return criteria;
    }
    
    /// <summary>
    /// Gets or sets the RoleId relationship field.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId {
        get {
            return RoleId;
        }
        set {
            RoleId = ((Guid) (value));
        }
    }
    
    /// <summary>
    /// Provides typecasted access to the ParentRecord property.
    /// </summary>
    public virtual RoleDetail ParentDreamTeamRole {
        get {
            return MasterParentRole;
        }
        set {
            SetParent(value);
        }
    }
    
    /// <summary>
    /// Returns the parent record for hierarchical data structures.
    /// </summary>
    public override RecordBase ParentRecord {
        get {
            return ParentDreamTeamRole;
        }
    }
    
    /// <summary>
    /// Returns the relationship ID of the parent record, or null if no parent record.
    /// </summary>
    public override object ParentId {
        get {
            return ParentRoleId;
        }
    }
    
    /// <summary>
    /// Gets or sets the Type enumerated field value.
    /// 
    /// This is the same as the Type property, except the value is converted to an int object.
    /// </summary>
    [PropertyMapping("Type")]
    public virtual int TypeAsint {
        get {
            return ((int) (Type));
        }
        set {
            Type = ((TeamRoleType) (value));
        }
    }
    
    /// <summary>
    /// Gets the wrapper property for the relationship <c>DreamDreamTeamRoleRelationship</c>.
    /// </summary>
    public virtual DreamGoal Dream {
        get {
            object relationshipKey = DreamId;
            if (DreamInternal != null) {
                if ((relationshipKey != null) 
                      && relationshipKey.Equals(DreamIdInternal)) {
                    return DreamInternal;
                }
                DreamInternal = null;
                DreamIdInternal = relationshipKey;
            }
            PlannerDatabase vDatabase = Database;
            if (vDatabase != null) {
                DreamInternal = (DreamGoal)vDatabase.TableOf(DataSetBase.RecordType.DreamsTable)[relationshipKey];
                DreamIdInternal = relationshipKey;
            }
            return DreamInternal;
        }
        set {
            DreamId = value != null ? value.DreamId : Guid.Empty;
        }
    }
    
    /// <summary>
    /// Gets the wrapper property for the relationship <c>DreamTeamRoleDreamTeamRoleRelationship</c>.
    /// </summary>
    public virtual RoleDetail MasterParentRole {
        get {
            object relationshipKey = ParentRoleId;
            if (MasterParentRoleInternal != null) {
                if ((relationshipKey != null) 
                      && relationshipKey.Equals(MasterParentRoleIdInternal)) {
                    return MasterParentRoleInternal;
                }
                MasterParentRoleInternal = null;
                MasterParentRoleIdInternal = relationshipKey;
            }
            PlannerDatabase vDatabase = Database;
            if (vDatabase != null) {
                MasterParentRoleInternal = (RoleDetail)vDatabase.TableOf(DataSetBase.RecordType.DreamTeamTable)[relationshipKey];
                MasterParentRoleIdInternal = relationshipKey;
            }
            return MasterParentRoleInternal;
        }
        set {
            SetParent(value);
        }
    }
    
    /// <summary>
    /// Gets the wrapper property for the relationship <c>WorkResourceDreamTeamRoleRelationship</c>.
    /// </summary>
    public virtual Resource2 WorkResource {
        get {
            object relationshipKey = WorkResourceId;
            if (WorkResourceInternal != null) {
                if ((relationshipKey != null) 
                      && relationshipKey.Equals(WorkResourceIdInternal)) {
                    return WorkResourceInternal;
                }
                WorkResourceInternal = null;
                WorkResourceIdInternal = relationshipKey;
            }
            PlannerDatabase vDatabase = Database;
            if (vDatabase != null) {
                WorkResourceInternal = (Resource2)vDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable)[relationshipKey];
                WorkResourceIdInternal = relationshipKey;
            }
            return WorkResourceInternal;
        }
    }
    
    /// <summary>
    /// Returns the collection of dream team role child records encapsulated by this object.
    /// </summary>
    public virtual DreamTeamRole.ChildRoleCollection ChildRoles {
        get {
            if (ChildRolesInternal == null) {
                ChildRolesInternal = CreateChildRolesCollection();
            }
            return ChildRolesInternal;
        }
    }
    
    /// <summary>
    /// Creates a child collection in lazy-instantiation mode.
    /// </summary>
    protected virtual DreamTeamRole.ChildRoleCollection CreateChildRolesCollection() {
        return new DreamTeamRole.ChildRoleCollection(this);
    }
    
    /// <summary>
    /// This property retrieves and sets name, level and expansion state.
    /// </summary>
    [PropertyMapping("Title")]
    public virtual DreamTeamRole.ExpansionCombo NameLevelExpansionCombo {
        get {
            return new ExpansionCombo(this);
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
    /// Gets the type of this data object as an integer.
    /// </summary>
    public override int RecordType {
        get {
            return GetRecordTypeCode();
        }
    }
    
    /// <summary>
    /// Gets the type of this object as an integer.
    /// </summary>
    public static new int GetRecordTypeCode() {
        return 32;
    }
    
    /// <summary>
    /// Type-cast override for the ParentCollection property.
    /// </summary>
    public virtual TeamRoleCollection2 Collection {
        get {
            return ((TeamRoleCollection2) (ParentCollection));
        }
        set {
            ParentCollection = value;
        }
    }
    
    /// <summary>
    /// Returns the top-level database object that houses DreamTeamRole objects.
    /// </summary>
    public virtual PlannerDatabase Database {
        get {
            return ((PlannerDatabase) (DatabaseBase));
        }
    }
    
    public override IRecordPrioritizer RecordPrioritizer {
        get {
            RolePrioritizer it = new RolePrioritizer();
            return it;
        }
    }
    
    /// <summary>
    /// Gets the display name of the data object type.
    /// </summary>
    public override string RecordTypeDisplayName {
        get {
            return StringDecoder.DecodeString("\u001E(?;7\u000E?;7\u000856?");
        }
    }
    
    /// <summary>
    /// Gets the display name of the data object instance.
    /// </summary>
    public override string RecordDisplayName {
        get {
            return NameLevelExpansionCombo.Name;
        }
    }
    
    public class RoleBase {
    }
    protected class RolePrioritizer : RecordPrioritizerBase {

        /// <summary>
        /// Determines whether the two records are in the same sub-group.
        /// </summary>
        public override bool AreRelated(RecordBase record1, RecordBase record2) {

            DreamTeamRole record1SubClass = record1 as DreamTeamRole;
            DreamTeamRole record2SubClass = record2 as DreamTeamRole;
            if ((record1SubClass == null) || (record2SubClass == null)) {
                return false;
            }
            if (!record1SubClass.DreamId.Equals (record2SubClass.DreamId)) { return false; }
            if (!record1SubClass.ParentRoleId.Equals (record2SubClass.ParentRoleId)) { return false; }
            return true;
        }

        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase aRecord) {
            return ((DreamTeamRole) (aRecord)).GetPrioritizationRelatedRecordCriteria();
        }

        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase aRecord, bool isParent) {
            return ((DreamTeamRole) (aRecord)).GetPrioritizationSelectCriteria(isParent);
        }
    }
    public partial class ChildRoleCollection : RecordCollectionBase {

        public ChildRoleCollection(DreamTeamRole aParentObject) {
            iDatabase = aParentObject.Database;
            ParentObject = aParentObject;
        }

        /// <summary>
        /// Returns the filter criteria specific for the child table.
        /// </summary>
        public override RecordSelectCriteria GetSelectCriteria() {
            RecordSelectCriteria ParentCriteria = new RecordSelectCriteria(true);
            ParentCriteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, ((RecordBase) (ParentObject)).RecordId);
            return ParentCriteria;
        }

        /// <summary>
        /// Returns a reference to the database table object for the child table.
        /// </summary>
        public override IRecordTable GetTable() {
            return iDatabase.TableOf(DataSetBase.RecordType.DreamTeamTable);
        }

        /// <summary>
        /// Associates a child record with the collection.
        /// </summary>
        protected override void AssociateRecord(GridRecord aRecord) {
            RoleDetail subClass = (RoleDetail) aRecord;
            subClass.ParentRoleId = ParentObject.RoleId;
            InvalidateCache();
        }
    }
}
