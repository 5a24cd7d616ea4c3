using System.Data;

/// <summary>A class that represents a single instance of a TeamRole (Portfolio level entry which supports multiple levels and a hierarchy).</summary>
public partial class TeamRole3 : RecordBase {
    private Project3 _project;
    private object _projectId;
    private ProjectTeamRole _masterParentRole;
    private object _masterParentRoleId;
    private Resource2 _workResource;
    private object _workResourceId;
    private TeamRole3.ChildTeamRoleCollection _childRoles;

    /// <summary>Returns a state saver and restorer representing current parent state of this record - useful when temporarily re-ording records.</summary>
    public override object SaveParentState() { return new TeamRole3.TeamRoleParentState(this.ParentRoleId, this); }

    /// <summary>Restores record parent to the specified state (restores record to the state defined in specified state saver and restorer).</summary>
    public override void RestoreParentState(object state) {
        TeamRole3.TeamRoleParentState s = state as TeamRole3.TeamRoleParentState;
        if (ReferenceEquals(s, null)) { base.RestoreParentState(state); return; }
        s.RestoreState(this);
    }

    /// <summary>Returns the team role record with the specified id.</summary>
    public static ProjectTeamRole GetTeamRoleById(DataSetBase context, System.Guid id) {
        return context.a().a().a((object)id);
    }

    /// <summary>Returns the team role records that match the specified criteria.</summary>
    public static ProjectTeamRole[] GetTeamRoles(DataSetBase context, Dalriza.Record.RecordSelectCriteria select) {
        return context.a().a().a(select);
    }

    /// <summary>Gets information about the specified property.</summary>
    public override System.Reflection.PropertyInfo GetProperty(string propertyName) {
        PlannerDatabase database = this.Database;
        return ((DataSetBase)database).a().a().a(propertyName);
    }

