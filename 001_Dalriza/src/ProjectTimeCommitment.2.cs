using System.Data;

/// <summary>A class that represents the time a resource commits to a project.</summary>
public partial class ProjectTimeCommitment : RecordDetailsForm {
    private Project _project;
    private object _projectId;
    private Resource2 _resource;
    private object _resourceCacheId;

    /// <summary>Returns the time commitment record with the specified id.</summary>
    public static ProjectTimeCommitmentRecord GetProjectTimeCommitmentById(DatabaseContext context, System.Guid id) {
        return context.a().a().a((object)id);
    }

    /// <summary>Returns the time commitment records that match the specified criteria.</summary>
    public static ProjectTimeCommitmentRecord[] GetProjectTimeCommitments(DatabaseContext context, Dalriza.Record.RecordSelectCriteria select) {
        return context.a().a().a(select);
    }

    /// <summary>Gets information about the specified property.</summary>
    public override System.Reflection.PropertyInfo GetProperty(string propertyName) {
        AchieveDatabase database = this.Database;
        return ((DatabaseContext)database).a().a().a(propertyName);
    }

    /// <summary>Gets information about the specified properties.</summary>
    public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames) {
        AchieveDatabase database = this.Database;
        return ((DatabaseContext)database).a().a().a(propertyNames);
    }

    /// <summary>Gets the id value for the specified data row.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow) {
        object value = dataRow[StringLookup.a("\n(50?9.\u000E37?\u00195773.7?4.\u0013>")];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Gets the id value for the specified data row version.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        object value = dataRow[StringLookup.a("\n(50?9.\u000E37?\u00195773.7?4.\u0013>"), version];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Initializes the database table to the client table (if available).</summary>
    protected override void InitializeDatabaseTable() {
        DataSet dataSet = this.DataSet;
        if (ReferenceEquals(dataSet, null) == false) {
            AchieveDatabase database = (AchieveDatabase)dataSet.ExtendedProperties[StringLookup.a("\u001E;.;8;)?")];
            if (ReferenceEquals(database, null) == false) {
                base.SetDatabaseTable(((DatabaseContext)database).a().a());
            }
        }
    }

    /// <summary>Gets or sets the id of this record (i.e. gets or sets ProjectTimeCommitmentId)</summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId { get { return this.ProjectTimeCommitmentId; } set { this.ProjectTimeCommitmentId = (System.Guid)value; } }

    /// <summary>Gets whether a week start is set.</summary>
    [TimeChart("HasWeekStart")]
    public virtual bool HasWeekStart {
        get { return !(this[3] is System.DBNull); }
    }

    /// <summary>Gets or sets the TimeCommitment.</summary>
    [TimeChart("TimeCommitment")]
    public virtual DurationValue TimeCommitment {
        get {
            object value = this[4];
            int minutes = 0;
            if (!(value is System.DBNull)) minutes = (int)value;
            return new DurationValue(minutes);
        }
        set { this[4] = value.a(); }
    }

    /// <summary>Gets or sets the units of the TimeCommitment.</summary>
    public virtual Dalriza.Achieve.PTA.TimeDurationUnits TimeCommitmentUnits {
        get {
            object value = this[StringLookup.a("\u000E37?\u00195773.7?4.\u000F43.)")];
            if (value is System.DBNull) return Dalriza.Achieve.PTA.TimeDurationUnits.Hours;
            return (Dalriza.Achieve.PTA.TimeDurationUnits)(byte)value;
        }
        set { this[StringLookup.a("\u000E37?\u00195773.7?4.\u000F43.)")] = (byte)(int)value; }
    }

    /// <summary>Gets or sets the TimeCommitment as text.</summary>
    [RecurringCalendarEvent("TimeCommitmentText")]
    [TimeChart("TimeCommitmentText")]
    public virtual string TimeCommitmentText {
        get { return this.TimeCommitment.a(this.TimeCommitmentUnits); }
        set {
            Dalriza.Achieve.PTA.TimeDurationUnits units;
            DurationValue duration = DurationValue.a(value, out units);
            this.TimeCommitmentUnits = units;
            this.TimeCommitment = duration;
        }
    }

    /// <summary>Gets or sets the IsMVP.</summary>
    [TimeChart("IsMVP")]
    [BusyAppointment("IsMVP")]
    public virtual bool IsMVP {
        get {
            object value = this[5];
            if (value is System.DBNull) return false;
            return (bool)value;
        }
        set { this[5] = value; }
    }

    /// <summary>Gets the parent Project.</summary>
    public virtual Project Project {
        get {
            object projectId = this.ProjectId;
            if (ReferenceEquals(this._project, null) == false) {
                if (projectId != null && projectId.Equals(this._projectId)) return this._project;
                this._project = null;
                this._projectId = projectId;
            }
            AchieveDatabase database = this.Database;
            if (ReferenceEquals(database, null) == false) {
                this._project = ((DatabaseContext)database).a().a().a(projectId);
                this._projectId = projectId;
            }
            return this._project;
        }
    }

    /// <summary>Gets the resource.</summary>
    public virtual Resource2 Resource {
        get {
            object resourceId = this.ResourceId;
            if (ReferenceEquals(this._resource, null) == false) {
                if (resourceId != null && resourceId.Equals(this._resourceCacheId)) return this._resource;
                this._resource = null;
                this._resourceCacheId = resourceId;
            }
            AchieveDatabase database = this.Database;
            if (ReferenceEquals(database, null) == false) {
                this._resource = ((DatabaseContext)database).a().a().a(resourceId);
                this._resourceCacheId = resourceId;
            }
            return this._resource;
        }
    }

    /// <summary>Gets a number that represents the type of this record.</summary>
    public override int RecordType { get { return 15; } }

    /// <summary>Gets a number that represents the type of records represented by this class.</summary>
    public static int IsDetailsEnabled() { return 15; }

    /// <summary>Gets or sets the parent record collection.</summary>
    public virtual ProjectTimeCommitmentCollection Collection {
        get { return (ProjectTimeCommitmentCollection)this.ParentCollection; }
        set { this.ParentCollection = value; }
    }

    /// <summary>Gets the database.</summary>
    public virtual AchieveDatabase Database { get { return (AchieveDatabase)this.DatabaseBase; } }
}
