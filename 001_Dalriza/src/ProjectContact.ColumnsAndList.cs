/*
 * Wraps one row of the project contacts table as a ProjectContact that links a project to a
 * contact and can nest under a parent ProjectContact, plus a ProjectContactList view over that
 * table. Cells are read by index with DBNull defaults, and the project, contact and parent are
 * each resolved through a small key-checked cache. Children are reached through
 * ChildProjectContactCollection, whose owner filter is built from the owner's RecordId when the
 * collection is constructed. ProjectContactList narrows rows with named select criteria and stores
 * each filter value as a default before Refresh.
 */
using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class ProjectContact
{
    public class ProjectContactMarker
    {
        public ProjectContactMarker()
        {
        }
    }


    [DefaultMemberAttribute("Item")]
    public partial class ChildProjectContactCollection : RecordCollectionBase
    {
        /// <summary>
        /// Takes database and owner from the owning record and builds ownerCriteria from the
        /// owner's RecordId at this moment, comparing it with a decoded parent column.
        /// </summary>
        public ChildProjectContactCollection(ProjectContact hierarchicalRecord)
        {
            database = hierarchicalRecord.Database;
            owner = hierarchicalRecord;
            ownerCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            ownerCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
        }

        /// <summary>
        /// Joins the caller's criteria and ownerCriteria into a new criteria object, selects from
        /// the contacts table and converts the matches to a ProjectContact array.
        /// </summary>
        public ProjectContact[] SelectMatching(Dalriza.Record.RecordSelectCriteria recordSelectCriteria)
        {
            Dalriza.Record.RecordSelectCriteria localRecordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
            localRecordSelectCriteria.AddCriteria(recordSelectCriteria);
            localRecordSelectCriteria.AddCriteria(ownerCriteria);
            return (ProjectContact[])database.TableOf(DataSetBase.RecordType.ProjectContactsTable).Select(localRecordSelectCriteria).ToArray(typeof(ProjectContact));
        }

        /// <summary>
        /// CheckCache runs before the index search; a record that is not in the collection is
        /// ignored.
        /// </summary>
        public void RemoveChild(ProjectContact assocRecord)
        {
            CheckCache();
            int assocIndex = IndexOfRecord(assocRecord);
            if (assocIndex >= 0)
            {
                RemoveAt(assocIndex);
            }
        }

        /// <summary>
        /// Membership test by IndexOfRecord only, without a CheckCache call.
        /// </summary>
        public bool ContainsChild(ProjectContact assocRecord)
        {
            return IndexOfRecord(assocRecord) >= 0;
        }

        /// <summary>
        /// Association through the base comes first, then InvalidateCache.
        /// </summary>
        public void AddChild(ProjectContact assocRecord)
        {
            base.AssociateRecord(assocRecord);
            InvalidateCache();
        }
    }



    /// <summary>
    /// Looks the link up by its AssociationId key; the cast expects a ProjectContact or null.
    /// </summary>
    public static ProjectContact FindRecord(DataSetBase database, System.Guid AssociationId)
    {
        return (ProjectContact)database.TableOf(DataSetBase.RecordType.ProjectContactsTable)[AssociationId];
    }

    /// <summary>
    /// Select on the contacts table with the given criteria, converted to a ProjectContact array.
    /// </summary>
    public static ProjectContact[] FindRecord(DataSetBase database, RecordSelectCriteria recordSelectCriteria)
    {
        return (ProjectContact[])database.TableOf(DataSetBase.RecordType.ProjectContactsTable).Select(recordSelectCriteria).ToArray(typeof(ProjectContact));
    }

    /// <summary>
    /// Reached through the instance's Database, so the record must be bound; a null Database
    /// throws.
    /// </summary>
    public override System.Reflection.PropertyInfo GetProperty(string serializationName)
    {
        return Database.TableOf(DataSetBase.RecordType.ProjectContactsTable).GetPropertyInfo(serializationName);
    }

    public override System.Reflection.PropertyInfo[] GetProperties(params string[] serializationNames)
    {
        return Database.TableOf(DataSetBase.RecordType.ProjectContactsTable).GetPropertyInfo(serializationNames);
    }

    /// <summary>
    /// Reads the key column directly from a DataRow; DBNull becomes null.
    /// </summary>
    public static object GetColumnValue(System.Data.DataRow row)
    {
        object value = row[StringDecoder.DecodeString("\u001B))593;.354\u0013>")];
        if (value is System.DBNull)
        {
            return null;
        }
        else
        {
            return value;
        }
    }

    /// <summary>
    /// Same read for a chosen DataRowVersion, for example Original before changes are accepted.
    /// </summary>
    public static object GetColumnValue(System.Data.DataRow row, System.Data.DataRowVersion version)
    {
        object value = row[StringDecoder.DecodeString("\u001B))593;.354\u0013>"), version];
        if (value is System.DBNull)
        {
            return null;
        }
        else
        {
            return value;
        }
    }



    /// <summary>
    /// Binds to the contacts table only when a DataSet exists and carries a PlannerDatabase under
    /// the decoded extended-property key.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        System.Data.DataSet dataSet = this.DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)(dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")]);
            if (database != null)
            {
                SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectContactsTable));
            }
        }
    }

    /// <summary>
    /// Generic key view of AssociationId; the setter unboxes, so only a boxed Guid is accepted.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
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

    /// <summary>
    /// Tree parent link taken from ParentProjectContactId.
    /// </summary>
    public override object ParentId
    {
        get
        {
            return ParentProjectContactId;
        }
    }

    /// <summary>
    /// Cell 4; DBNull reads as true, so a link without a stored state shows as expanded.
    /// </summary>
    [PropertyMapping("IsExpanded")]
    [FieldMapping("IsExpanded")]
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

    /// <summary>
    /// Cell 5; DBNull reads as an empty string.
    /// </summary>
    [FieldMapping("Name")]
    [PropertyMapping("Name")]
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

    /// <summary>
    /// Cell 6, the association text; DBNull reads as an empty string. Cells 0 to 3 are not read by
    /// index in these properties.
    /// </summary>
    [PropertyMapping("Association")]
    [FieldMapping("Association")]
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

    /// <summary>
    /// Cached lookup of ProjectId in the projects table: the cache is reused while the key matches,
    /// dropped and refilled after ProjectId changes, and looked up again on each read while nothing
    /// is found.
    /// </summary>
    public virtual Project3 Project
    {
        get
        {
            object key = ProjectId;
            if (project != null)
            {
                if(key != null &&  key.Equals(projectKey))
                {
                    return project;
                }
                project = null;
                projectKey = key;
            }
            PlannerDatabase Database = this.Database;
            if (Database != null)
            {
                project = (Project3)Database.TableOf(DataSetBase.RecordType.ProjectsTable)[key];
                projectKey = key;
            }
            return project;
        }
    }

    /// <summary>
    /// Same cache pattern for ContactId, resolved in the contacts table as a Person2; a change of
    /// ContactId drops the cached contact before the new lookup.
    /// </summary>
    public virtual Person2 Contact
    {
        get
        {
            object key = ContactId;
            if (contact != null)
            {
                if(key != null &&  key.Equals(contactKey))
                {
                    return contact;
                }
                contact = null;
                contactKey = key;
            }
            PlannerDatabase Database = this.Database;
            if (Database != null)
            {
                contact = (Person2)Database.TableOf(DataSetBase.RecordType.ContactsTable)[key];
                contactKey = key;
            }
            return contact;
        }
    }

    /// <summary>
    /// Same cache pattern for the parent link, resolved in this class's own table by
    /// ParentProjectContactId; with no Database the getter returns the cached value, or null after
    /// a key change.
    /// </summary>
    public virtual ProjectContact MasterParentProjectContact
    {
        get
        {
            object key = ParentProjectContactId;
            if (masterParentProjectContact != null)
            {
                if(key != null &&  key.Equals(masterParentProjectContactKey))
                {
                    return masterParentProjectContact;
                }
                masterParentProjectContact = null;
                masterParentProjectContactKey = key;
            }
            PlannerDatabase Database = this.Database;
            if (Database != null)
            {
                masterParentProjectContact = (ProjectContact)Database.TableOf(DataSetBase.RecordType.ProjectContactsTable)[key];
                masterParentProjectContactKey = key;
            }
            return masterParentProjectContact;
        }
    }



    /// <summary>
    /// Packs Name and IsExpanded into one NameLevelExpansion, new on every get; setting null writes
    /// an empty name and expanded, which are the DBNull defaults.
    /// </summary>
    [FieldMapping("Name")]
    public virtual NameLevelExpansion NameLevelExpansionCombo
    {
        get
        {
            return new NameLevelExpansion(this);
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

    /// <summary>
    /// Type code 13 for project contacts.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 13;
        }
    }

    /// <summary>
    /// Typed view of ParentCollection; the getter cast throws when the owning collection is not a
    /// ProjectContactList.
    /// </summary>
    public virtual ProjectContactList Collection 
    {
        get 
        {
            return (ProjectContactList)(ParentCollection);
        }
        set 
        {
            this.ParentCollection = value;
        }
    }

    /// <summary>
    /// Cast of DatabaseBase that the instance lookups in this class use.
    /// </summary>
    public virtual PlannerDatabase Database 
    {
        get 
        {
            return (PlannerDatabase)(this.DatabaseBase);
        }
    }
}

