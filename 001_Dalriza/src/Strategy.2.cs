using System.Data;

/// <summary>A class that represents a single instance of a Strategy (Portfolio level entry which supports multiple levels and a hierarchy).</summary>
public partial class Strategy : RecordDetailsForm {
    private Project _project;
    private object _projectId;
    private StrategyRecord _masterParentStrategy;
    private object _masterParentStrategyId;
    private Strategy.ChildStrategyCollection _childStrategies;

    /// <summary>Returns a state saver and restorer representing current parent state of this record - useful when temporarily re-ording records.</summary>
    public override object SaveParentState() { return new Strategy.StrategyParentState(this.ParentStrategyId, this); }

    /// <summary>Restores record parent to the specified state (restores record to the state defined in specified state saver and restorer).</summary>
    public override void RestoreParentState(object state) {
        Strategy.StrategyParentState s = state as Strategy.StrategyParentState;
        if (ReferenceEquals(s, null)) { base.RestoreParentState(state); return; }
        s.RestoreState(this);
    }

    /// <summary>Returns the strategy record with the specified id.</summary>
    public static StrategyRecord GetStrategyById(DatabaseContext context, System.Guid id) {
        return context.a().a().a((object)id);
    }

    /// <summary>Returns the strategy records that match the specified criteria.</summary>
    public static StrategyRecord[] GetStrategies(DatabaseContext context, Dalriza.Record.RecordSelectCriteria select) {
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
        object value = dataRow[StringLookup.a("\t.(;.?=#\u0013>")];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Gets the id value for the specified data row version.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        object value = dataRow[StringLookup.a("\t.(;.?=#\u0013>"), version];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Sets the state of this record component to specified value (i.e. sets IsExpanded to specified value).</summary>
    public override void SetExpansionState(bool state) { this.IsExpanded = state; }

    /// <summary>Gets the state of this record component (i.e. gets IsExpanded).</summary>
    public override bool GetExpansionState() { return this.IsExpanded; }

    /// <summary>Gets the priority of this record.</summary>
    public override int GetPriority() { return this.Priority; }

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

    /// <summary>Gets the record selection criteria that represents records that MAY be affected by prioritization operation that includes this record</summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria() {
        Dalriza.Record.RecordSelectCriteria citeria = new Dalriza.Record.RecordSelectCriteria(true);
        citeria.e(StringLookup.a("\n(50?9.\u0013>"), StringLookup.a("g"), this.ProjectId);
        citeria.e(StringLookup.a("\n;(?4.\t.(;.?=#\u0013>"), StringLookup.a("g"), this.ParentStrategyId);
        return citeria;
    }

    /// <summary>Gets or sets the id of this record (i.e. gets or sets StrategyId)</summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId { get { return this.StrategyId; } set { this.StrategyId = (System.Guid)value; } }

    /// <summary>Gets the id of the record to which this record is a child (i.e. gets ParentStrategyId).</summary>
    public override object ParentId { get { return this.ParentStrategyId; } }

    /// <summary>Gets or sets the Priority.</summary>
    [BusyAppointment("Priority")]
    [TimeChart("Priority")]
    public virtual int Priority {
        get {
            object value = this[2];
            if (value is System.DBNull) return 100000;
            return System.Math.Min((int)value, 100000);
        }
        set { this[2] = value; }
    }

    /// <summary>Gets or sets the IsExpanded.</summary>
    [TimeChart("IsExpanded")]
    [BusyAppointment("IsExpanded")]
    public virtual bool IsExpanded {
        get {
            object value = this[4];
            if (value is System.DBNull) return true;
            return (bool)value;
        }
        set { this[4] = value; }
    }

    /// <summary>Gets or sets the Title.</summary>
    [BusyAppointment("Title")]
    [TimeChart("Title")]
    public virtual string Title {
        get {
            object value = this[5];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[5] = value; }
    }

    /// <summary>Gets or sets the Description.</summary>
    [TimeChart("Description")]
    [BusyAppointment("Description")]
    public virtual string Description {
        get {
            object value = this[6];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[6] = value; }
    }

    /// <summary>Gets or sets the Advantages.</summary>
    [TimeChart("Advantages")]
    [BusyAppointment("Advantages")]
    public virtual string Advantages {
        get {
            object value = this[7];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[7] = value; }
    }

    /// <summary>Gets or sets the Disadvantages.</summary>
    [BusyAppointment("Disadvantages")]
    [TimeChart("Disadvantages")]
    public virtual string Disadvantages {
        get {
            object value = this[8];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[8] = value; }
    }

