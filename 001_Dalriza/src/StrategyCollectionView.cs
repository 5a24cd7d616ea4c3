/// <summary>
/// This is a record collection that supports <c cref="ProjectStrategy">StrategyRecords</c>.
/// </summary>
public class StrategyCollectionView : DataViewRecordList {
    private PlannerDatabase _database;
    private object _defaultProjectId;
    private object _defaultParentStrategyId;

    /// <summary>Initializes an instance of this class.</summary>
    public StrategyCollectionView(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria select) {
        this._database = database;
        database.TableOf(DataSetBase.RecordType.ProjectStrategiesTable).InitializeList(this, select);
        this.Initialize();
    }

    /// <summary>Filters the collection based on project Id.</summary>
    public virtual void FilterOnProjectId(object projectId) {
        this.RemoveSelectCriteria(StringDecoder.DecodeString("\n(50?9.\u0013>"));
        if (ReferenceEquals(projectId, null) == false) {
            Dalriza.Record.RecordSelectCriteria select = new Dalriza.Record.RecordSelectCriteria(StringDecoder.DecodeString("\n(50?9.\u0013>"), true);
            select.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), projectId);
            this.AddSelectCriteria(select);
        }
        this.DefaultProjectId = projectId;
        this.Refresh();
    }

    /// <summary>Filters the collection based on parent Strategy Id.</summary>
    public virtual void FilterOnParentStrategyId(object parentStrategyId) {
        this.RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\t.(;.?=#\u0013>"));
        if (ReferenceEquals(parentStrategyId, null) == false) {
            Dalriza.Record.RecordSelectCriteria select = new Dalriza.Record.RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\t.(;.?=#\u0013>"), true);
            select.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), StringDecoder.DecodeString("g"), parentStrategyId);
            this.AddSelectCriteria(select);
        }
        this.DefaultParentStrategyId = parentStrategyId;
        this.Refresh();
    }

    /// <summary>Returns the name of the name-level expansion column.</summary>
    public override string GetNameLevelExpansionColumn() {
        return StringDecoder.DecodeString("\u000E3.6?");
    }

    /// <summary>Returns the .NET type of the components that are part of the collection.</summary>
    protected override System.Type GetRecordComponentType() {
        return typeof(ProjectStrategy);
    }

    /// <summary>Returns true if this collection supports the filtering of its results by name level. </summary>
    public override bool HasNameLevelExpansionColumn {
        get { return true; }
    }

    /// <summary>Returns true if the collection contains records that support the concept of parents and children. </summary>
    public override bool SupportsParentChildRelationships {
        get { return true; }
    }

    /// <summary>Gets or sets the default project id.</summary>
    public virtual object DefaultProjectId {
        get { return this._defaultProjectId; }
        set { this._defaultProjectId = value; }
    }

    /// <summary>Gets or sets the default parent strategy id.</summary>
    public virtual object DefaultParentStrategyId {
        get { return this._defaultParentStrategyId; }
        set { this._defaultParentStrategyId = value; }
    }

    /// <summary>Gets the database associated with this collection.</summary>
    public virtual PlannerDatabase Database { get { return this._database; } set { this._database = value; } }

    /// <summary>Gets the database as its base type.</summary>
    public override IRecordDatabase DatabaseBase { get { return this._database; } }

    /// <summary>Gets the database table.</summary>
    public override IRecordTable DatabaseTable { get { return this._database.TableOf(DataSetBase.RecordType.ProjectStrategiesTable); } }
}
