using System.Data;

/// <summary>A class that represents a single instance of a Strategy (Portfolio level entry which supports multiple levels and a hierarchy).</summary>
public partial class Strategy {
    private Project3 project;
    private object projectKey;
    private Strategy masterParentStrategy;
    private object masterParentStrategyKey;
    private Strategy.ChildStrategyCollection childStrategies;



    /// <summary>Returns the strategy record with the specified id.</summary>
    public static Strategy GetStrategyById(DataSetBase context, System.Guid id) {
        return (Strategy)context.ProjectStrategyTable[id];
    }

    /// <summary>Returns the strategy records that match the specified criteria.</summary>
    public static Strategy[] GetStrategies(DataSetBase context, Dalriza.Record.RecordSelectCriteria select) {
        return (Strategy[])context.ProjectStrategyTable.Select(select).ToArray(typeof(Strategy));
    }

    /// <summary>Gets information about the specified property.</summary>
    public override System.Reflection.PropertyInfo GetProperty(string propertyName) {
        PlannerDatabase database = this.Database;
        return base.GetProperty(propertyName);
    }

    /// <summary>Gets information about the specified properties.</summary>
    public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames) {
        PlannerDatabase database = this.Database;
        return base.GetProperties(propertyNames);
    }

    /// <summary>Gets the id value for the specified data row.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow) {
        object value = dataRow[StringDecoder.DecodeString("\t.(;.?=#\u0013>")];
        if (value is System.DBNull) return null;
        return value;
    }

    /// <summary>Gets the id value for the specified data row version.</summary>
    public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version) {
        object value = dataRow[StringDecoder.DecodeString("\t.(;.?=#\u0013>"), version];
        if (value is System.DBNull) return null;
        return value;
    }






    /// <summary>Gets or sets the id of this record (i.e. gets or sets StrategyId)</summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId { get { return this.StrategyId; } set { this.StrategyId = (System.Guid)value; } }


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
    [FieldMapping("Description")]
    [PropertyMapping("Description")]
    public virtual string Description {
        get {
            object value = this[6];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[6] = value; }
    }

    /// <summary>Gets or sets the Advantages.</summary>
    [FieldMapping("Advantages")]
    [PropertyMapping("Advantages")]
    public virtual string Advantages {
        get {
            object value = this[7];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[7] = value; }
    }

    /// <summary>Gets or sets the Disadvantages.</summary>
    [PropertyMapping("Disadvantages")]
    [FieldMapping("Disadvantages")]
    public virtual string Disadvantages {
        get {
            object value = this[8];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[8] = value; }
    }

    /// <summary>Gets or sets the Decision.</summary>
    [FieldMapping("Decision")]
    [PropertyMapping("Decision")]
    public virtual string Decision {
        get {
            object value = this[9];
            if (value is System.DBNull) return string.Empty;
            return (string)value;
        }
        set { this[9] = value; }
    }







    /// <summary>Gets a number that represents the type of records represented by this class.</summary>
    public static int IsDetailsEnabled() { return 11; }




    /// <summary>A parent state saver and restorer for this record.</summary>
    public class StrategyParentState : ParentStateBase {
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
    protected partial class StrategyPrioritizer {
        public StrategyPrioritizer() { }
    }

    [System.Reflection.DefaultMemberAttribute("Item")]
    public class ChildStrategyCollection : RecordCollectionBase {
        public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectStrategiesTable); }
        public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return _select; }
        private PlannerDatabase database;
        private Strategy strategyRecord;
        private Dalriza.Record.RecordSelectCriteria _select;

        public ChildStrategyCollection(Strategy record) {
            this.database = record.Database;
            this.strategyRecord = record;
            this._select = new Dalriza.Record.RecordSelectCriteria(true);
            this._select.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), StringDecoder.DecodeString("g"), this.strategyRecord.RecordId);
        }

        public Strategy[] FindChildStrategies(Dalriza.Record.RecordSelectCriteria select) {
            Dalriza.Record.RecordSelectCriteria piggyback = new Dalriza.Record.RecordSelectCriteria(true);
            piggyback.AddCriteria(select);
            piggyback.AddCriteria(this._select);
            return (Strategy[])this.database.ProjectStrategyTable.Select(piggyback).ToArray(typeof(Strategy));
        }

        public void RemoveChildStrategy(Strategy record) {
            this.CheckCache();
            int index = this.IndexOfRecord(record);
            if (index >= 0) this.RemoveAt(index);
        }

        public bool ContainsChildStrategy(Strategy record) {
            return (this.IndexOfRecord(record) >= 0);
        }

        public void AddChildStrategy(Strategy record) {
            this.AssociateRecord(record);
            this.InvalidateCache();
        }
    }
}
