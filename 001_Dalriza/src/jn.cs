using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class ProjectContact : fB
{
    public class ProjectContactMarker
    {
        public ProjectContactMarker()
        {
        }
    }

    public partial class ProjectContactParentState : ft
    {
        public ProjectContactParentState(object parentId, ProjectContact record) : base(parentId)
        {
            this.SaveState(record);
        }
        public virtual void SaveState(ProjectContact record)
        {
            base.a(record.ParentProjectContactId); 
            this.a = record.ProjectId;

        }
        public virtual void RestoreState(ProjectContact record)
        {
            record.ParentProjectContactId = (System.Guid)(base.a());
            record.ProjectId = this.a;

        }
    }

    [DefaultMemberAttribute("Item")]
    public partial class ChildProjectContactCollection : fA
    {
        public ChildProjectContactCollection(ProjectContact hierarchicalRecord)
        {
            gxt = hierarchicalRecord.Database;
            gxu = hierarchicalRecord;
            gxv = new Dalriza.Record.RecordSelectCriteria(true);
            gxv.e(StringLookup.a("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), StringLookup.a("g"), gxu.RecordId);
        }

        public jn[] SelectMatching(Dalriza.Record.RecordSelectCriteria recordSelectCriteria)
        {
            Dalriza.Record.RecordSelectCriteria localRecordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            localRecordSelectCriteria.j(recordSelectCriteria);
            localRecordSelectCriteria.j(gxv);
            return gxt.a().a().a(localRecordSelectCriteria);
        }

        public void RemoveChild(jn assocRecord)
        {
            CheckCache();
            int assocIndex = jno(assocRecord);
            if (assocIndex >= 0)
            {
                RemoveAt(assocIndex);
            }
        }

        public bool ContainsChild(jn assocRecord)
        {
            return jno(assocRecord) >= 0;
        }

        public void AddChild(jn assocRecord)
        {
            base.AssociateRecord(assocRecord);
            InvalidateCache();
        }
    }

    public override object SaveParentState()
    {
        return new ProjectContactParentState(this.ParentProjectContactId, this);
    }

    public override void RestoreParentState(object associatedParentState)
    {
        ProjectContactParentState state = associatedParentState as ProjectContactParentState;
        if (state != null)
        {
            state.RestoreState(this);
            return;
        }
        base.RestoreParentState(associatedParentState);
    }

    public static jn FindRecord(DatabaseContext database, System.Guid AssociationId)
    {
        return database.a().a().a(AssociationId);
    }

    public static jn[] FindRecord(DatabaseContext database, RecordSelectCriteria recordSelectCriteria)
    {
        return database.a().a().a(recordSelectCriteria);
    }

    public override System.Reflection.PropertyInfo GetProperty(string serializationName)
    {
        return ((DatabaseContext)(Database)).a().a().a(serializationName);
    }

    public override System.Reflection.PropertyInfo[] GetProperties(params string[] serializationNames)
    {
        return ((DatabaseContext)(Database)).a().a().a(serializationNames);
    }

    public static object GetColumnValue(System.Data.DataRow row)
    {
        object value = row[StringLookup.a("\u001B))593;.354\u0013>")];
        if (value is System.DBNull)
        {
            return null;
        }
        else
        {
            return value;
        }
    }

    public static object GetColumnValue(System.Data.DataRow row, System.Data.DataRowVersion version)
    {
        object value = row[StringLookup.a("\u001B))593;.354\u0013>"), version];
        if (value is System.DBNull)
        {
            return null;
        }
        else
        {
            return value;
        }
    }

    public override void SetExpansionState(bool setExpanded)
    {
        this.IsExpanded = setExpanded;
    }

    public override bool GetExpansionState()
    {
        return this.IsExpanded;
    }

    protected override void InitializeDatabaseTable()
    {
        System.Data.DataSet dataSet = this.DataSet;
        if (dataSet != null)
        {
            AchieveDatabase database = (AchieveDatabase)(dataSet.ExtendedProperties[StringLookup.a("\u001E;.;8;)?")]);
            if (database != null)
            {
                SetDatabaseTable(((DatabaseContext)database).a().a());
            }
        }
    }

    [eZ("RecordId")]
    public override object RecordId
    {
        get
        {
            return AssociationId;
        }
        set
        {
            AssociationId = (System.Guid)value;
        }
    }

    public override object ParentId
    {
        get
        {
            return ParentProjectContactId;
        }
    }

    [fi("IsExpanded")]
    [fw("IsExpanded")]
    public virtual bool IsExpanded
    {
        get
        {
            object value = this[4];
            if (this[4] is System.DBNull)
            {
                return true;
            }
            else
            {
                return (bool)(value);
            }
        }

        set
        {
            this[4] = value;
        }
    }

    [fw("Name")]
    [fi("Name")]
    public virtual string Name
    {
        get
        {
            object value = this[5];
            if (this[5] is System.DBNull)
            {
                return System.String.Empty;
            }
            else
            {
                return (string)(value);
            }
        }

        set
        {
            this[5] = value;
        }
    }

    [fi("Association")]
    [fw("Association")]
    public virtual string Association
    {
        get
        {
            object value = this[6];
            if (this[6] is System.DBNull)
            {
                return System.String.Empty;
            }
            else
            {
                return (string)(value);
            }
        }

        set
        {
            this[6] = value;
        }
    }

    public virtual Project Project
    {
        get
        {
            object key = ProjectId;
            if (gxg != null)
            {
                if(key != null &&  key.Equals(gxh))
                {
                    return gxg;
                }
                gxg = null;
                gxh = key;
            }
            AchieveDatabase Database = this.Database;
            if (Database != null)
            {
                gxg = ((DatabaseContext)Database).a().a().a(key);
                gxh = key;
            }
            return gxg;
        }
    }

    public virtual Person2 Contact
    {
        get
        {
            object key = ContactId;
            if (gxi != null)
            {
                if(key != null &&  key.Equals(gxj))
                {
                    return gxi;
                }
                gxi = null;
                gxj = key;
            }
            AchieveDatabase Database = this.Database;
            if (Database != null)
            {
                gxi = ((DatabaseContext)Database).a().a().a(key);
                gxj = key;
            }
            return gxi;
        }
    }

    public virtual jn MasterParentProjectContact
    {
        get
        {
            object key = ParentProjectContactId;
            if (gxk != null)
            {
                if(key != null &&  key.Equals(gxl))
                {
                    return gxk;
                }
                gxk = null;
                gxl = key;
            }
            AchieveDatabase Database = this.Database;
            if (Database != null)
            {
                gxk = ((DatabaseContext)Database).a().a().a(key);
                gxl = key;
            }
            return gxk;
        }
    }

    public virtual ChildProjectContactCollection ChildProjectContacts 
    {
        get 
        {
            if ( gxm == null )
            {
                gxm = CreateChildProjectContactsCollection();
            }
            return gxm;
        }

    }

    protected virtual ChildProjectContactCollection CreateChildProjectContactsCollection()
    {  
        return new ChildProjectContactCollection(this);
    }

    [fw("Name")]
    public virtual c NameLevelExpansionCombo
    {
        get
        {
            return new c(this);
        }
        set
        {
            if (value != null)
            {
                Name = value.Name;
                IsExpanded = value.IsExpanded;
            }
            else
            {
                Name = string.Empty;
                IsExpanded = true;
            }
        }
    }

    public override int RecordType
    {
        get
        {
            return 13;
        }
    }

    public virtual jo Collection 
    {
        get 
        {
            return (jo)(ParentCollection);
        }
        set 
        {
            this.ParentCollection = value;
        }
    }

    public virtual AchieveDatabase Database 
    {
        get 
        {
            return (AchieveDatabase)(this.DatabaseBase);
        }
    }
}

public partial class ProjectContactList : fD 
{

    public ProjectContactList(AchieveDatabase database, RecordSelectCriteria recordSelectCriteria)
        : base()
    {
        ((DatabaseContext)database).a().a().a(this, recordSelectCriteria);
        this.Initialize();
    }

    public virtual void FilterOnProjectId(object projectId)
    {
        this.RemoveSelectCriteria(@"ProjectId");
        if (projectId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(@"ProjectId",true);
            recordSelectCriteria.e(StringLookup.a("\n(50?9.\u0013>"), StringLookup.a("g"),projectId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultProjectId = projectId;
        this.Refresh();
    }

    public virtual void FilterOnContactId(object contactId)
    {
        this.RemoveSelectCriteria(@"ContactId");
        if (contactId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(@"ContactId",true);
            recordSelectCriteria.e(StringLookup.a("\u001954.;9.\u0013>"), StringLookup.a("g"),contactId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultContactId = contactId;
        this.Refresh();
    }

    public virtual void FilterOnParentProjectContactId(object parentProjectContactId)
    {
        this.RemoveSelectCriteria(StringLookup.a("\u0005\u0005\u0017;).?(\u0005\n;(?4.\n(50?9.\u001954.;9.\u0013>"));
        if (parentProjectContactId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(StringLookup.a("\u0005\u0005\u0017;).?(\u0005\n;(?4.\n(50?9.\u001954.;9.\u0013>"),true);
            recordSelectCriteria.e(StringLookup.a("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), StringLookup.a("g"),parentProjectContactId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultParentProjectContactId = parentProjectContactId;
        this.Refresh();
    }

    public override string GetNameLevelExpansionColumn()
    {
        return StringLookup.a("\u0014;7?");
    }

    protected override System.Type GetRecordComponentType()
    {
        return typeof(jn);
    }

    public override bool HasNameLevelExpansionColumn
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsParentChildRelationships
    {
        get
        {
            return true;
        }
    }

    public virtual object DefaultProjectId
    {
        get
        {
            return gxx;
        }
        set
        {
            gxx = value;
        }
    }

    public virtual object DefaultContactId
    {
        get
        {
            return this.b;
        }
        set
        {
            this.b = value;
        }
    }

    public virtual object DefaultParentProjectContactId
    {
        get
        {
            return this.c;
        }
        set
        {
            this.c = value;
        }
    }

    public virtual AchieveDatabase Database
    {
        get
        {
            return gxw;
        }
        set
        {
            gxw = value;
        }
    }

    public override eH DatabaseBase
    {
        get
        {
            return gxw;
        }
    }

    public override RecordTable DatabaseTable
    {
        get
        {
            return ((DatabaseContext)(gxw)).a().a();
        }
    }
}
