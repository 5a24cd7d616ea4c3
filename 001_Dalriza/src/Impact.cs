using System;
using System.Collections;
using System.Data;
using Dalriza.Record;
using Dalriza;

public partial class Impact: RecordBase {

    /// <summary>
    /// Initializes a new instance of the Impact class.
    /// </summary>
    public Impact (DataSetBase aDatabase) {
        MasterDreamInternal = null;
        ResultAreaInternal = null;
        
        aDatabase.TableOf(DataSetBase.RecordType.DreamImpactsTable).InitializeRecord(this);
        if (!RecordBase.IsSet(ImpactId)) {
            ImpactId = Guid.NewGuid();
        }
    }
    
    /// <summary>
    /// Initializes a new instance of the Impact class, using data from another Impact object.
    /// </summary>
    public Impact(Impact aSourceObject) {
        MasterDreamInternal = null;
        ResultAreaInternal = null;
        
        // Copy properties
        PlannerDatabase aDatabase = aSourceObject.Database;
        if (aDatabase != null) {
            aDatabase.TableOf(DataSetBase.RecordType.DreamImpactsTable).DuplicateRecord(aSourceObject, this);
            if (!RecordBase.IsSet(ImpactId)) {
                ImpactId = Guid.NewGuid();
            }
        }
        else {
            throw new ArgumentException("Source object not associated with database");
        }
    }
    
    /// <summary>
    /// Initializes a new instance of the Impact class, using data from a DataRow object.
    /// </summary>
    public Impact(DataRow aDataRow): base(aDataRow) {
        MasterDreamInternal = null;
        ResultAreaInternal = null;
        
        if (!RecordBase.IsSet(ImpactId)) {
            ImpactId = Guid.NewGuid();
        }
    }
    
    /// <summary>
    /// Creates a field-level copy of this object. References to other record objects are copied as references, not
    /// copies.
    /// </summary>
    public override RecordBase CopyShallow() {
        ImpactSummary copy = new ImpactSummary((ImpactSummary) this);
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
        CopyFieldsTo((ImpactSummary) copy, aCopyRegistryTable);
        return copy;
    }
    
    /// <summary>
    ///  Finds the Impact record with the given ID.
    /// </summary>
    public static ImpactSummary FindImpact(DataSetBase aDatabase, Guid aId) {
        return (ImpactSummary) aDatabase.TableOf(DataSetBase.RecordType.DreamImpactsTable)[aId];
    }
    
    /// <summary>
    ///  Finds the Impact records that satisfy the specified search criteria.
    /// </summary>
    public static ArrayList SelectImpacts(DataSetBase aDatabase, RecordSelectCriteria aCriteria) {
        return aDatabase.TableOf(DataSetBase.RecordType.DreamImpactsTable).Select(aCriteria);
    }
    
    /// <summary>
    ///  Finds the relationship value in the given DataRow object
    /// </summary>
    public static object GetNullableColumn(DataRow aRow) {
        object value = aRow[StringDecoder.DecodeString("\u00137*;9.\u0013>")];
        if (value is DBNull) {
            return null;
        }
        return (value);
    }
    
    /// <summary>
    ///  Finds the relationship value in the given DataRow object and DataRowVersion
    /// </summary>
    public static object GetNullableVersionedColumn(DataRow aRow, DataRowVersion aRowVersion) {
        object value = aRow[StringDecoder.DecodeString("\u00137*;9.\u0013>"), aRowVersion];
        if (value is DBNull) {
            return null;
        }
        return (value);
    }
    
    private void CopyFieldsTo(ImpactSummary aTargetObject, Hashtable aCopyRegistryTable) {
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
                SetDatabaseTable(vDatabase.TableOf(DataSetBase.RecordType.DreamImpactsTable));
            }
        }
    }
    
    /// <summary>
    /// Gets or sets the ImpactId relationship field.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId {
        get {
            return ImpactId;
        }
        set {
            ImpactId = ((Guid) (value));
        }
    }
    
    /// <summary>
    /// Gets the wrapper property for the relationship <c>MasterDreamImpactRelationship</c>.
    /// </summary>
    public virtual DreamGoal MasterDream {
        get {
            object relationshipKey = DreamId;
            if (MasterDreamInternal != null) {
                if ((relationshipKey != null) 
                      && relationshipKey.Equals(MasterDreamIdInternal)) {
                    return MasterDreamInternal;
                }
                MasterDreamInternal = null;
                MasterDreamIdInternal = relationshipKey;
            }
            PlannerDatabase vDatabase = Database;
            if (vDatabase != null) {
                MasterDreamInternal = (DreamGoal) vDatabase.TableOf(DataSetBase.RecordType.DreamsTable)[relationshipKey];
                MasterDreamIdInternal = relationshipKey;
            }
            return MasterDreamInternal;
        }
    }
    
    /// <summary>
    /// Gets the wrapper property for the relationship <c>ResultAreaImpactRelationship</c>.
    /// </summary>
    public virtual ResultArea ResultArea {
        get {
            object relationshipKey = ResultAreaId;
            if (ResultAreaInternal != null) {
                if ((relationshipKey != null) 
                      && relationshipKey.Equals(ResultAreaIdInternal)) {
                    return ResultAreaInternal;
                }
                ResultAreaInternal = null;
                ResultAreaIdInternal = relationshipKey;
            }
            PlannerDatabase vDatabase = Database;
            if (vDatabase != null) {
                ResultAreaInternal = (ResultArea) vDatabase.TableOf(DataSetBase.RecordType.ResultAreasTable)[relationshipKey];
                ResultAreaIdInternal = relationshipKey;
            }
            return ResultAreaInternal;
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
        return 31;
    }
    
    /// <summary>
    /// Type-cast override for the ParentCollection property.
    /// </summary>
    public virtual ImpactCollection Collection {
        get {
            return ((ImpactCollection) (ParentCollection));
        }
        set {
            ParentCollection = value;
        }
    }
    
    /// <summary>
    /// Returns the top-level database object that houses Impact objects.
    /// </summary>
    public virtual PlannerDatabase Database {
        get {
            return ((PlannerDatabase) (DatabaseBase));
        }
    }
    
    /// <summary>
    /// Gets the display name of the data object type.
    /// </summary>
    public override string RecordTypeDisplayName {
        get {
            return "Dream Impact";
        }
    }
    
    /// <summary>
    /// Gets the display name of the data object instance.
    /// </summary>
    public override string RecordDisplayName {
        get {
            return string.Empty;
        }
    }
    
    public class ImpactBase {
    }
}