public partial class ProjectContactList : DataViewRecordList 
{

    /// <summary>
    /// Sets the database field before InitializeList and Initialize because DatabaseTable reads and
    /// dereferences it.
    /// </summary>
    public ProjectContactList(PlannerDatabase database, RecordSelectCriteria recordSelectCriteria)
        : base()
    {
        this.database = database;
        database.TableOf(DataSetBase.RecordType.ProjectContactsTable).InitializeList(this, recordSelectCriteria);
        this.Initialize();
    }

    /// <summary>
    /// Replace-then-refresh: the criteria named ProjectId is dropped, a new one is added only for a
    /// non-null id, DefaultProjectId is stored and then Refresh runs. Passing null clears the
    /// project filter.
    /// </summary>
    public virtual void FilterOnProjectId(object projectId)
    {
        this.RemoveSelectCriteria(@"ProjectId");
        if (projectId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(@"ProjectId",true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"),projectId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultProjectId = projectId;
        this.Refresh();
    }

    /// <summary>
    /// Same pattern for the contact, under the criteria name ContactId.
    /// </summary>
    public virtual void FilterOnContactId(object contactId)
    {
        this.RemoveSelectCriteria(@"ContactId");
        if (contactId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(@"ContactId",true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u001954.;9.\u0013>"), StringDecoder.DecodeString("g"),contactId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultContactId = contactId;
        this.Refresh();
    }

    /// <summary>
    /// Same pattern for the parent link; the criteria name is an encoded literal, and using the
    /// identical literal on remove and add lets a repeat call replace the earlier filter.
    /// </summary>
    public virtual void FilterOnParentProjectContactId(object parentProjectContactId)
    {
        this.RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\n(50?9.\u001954.;9.\u0013>"));
        if (parentProjectContactId != null)
        {
            Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\n(50?9.\u001954.;9.\u0013>"),true);
            recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), StringDecoder.DecodeString("g"),parentProjectContactId);
            this.AddSelectCriteria(recordSelectCriteria);
        }
        DefaultParentProjectContactId = parentProjectContactId;
        this.Refresh();
    }

    /// <summary>
    /// Name-level expansion column, from the same encoded literal that ProjectList returns.
    /// </summary>
    public override string GetNameLevelExpansionColumn()
    {
        return StringDecoder.DecodeString("\u0014;7?");
    }

    /// <summary>
    /// Records in this list are created as ProjectContact.
    /// </summary>
    protected override System.Type GetRecordComponentType()
    {
        return typeof(ProjectContact);
    }

    /// <summary>
    /// Both capabilities are fixed at true.
    /// </summary>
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

    /// <summary>
    /// Holds the last FilterOn argument only; setting it directly changes no criteria.
    /// </summary>
    public virtual object DefaultProjectId
    {
        get
        {
            return defaultProjectId;
        }
        set
        {
            defaultProjectId = value;
        }
    }

    public virtual object DefaultContactId
    {
        get
        {
            return this.defaultContactId;
        }
        set
        {
            this.defaultContactId = value;
        }
    }

    public virtual object DefaultParentProjectContactId
    {
        get
        {
            return this.defaultParentProjectContactId;
        }
        set
        {
            this.defaultParentProjectContactId = value;
        }
    }

    /// <summary>
    /// Reassigning Database after construction does not rerun InitializeList.
    /// </summary>
    public virtual PlannerDatabase Database
    {
        get
        {
            return database;
        }
        set
        {
            database = value;
        }
    }

    public override IRecordDatabase DatabaseBase
    {
        get
        {
            return database;
        }
    }

    /// <summary>
    /// Looked up on each read; a null database throws here.
    /// </summary>
    public override IRecordTable DatabaseTable
    {
        get
        {
            return database.TableOf(DataSetBase.RecordType.ProjectContactsTable);
        }
    }
}