    /// <summary>Gets or sets the Decision.</summary>
    [TimeChart("Decision")]
    [BusyAppointment("Decision")]
    public virtual string Decision {
        get {
            object value = this[9];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[9] = value; }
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

    /// <summary>Gets the parent Strategy.</summary>
    public virtual StrategyRecord MasterParentStrategy {
        get {
            object parentStrategyId = this.ParentStrategyId;
            if (ReferenceEquals(this._masterParentStrategy, null) == false) {
                if (parentStrategyId != null && parentStrategyId.Equals(this._masterParentStrategyId)) return this._masterParentStrategy;
                this._masterParentStrategy = null;
                this._masterParentStrategyId = parentStrategyId;
            }
            AchieveDatabase database = this.Database;
            if (ReferenceEquals(database, null) == false) {
                this._masterParentStrategy = ((DatabaseContext)database).a().a().a(parentStrategyId);
                this._masterParentStrategyId = parentStrategyId;
            }
            return this._masterParentStrategy;
        }
    }

    /// <summary>Gets the collection of child Strategies.</summary>
    public virtual Strategy.ChildStrategyCollection ChildStrategies {
        get {
            if (ReferenceEquals(this._childStrategies, null)) this._childStrategies = this.CreateChildStrategiesCollection();
            return this._childStrategies;
        }
    }

    /// <summary>Called to create the child strategies collection (so subclasses can create a custom collection).</summary>
    protected virtual Strategy.ChildStrategyCollection CreateChildStrategiesCollection() {
        return new Strategy.ChildStrategyCollection(this);
    }

    [BusyAppointment("Title")]
    public virtual Strategy.StrategyExpansionCombo NameLevelExpansionCombo {
        get { return new Strategy.StrategyExpansionCombo(this); }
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
    public override int RecordType { get { return 11; } }

    /// <summary>Gets a number that represents the type of records represented by this class.</summary>
    public static int IsDetailsEnabled() { return 11; }

    /// <summary>Gets or sets the parent record collection.</summary>
    public virtual StrategyRecordCollection Collection {
        get { return (StrategyRecordCollection)this.ParentCollection; }
        set { this.ParentCollection = value; }
    }

    /// <summary>Gets the database.</summary>
    public virtual AchieveDatabase Database { get { return (AchieveDatabase)this.DatabaseBase; } }

    /// <summary>Gets the database record prioritizer.</summary>
    public override IRecordPrioritizer RecordPrioritizer {
        get {
            Strategy.StrategyPrioritizer prioritizer = new Strategy.StrategyPrioritizer();
            return prioritizer;
        }
    }

    /// <summary>A parent state saver and restorer for this record.</summary>
    public class StrategyParentState : TimeChartMainForm {
        private System.Guid _projectId;

        public StrategyParentState(object parentStrategyId, Strategy record) : base(parentStrategyId) { this.SaveState(record); }

        public virtual void SaveState(Strategy record) {
            base.a(record.ParentStrategyId);
            this._projectId = record.ProjectId;
        }

        public virtual void RestoreState(Strategy record) {
            record.ParentStrategyId = (System.Guid)base.a();
            record.ProjectId = this._projectId;
        }
    }

    /// <summary>A prioritizer that prioritizes records stored in a database.</summary>
    protected class StrategyPrioritizer : TimeChartAppointment {
        public StrategyPrioritizer() { }
    }

    [System.Reflection.DefaultMemberAttribute("Item")]
    public class ChildStrategyCollection : RecordEditorForm {
        private AchieveDatabase database;
        private Strategy strategyRecord;
        private Dalriza.Record.RecordSelectCriteria _select;

        public ChildStrategyCollection(Strategy record) {
            this.database = record.Database;
            this.strategyRecord = record;
            this._select = new Dalriza.Record.RecordSelectCriteria(true);
            this._select.e(StringLookup.a("\n;(?4.\t.(;.?=#\u0013>"), StringLookup.a("g"), this.strategyRecord.RecordId);
        }

        public StrategyRecord[] FindChildStrategies(Dalriza.Record.RecordSelectCriteria select) {
            Dalriza.Record.RecordSelectCriteria piggyback = new Dalriza.Record.RecordSelectCriteria(true);
            piggyback.j(select);
            piggyback.j(this._select);
            return this.database.a().a().a(piggyback);
        }

        public void RemoveChildStrategy(StrategyRecord record) {
            this.CheckCache();
            int index = this.joe(record);
            if (index >= 0) this.RemoveAt(index);
        }

        public bool ContainsChildStrategy(StrategyRecord record) {
            return (this.joe(record) >= 0);
        }

        public void AddChildStrategy(StrategyRecord record) {
            this.AssociateRecord(record);
            this.InvalidateCache();
        }
    }
}
