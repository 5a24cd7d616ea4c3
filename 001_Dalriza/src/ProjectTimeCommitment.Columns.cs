using System.Data;

/// <summary>A class that represents the time a resource commits to a project.</summary>
public partial class ProjectTimeCommitment {
    private Project3 _project;
    private object _projectId;
    private Resource2 _resource;
    private object _resourceCacheId;

    /// <summary>Returns the time commitment record with the specified id.</summary>
    public static ProjectTimeCommitment GetProjectTimeCommitmentById(DataSetBase context, System.Guid id) {
        return (ProjectTimeCommitment) context.TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable)[(object)id];
    }

    /// <summary>Returns the time commitment records that match the specified criteria.</summary>
    public static ProjectTimeCommitment[] GetProjectTimeCommitments(DataSetBase context, Dalriza.Record.RecordSelectCriteria select) {
        return (ProjectTimeCommitment[]) context.TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable).Select(select).ToArray(typeof(ProjectTimeCommitment));
    }

    /// <summary>Gets information about the specified property.</summary>
    public override System.Reflection.PropertyInfo GetProperty(string propertyName) {
        PlannerDatabase database = this.Database;
        return ((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable).GetPropertyInfo(propertyName);
    }

    /// <summary>Gets information about the specified properties.</summary>
    public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames) {
        PlannerDatabase database = this.Database;
        return ((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable).GetPropertyInfo(propertyNames);
    }

    /// <summary>Gets the id value for the specified data row.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow) {
        object value = dataRow[StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.\u0013>")];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Gets the id value for the specified data row version.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        object value = dataRow[StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.\u0013>"), version];
        if (value is System.DBNull) return null;
        return value;
    }



    /// <summary>Gets whether a week start is set.</summary>
    [FieldMapping("HasWeekStart")]
    public virtual bool HasWeekStart {
        get { return !(this[3] is System.DBNull); }
    }

    /// <summary>Gets or sets the TimeCommitment.</summary>
    [FieldMapping("TimeCommitment")]
    public virtual Duration TimeCommitment {
        get {
            object value = this[4];
            int minutes = 0;
            if (!(value is System.DBNull)) minutes = (int)value;
            return new Duration(minutes);
        }
        set { this[4] = value.RecordTypeId(); }
    }


    /// <summary>Gets or sets the TimeCommitment as text.</summary>
    [RecurringCalendarEvent("TimeCommitmentText")]
    [FieldMapping("TimeCommitmentText")]
    public virtual string TimeCommitmentText {
        get { return this.TimeCommitment.ToText(this.TimeCommitmentUnits); }
        set {
            Dalriza.TimeDurationUnits units;
            Duration duration = Duration.Parse(value, out units);
            this.TimeCommitmentUnits = units;
            this.TimeCommitment = duration;
        }
    }

    /// <summary>Gets or sets the IsMVP.</summary>
    [FieldMapping("IsMVP")]
    [PropertyMapping("IsMVP")]
    public virtual bool IsMVP {
        get {
            object value = this[5];
            if (value is System.DBNull) return false;
            return (bool)value;
        }
        set { this[5] = value; }
    }




    /// <summary>Gets a number that represents the type of records represented by this class.</summary>
    public static int IsDetailsEnabled() { return 15; }


}