    /// <summary>Gets information about the specified properties.</summary>
    public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames) {
        PlannerDatabase database = this.Database;
        return ((DataSetBase)database).a().a().a(propertyNames);
    }

    /// <summary>Gets the id value for the specified data row.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow) {
        object value = dataRow[StringDecoder.DecodeString("\u000856?\u0013>")];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Gets the id value for the specified data row version.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        object value = dataRow[StringDecoder.DecodeString("\u000856?\u0013>"), version];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Sets the state of this record component to specified value (i.e. sets IsExpanded to specified value).</summary>
    public override void SetExpansionState(bool state) { this.IsExpanded = state; }

    /// <summary>Gets the state of this record component (i.e. gets IsExpanded).</summary>
    public override bool GetExpansionState() { return this.IsExpanded; }

    /// <summary>Gets the priority of this record.</summary>
    public override int GetPriority() { return this.Priority; }

    /// <summary>Gets the priority completion state of this record.</summary>
    public override bool GetPriorityCompleted() { return this.IsFilled; }

    /// <summary>Initializes the database table to the client table (if available).</summary>
    protected override void InitializeDatabaseTable() {
        DataSet dataSet = this.DataSet;
        if (ReferenceEquals(dataSet, null) == false) {
            PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (ReferenceEquals(database, null) == false) {
                base.SetDatabaseTable(((DataSetBase)database).a().a());
            }
        }
    }

    /// <summary>Gets the record selection criteria that represents records that MAY be affected by prioritization operation that includes this record</summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria() {
        Dalriza.Record.RecordSelectCriteria citeria = new Dalriza.Record.RecordSelectCriteria(true);
        citeria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), this.ProjectId);
        citeria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), StringDecoder.DecodeString("g"), this.ParentRoleId);
        return citeria;
    }

    /// <summary>Gets or sets the id of this record (i.e. gets or sets RoleId)</summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId { get { return this.RoleId; } set { this.RoleId = (System.Guid)value; } }

    /// <summary>Gets the id of the record to which this record is a child (i.e. gets ParentRoleId).</summary>
    public override object ParentId { get { return this.ParentRoleId; } }

    /// <summary>Gets or sets the Priority.</summary>
    [PropertyMapping("Priority")]
    [FieldMapping("Priority")]
    public virtual int Priority {
        get {
            object value = this[2];
            if (value is System.DBNull) return 100000;
            return System.Math.Min((int)value, 100000);
        }
        set { this[2] = value; }
    }

    /// <summary>Gets or sets the IsExpanded.</summary>
    [FieldMapping("IsExpanded")]
    [PropertyMapping("IsExpanded")]
    public virtual bool IsExpanded {
        get {
            object value = this[4];
            if (value is System.DBNull) return true;
            return (bool)value;
        }
        set { this[4] = value; }
    }

    /// <summary>Gets or sets the Title.</summary>
    [PropertyMapping("Title")]
    [FieldMapping("Title")]
    public virtual string Title {
        get {
            object value = this[5];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[5] = value; }
    }

    /// <summary>Gets or sets the Description.</summary>
    [PropertyMapping("Description")]
    [FieldMapping("Description")]
    public virtual string Description {
        get {
            object value = this[6];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[6] = value; }
    }

    /// <summary>Gets or sets the Type.</summary>
    [FieldMapping("Type")]
    public virtual Dalriza.Achieve.TeamRoleType Type {
        get {
            object value = this[7];
            if (value is System.DBNull) return Dalriza.Achieve.TeamRoleType.Other;
            return (Dalriza.Achieve.TeamRoleType)(int)value;
        }
        set { this[7] = (int)value; }
    }

    /// <summary>Gets or sets the Type (getter returns enum as an int).</summary>
    [PropertyMapping("Type")]
    public virtual int TypeAsint {
        get { return (int)this.Type; }
        set { this.Type = (Dalriza.Achieve.TeamRoleType)value; }
    }

    /// <summary>Returns text representation of the specified Type value.</summary>
    public static string ConvertRoleTypeToText(Dalriza.Achieve.TeamRoleType value) {
        return ResourceAvailability.a((System.Enum)value);
    }

    /// <summary>Returns the Type value represented by the specified text (i.e. parses text).</summary>
    public static Dalriza.Achieve.TeamRoleType ParseRoleType(string text) {
        return (Dalriza.Achieve.TeamRoleType)ResourceAvailability.a(typeof(Dalriza.Achieve.TeamRoleType), text);
    }

    /// <summary>Gets or sets the 'type text' (Type).</summary>
    [FieldMapping("TypeText")]
    [RecurringCalendarEvent("TypeText")]
    public virtual string TypeText {
        get { return TeamRole3.ConvertRoleTypeToText(this.Type); }
        set { this.Type = TeamRole3.ParseRoleType(value); }
    }

    /// <summary>Gets or sets the IdealCandidate.</summary>
    [PropertyMapping("IdealCandidate")]
    [FieldMapping("IdealCandidate")]
    public virtual string IdealCandidate {
        get {
            object value = this[8];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[8] = value; }
    }

    /// <summary>Gets or sets the Candidates.</summary>
    [PropertyMapping("Candidates")]
    [FieldMapping("Candidates")]
    public virtual string Candidates {
        get {
            object value = this[9];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[9] = value; }
    }

    /// <summary>Gets or sets the IsFilled.</summary>
    [PropertyMapping("IsFilled")]
    [FieldMapping("IsFilled")]
    public virtual bool IsFilled {
        get {
            object value = this[10];
            if (value is System.DBNull) return false;
            return (bool)value;
        }
        set { this[10] = value; }
    }

    /// <summary>Gets or sets the PersonName.</summary>
    [FieldMapping("PersonName")]
    [PropertyMapping("PersonName")]
    public virtual string PersonName {
        get {
            object value = this[11];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[11] = value; }
    }

    /// <summary>Gets the parent Project.</summary>
    public virtual Project3 Project {
        get {
            object projectId = this.ProjectId;
            if (ReferenceEquals(this._project, null) == false) {
                if (projectId != null && projectId.Equals(this._projectId)) return this._project;
                this._project = null;
                this._projectId = projectId;
            }
            PlannerDatabase database = this.Database;
            if (ReferenceEquals(database, null) == false) {
                this._project = ((DataSetBase)database).a().a().a(projectId);
                this._projectId = projectId;
            }
            return this._project;
        }
    }

    /// <summary>Gets the parent TeamRole.</summary>
    public virtual ProjectTeamRole MasterParentRole {
        get {
            object parentRoleId = this.ParentRoleId;
            if (ReferenceEquals(this._masterParentRole, null) == false) {
                if (parentRoleId != null && parentRoleId.Equals(this._masterParentRoleId)) return this._masterParentRole;
                this._masterParentRole = null;
                this._masterParentRoleId = parentRoleId;
            }
            PlannerDatabase database = this.Database;
            if (ReferenceEquals(database, null) == false) {
                this._masterParentRole = ((DataSetBase)database).a().a().a(parentRoleId);
                this._masterParentRoleId = parentRoleId;
            }
            return this._masterParentRole;
        }
    }

    /// <summary>Gets the work resource.</summary>
    public virtual Resource2 WorkResource {
        get {
            object workResourceId = this.WorkResourceId;
            if (ReferenceEquals(this._workResource, null) == false) {
                if (workResourceId != null && workResourceId.Equals(this._workResourceId)) return this._workResource;
                this._workResource = null;
                this._workResourceId = workResourceId;
            }
            PlannerDatabase database = this.Database;
            if (ReferenceEquals(database, null) == false) {
                this._workResource = ((DataSetBase)database).a().a().a(workResourceId);
                this._workResourceId = workResourceId;
            }
            return this._workResource;
        }
    }

    /// <summary>Gets the collection of child TeamRoles.</summary>
    public virtual TeamRole3.ChildTeamRoleCollection ChildRoles {
        get {
            if (ReferenceEquals(this._childRoles, null)) this._childRoles = this.CreateChildRolesCollection();
            return this._childRoles;
        }
    }

    /// <summary>Called to create the child roles collection (so subclasses can create a custom collection).</summary>
    protected virtual TeamRole3.ChildTeamRoleCollection CreateChildRolesCollection() {
        return new TeamRole3.ChildTeamRoleCollection(this);
    }

    [PropertyMapping("Title")]
    public virtual TeamRole3.TeamRoleExpansionCombo NameLevelExpansionCombo {
        get { return new TeamRole3.TeamRoleExpansionCombo(this); }
        set {
            if (ReferenceEquals(value, null) == false) {
                this.Title = value.Name;
                this.IsExpanded = value.IsExpanded;
            }
            else {
                this.Title = string.Empty;
                this.IsExpanded = true;
            }
        }
    }

    /// <summary>Gets a number that represents the type of this record.</summary>
    public override int RecordType { get { return 12; } }

    /// <summary>Gets a number that represents the type of records represented by this class.</summary>
    public static int IsDetailsEnabled() { return 12; }

    /// <summary>Gets or sets the parent record collection.</summary>
    public virtual TeamRoleRecordCollection Collection {
        get { return (TeamRoleRecordCollection)this.ParentCollection; }
        set { this.ParentCollection = value; }
    }

    /// <summary>Gets the database.</summary>
    public virtual PlannerDatabase Database { get { return (PlannerDatabase)this.DatabaseBase; } }

    /// <summary>Gets the database record prioritizer.</summary>
    public override IRecordPrioritizer RecordPrioritizer {
        get {
            TeamRole3.TeamRolePrioritizer prioritizer = new TeamRole3.TeamRolePrioritizer();
            return prioritizer;
        }
    }

    /// <summary>A parent state saver and restorer for this record.</summary>
    public class TeamRoleParentState : ParentStateBase {
        private System.Guid _projectId;

        public TeamRoleParentState(object parentRoleId, TeamRole3 record) : base(parentRoleId) { this.SaveState(record); }

        public virtual void SaveState(TeamRole3 record) {
            base.a(record.ParentRoleId);
            this._projectId = record.ProjectId;
        }

        public virtual void RestoreState(TeamRole3 record) {
            record.ParentRoleId = (System.Guid)base.a();
            record.ProjectId = this._projectId;
        }
    }

    /// <summary>A prioritizer that prioritizes records stored in a database.</summary>
    protected class TeamRolePrioritizer : RecordPrioritizerBase {
        public TeamRolePrioritizer() { }
    }

    [System.Reflection.DefaultMemberAttribute("Item")]
    public class ChildTeamRoleCollection : RecordCollectionBase {
        private PlannerDatabase database;
        private TeamRole3 teamRoleRecord;
        private Dalriza.Record.RecordSelectCriteria _select;

        public ChildTeamRoleCollection(TeamRole3 record) {
            this.database = record.Database;
            this.teamRoleRecord = record;
            this._select = new Dalriza.Record.RecordSelectCriteria(true);
            this._select.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), StringDecoder.DecodeString("g"), this.teamRoleRecord.RecordId);
        }

        public ProjectTeamRole[] FindChildRoles(Dalriza.Record.RecordSelectCriteria select) {
            Dalriza.Record.RecordSelectCriteria piggyback = new Dalriza.Record.RecordSelectCriteria(true);
            piggyback.AddCriteria(select);
            piggyback.AddCriteria(this._select);
            return this.database.a().a().a(piggyback);
        }

        public void RemoveChildRole(ProjectTeamRole record) {
            this.CheckCache();
            int index = this.joh(record);
            if (index >= 0) this.RemoveAt(index);
        }

        public bool ContainsChildRole(ProjectTeamRole record) {
            return (this.joh(record) >= 0);
        }

        public void AddChildRole(ProjectTeamRole record) {
            this.AssociateRecord(record);
            this.InvalidateCache();
        }
    }
}
