using System.Data;

/// <summary>A class that represents the association of a resource with a project.</summary>
public partial class ResourceAssociation : RecordBase {
    private Project3 _masterProject;
    private object _masterProjectId;

    /// <summary>Returns the resource assignment with the specified id.</summary>
    public static ResourceAssignment GetResourceAssociationById(DataSetBase context, System.Guid id) {
        return (ResourceAssignment) context.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable)[(object)id];
    }

    /// <summary>Returns the resource assignments that match the specified criteria.</summary>
    public static ResourceAssignment[] GetResourceAssociations(DataSetBase context, Dalriza.Record.RecordSelectCriteria select) {
        return (ResourceAssignment[]) context.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).Select(select).ToArray(typeof(ResourceAssignment));
    }

    /// <summary>Gets information about the specified property.</summary>
    public override System.Reflection.PropertyInfo GetProperty(string propertyName) {
        PlannerDatabase database = this.Database;
        return ((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).GetPropertyInfo(propertyName);
    }

    /// <summary>Gets information about the specified properties.</summary>
    public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames) {
        PlannerDatabase database = this.Database;
        return ((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).GetPropertyInfo(propertyNames);
    }

    /// <summary>Gets the id value for the specified data row.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow) {
        object value = dataRow[StringDecoder.DecodeString("\u001B))593;.354\u0013>")];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Gets the id value for the specified data row version.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        object value = dataRow[StringDecoder.DecodeString("\u001B))593;.354\u0013>"), version];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>True for a null or empty text.</summary>
    public static bool IsNull(string text) {
        return text == null || text.Length == 0;
    }

    /// <summary>The text, or an empty text for null.</summary>
    public static string GetNonNull(string text) {
        return text == null ? string.Empty : text;
    }

    /// <summary>Initializes the database table to the client table (if available).</summary>
    protected override void InitializeDatabaseTable() {
        DataSet dataSet = this.DataSet;
        if (ReferenceEquals(dataSet, null) == false) {
            PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (ReferenceEquals(database, null) == false) {
                base.SetDatabaseTable(((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable));
            }
        }
    }

    /// <summary>Gets or sets the id of this record (i.e. gets or sets AssociationId)</summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId { get { return this.AssociationId; } set { this.AssociationId = (System.Guid)value; } }

    /// <summary>Gets or sets the ResourceId.</summary>
    [FieldMapping("ResourceId")]
    [PropertyMapping("ResourceId")]
    public virtual System.Guid ResourceId {
        get {
            object value = this[2];
            if (value is System.DBNull) return System.Guid.Empty;
            return (System.Guid)value;
        }
        set {
            if (System.Guid.Empty.Equals(value)) this[2] = System.DBNull.Value;
            else this[2] = value;
        }
    }

    /// <summary>Gets or sets the Assignment.</summary>
    [PropertyMapping("Assignment")]
    [FieldMapping("Assignment")]
    public virtual int Assignment {
        get {
            object value = this[3];
            if (value is System.DBNull) return 0;
            return (int)value;
        }
        set { this[3] = value; }
    }

    /// <summary>Gets or sets the Constrained.</summary>
    [FieldMapping("Constrained")]
    [PropertyMapping("Constrained")]
    public virtual bool Constrained {
        get {
            object value = this[4];
            if (value is System.DBNull) return false;
            return (bool)value;
        }
        set { this[4] = value; }
    }

    /// <summary>Gets whether a start date is set.</summary>
    [FieldMapping("HasStartDate")]
    public virtual bool HasStartDate {
        get { return !(this[5] is System.DBNull); }
    }

    /// <summary>Gets whether an end date is set.</summary>
    [FieldMapping("HasEndDate")]
    public virtual bool HasEndDate {
        get { return !(this[6] is System.DBNull); }
    }

    /// <summary>Gets or sets the AutoGenerated.</summary>
    [PropertyMapping("AutoGenerated")]
    [FieldMapping("AutoGenerated")]
    public virtual bool AutoGenerated {
        get {
            object value = this[7];
            if (value is System.DBNull) return false;
            return (bool)value;
        }
        set { this[7] = value; }
    }

    /// <summary>Gets the parent Project.</summary>
    public virtual Project3 MasterProject {
        get {
            object projectId = this.ProjectId;
            if (ReferenceEquals(this._masterProject, null) == false) {
                if (projectId != null && projectId.Equals(this._masterProjectId)) return this._masterProject;
                this._masterProject = null;
                this._masterProjectId = projectId;
            }
            PlannerDatabase database = this.Database;
            if (ReferenceEquals(database, null) == false) {
                this._masterProject = (Project3) ((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectsTable)[projectId];
                this._masterProjectId = projectId;
            }
            return this._masterProject;
        }
    }

    /// <summary>Gets a number that represents the type of this record.</summary>
    public override int RecordType { get { return 7; } }

    /// <summary>Gets a number that represents the type of records represented by this class.</summary>
    public static int IsDetailsEnabled() { return 7; }

    /// <summary>Gets or sets the parent record collection.</summary>
    public virtual ResourceAssignmentList Collection {
        get { return (ResourceAssignmentList)this.ParentCollection; }
        set { this.ParentCollection = value; }
    }

    /// <summary>Gets the database.</summary>
    public virtual PlannerDatabase Database { get { return (PlannerDatabase)this.DatabaseBase; } }
}
