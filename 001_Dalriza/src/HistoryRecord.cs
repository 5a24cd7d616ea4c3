/*
 * Adds hierarchy and copying to contact history records through the planner database's
 * ContactHistory and Contact accessors. An entry may have a parent through ParentHistoryEntryId;
 * MasterParentEntry resolves and caches it, Children lazily builds a HistoryChildren collection,
 * and ParentChanged pushes the parent's ContactId down. CopyDeep clones the entry and, through
 * CopyMembers, each direct child, re-parenting the clones under the copy. HistoryParentState saves
 * and restores the parent id together with ContactId.
 */
using Dalriza.Achieve.CRM;
using Dalriza.Record;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

public partial class HistoryRecord : RecordBase
{
    /// <summary>
    /// Contact last returned by Contact; it is reused only while ContactId still equals
    /// cachedContactId.
    /// </summary>
    private Contact cachedContact;
    private object cachedContactId;

    /// <summary>
    /// Parent last returned by MasterParentEntry; it is reused only while ParentHistoryEntryId
    /// still equals cachedMasterParentId.
    /// </summary>
    private ContactHistoryEntry cachedMasterParent;
    private object cachedMasterParentId;

    /// <summary>
    /// Created on the first read of Children and kept afterwards.
    /// </summary>
    private HistoryChildren childrenCollection;

    /// <summary>
    /// Exposes HistoryEntryId as the generic record key; the setter unboxes, so anything but a
    /// boxed Guid throws InvalidCastException.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId
    {
        get
        {
            return HistoryEntryId;
        }

        set
        {
            HistoryEntryId = (Guid)value;
        }
    }

    /// <summary>
    /// Reads go through the cached MasterParentEntry lookup; writes pass the new parent to
    /// SetParent.
    /// </summary>
    public virtual ContactHistoryEntry ParentContactHistoryEntry
    {
        get
        {
            return MasterParentEntry;
        }

        set
        {
            SetParent(value);
        }
    }

    public override RecordBase ParentRecord
    {
        get
        {
            return ParentContactHistoryEntry;
        }
    }

    public override object ParentId
    {
        get
        {
            return ParentHistoryEntryId;
        }
    }

    /// <summary>
    /// Integer views of Type and Context for property mapping; plain enum casts store any integer,
    /// whether or not it names a member.
    /// </summary>
    [PropertyMapping("Type")]
    public virtual int TypeAsint
    {
        get
        {
            return (int)Type;
        }

        set
        {
            Type = (ContactHistoryType)value;
        }
    }

    [PropertyMapping("Context")]
    public virtual int ContextAsint
    {
        get
        {
            return (int)Context;
        }

        set
        {
            Context = (ContactHistoryContext)value;
        }
    }

    public virtual Contact Contact
    {
        get
        {
            // A cache hit needs a non-null ContactId equal to the cached id; otherwise the cache
            // is cleared and, with a database attached, refilled by Contact.Select. Without a
            // database, anything but a cache hit returns null.
            object key = ContactId;
            if (cachedContact != null)
            {
                if (key != null && key.Equals(cachedContactId))
                {
                    return cachedContact;
                }

                cachedContact = null;
                cachedContactId = key;
            }

            PlannerDatabase database = Database;
            if (database != null)
            {
                cachedContact = database.Contact.Select(key);
                cachedContactId = key;
            }

            return cachedContact;
        }
    }

    public virtual ContactHistoryEntry MasterParentEntry
    {
        get
        {
            // Same caching as Contact, keyed on ParentHistoryEntryId and refilled by
            // ContactHistory.Select.
            object key = ParentHistoryEntryId;
            if (cachedMasterParent != null)
            {
                if (key != null && key.Equals(cachedMasterParentId))
                {
                    return cachedMasterParent;
                }

                cachedMasterParent = null;
                cachedMasterParentId = key;
            }

            PlannerDatabase database = Database;
            if (database != null)
            {
                cachedMasterParent = database.ContactHistory.Select(key);
                cachedMasterParentId = key;
            }

            return cachedMasterParent;
        }

        // Forwards to ParentContactHistoryEntry, so both parent setters end in SetParent.
        set
        {
            ParentContactHistoryEntry = value;
        }
    }

    public virtual HistoryChildren Children
    {
        get
        {
            if (childrenCollection == null)
            {
                childrenCollection = CreateChildrenCollection();
            }

            return childrenCollection;
        }
    }

    /// <summary>
    /// Virtual so that a subclass can supply its own children collection; Children calls it once.
    /// </summary>
    protected virtual HistoryChildren CreateChildrenCollection()
    {
        return new HistoryChildren(this);
    }

    /// <summary>
    /// The getter wraps this entry in a new combo on each read; the setter writes the combo's name
    /// to Subject and its flag to IsExpanded, and null resets them to an empty subject and
    /// expanded.
    /// </summary>
    [PropertyMapping("Subject")]
    public virtual HistoryNameCombo NameLevelExpansionCombo
    {
        get
        {
            return new HistoryNameCombo(this);
        }

        set
        {
            if (value != null)
            {
                Subject = value.Name;
                IsExpanded = value.IsExpanded;
            }
            else
            {
                Subject = string.Empty;
                IsExpanded = true;
            }
        }
    }

    /// <summary>
    /// Fixed type code 54; RecordTypeCode returns the same value without an instance, so the two
    /// must change together.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 54;
        }
    }

    public static int RecordTypeCode()
    {
        return 54;
    }

    /// <summary>
    /// Cast of ParentCollection to RichTextEditor; an owner of another type makes the getter throw
    /// InvalidCastException.
    /// </summary>
    public virtual RichTextEditor Collection
    {
        get
        {
            return (RichTextEditor)ParentCollection;
        }

        set
        {
            ParentCollection = value;
        }
    }

    public virtual PlannerDatabase Database
    {
        get
        {
            return (PlannerDatabase)DatabaseBase;
        }
    }

    public override string RecordTypeDisplayName
    {
        get
        {
            return "History";
        }
    }

    public override string RecordDisplayName
    {
        get
        {
            return NameLevelExpansionCombo.Name;
        }
    }

    /// <summary>
    /// ContactHistory initializes the new record first; a new Guid is assigned only if ValueTest
    /// reports HistoryEntryId unset.
    /// </summary>
    public HistoryRecord(DataSetBase database)
    {
        cachedContact = null;
        cachedMasterParent = null;
        database.ContactHistory.InitializeNewRecord(this);
        if (!ValueTest(HistoryEntryId))
        {
            HistoryEntryId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// Copies source's values through its own database's ContactHistory; a source with no database
    /// raises ArgumentException, and an id still unset afterwards gets a new Guid.
    /// </summary>
    public HistoryRecord(HistoryRecord source)
    {
        cachedContact = null;
        cachedMasterParent = null;
        PlannerDatabase database = source.Database;
        if (database != null)
        {
            database.ContactHistory.CopyRecord(source, this);
            if (!ValueTest(HistoryEntryId))
            {
                HistoryEntryId = Guid.NewGuid();
            }
        }
        else
        {
            throw new ArgumentException(StringDecoder.DecodeString(""));
        }
    }

    /// <summary>
    /// Wraps an existing row; if the row carries no HistoryEntryId, a new Guid is assigned.
    /// </summary>
    public HistoryRecord(DataRow row)
        : base(row)
    {
        cachedContact = null;
        cachedMasterParent = null;
        if (!ValueTest(HistoryEntryId))
        {
            HistoryEntryId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// This must be a ContactHistoryEntry, or the cast throws; the copy comes from the
    /// ContactHistoryEntry copy constructor.
    /// </summary>
    public override RecordBase CopyShallow()
    {
        ContactHistoryEntry copy = new ContactHistoryEntry((ContactHistoryEntry)this);
        return copy;
    }

    /// <summary>
    /// A null copiedRecords starts a fresh table, which CopyMembers shares with every child copy
    /// made in this call.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable copiedRecords)
    {
        if (copiedRecords == null)
        {
            copiedRecords = new Hashtable();
        }

        RecordBase copy = CopyShallow();
        CopyMembers((ContactHistoryEntry)copy, copiedRecords);
        return copy;
    }

    /// <summary>
    /// ContactId is saved with the parent id because ParentChanged can overwrite it when the parent
    /// changes.
    /// </summary>
    public override object SaveParentState()
    {
        return new HistoryParentState(ParentHistoryEntryId, this);
    }

    /// <summary>
    /// Only a HistoryParentState restores both fields here; any other state goes to the base
    /// implementation.
    /// </summary>
    public override void RestoreParentState(object state)
    {
        HistoryParentState historyParentState = state as HistoryParentState;
        if (historyParentState != null)
        {
            historyParentState.RestoreState(this);
        }
        else
        {
            base.RestoreParentState(state);
        }
    }

    public static ContactHistoryEntry Select(DataSetBase database, Guid key)
    {
        return database.ContactHistory.Select(key);
    }

    public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.ContactHistory.SelectRecords(criteria);
    }

    /// <summary>
    /// Reads one column and turns DBNull into null; the overload below reads the requested
    /// DataRowVersion instead of the current value.
    /// </summary>
    public static object GetHistoryEntryId(DataRow row)
    {
        object value_ = row[StringDecoder.DecodeString("\u00123).5(#\u001F4.(#\u0013>")];
        if (value_ is DBNull)
        {
            return null;
        }
        else
        {
            return value_;
        }
    }

    public static object GetHistoryEntryId(DataRow row, DataRowVersion version)
    {
        object value_ = row[StringDecoder.DecodeString("\u00123).5(#\u001F4.(#\u0013>"), version];
        if (value_ is DBNull)
        {
            return null;
        }
        else
        {
            return value_;
        }
    }

    /// <summary>
    /// True whenever a parent id is set, whether or not that parent is actually in the collection.
    /// </summary>
    public override bool HasPotentialParentInCollection()
    {
        return ValueTest(ParentHistoryEntryId);
    }

    /// <summary>
    /// Selects the direct children whose parent-id column equals RecordId, copies each with
    /// CopyRelatedRecord using the shared copiedRecords, and re-parents each non-null copy under
    /// destination; with no database, no children are copied.
    /// </summary>
    private void CopyMembers(ContactHistoryEntry destination, Hashtable copiedRecords)
    {
        PlannerDatabase databaseBase = Database;
        if (databaseBase != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00123).5(#\u001F4.(#\u0013>"), RecordFilterOperator.Equal, RecordId);
            ArrayList copyChildren = databaseBase.ContactHistory.SelectRecords(criteria);
            foreach (ContactHistoryEntry child in copyChildren)
            {
                ContactHistoryEntry record = (ContactHistoryEntry)CopyRelatedRecord(child, StringDecoder.DecodeString("\n;(?4.\u00123).5(#\u001F4.(#\u0013>"), copiedRecords);
                if (record != null)
                {
                    record.MasterParentEntry = destination;
                }
            }
        }
    }

    /// <summary>
    /// Expansion state is stored in IsExpanded, the same flag the name combo carries.
    /// </summary>
    public override void SetExpansionState(bool state)
    {
        IsExpanded = state;
    }

    public override bool GetExpansionState()
    {
        return IsExpanded;
    }

    /// <summary>
    /// A source that is not a history record is ignored, and ContactId is assigned only when it
    /// differs from the source's.
    /// </summary>
    public override void PropagateValues(RecordBase source)
    {
        HistoryRecord csource = source as HistoryRecord;
        if (csource == null)
        {
            return;
        }

        if (!ContactId.Equals(csource.ContactId))
        {
            ContactId = csource.ContactId;
        }
    }

    /// <summary>
    /// With a bound table, children are selected by matching their parent-id column to
    /// HistoryEntryId; otherwise the base implementation answers.
    /// </summary>
    public override ArrayList GetChildRecords()
    {
        if (DatabaseTable != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00123).5(#\u001F4.(#\u0013>"), RecordFilterOperator.Equal, HistoryEntryId);
            return DatabaseTable.SelectBase(criteria);
        }

        return base.GetChildRecords();
    }

    /// <summary>
    /// Finds the PlannerDatabase in the DataSet's extended properties and binds to ContactHistory;
    /// a missing DataSet or property leaves the table unset, while a value of another type throws
    /// InvalidCastException.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        DataSet dataSet = DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (database != null)
            {
                SetDatabaseTable(database.ContactHistory);
            }
        }
    }

    /// <summary>
    /// The base runs first, then the new parent's ContactId is pushed down; with no parent, nothing
    /// propagates.
    /// </summary>
    protected override void ParentChanged()
    {
        base.ParentChanged();
        HistoryRecord parent = (HistoryRecord)ParentRecord;
        if (parent != null)
        {
            PropagateValues(parent);
        }
    }

    public class HistoryMarker
    {
        public HistoryMarker()
        {
        }
    }

    /// <summary>
    /// Parent state for history entries that also carries ContactId; SaveState sets the parent id
    /// from the record, after the constructor has passed it to the base.
    /// </summary>
    public class HistoryParentState : ParentStateBase
    {
        private Guid contactId;

        public HistoryParentState(object parentId, HistoryRecord record)
            : base(parentId)
        {
            SaveState(record);
        }

        public virtual void SaveState(HistoryRecord record)
        {
            SetParentId(record.ParentHistoryEntryId);
            contactId = record.ContactId;
        }

        /// <summary>
        /// Unboxes the saved parent id as a Guid, so it must be a boxed Guid or the cast throws.
        /// </summary>
        public virtual void RestoreState(HistoryRecord record)
        {
            record.ParentHistoryEntryId = (Guid)GetParentId();
            record.ContactId = contactId;
        }
    }

    /// <summary>
    /// Child collection bound to one history entry: it selects entries whose parent-id column
    /// equals that entry's RecordId and attaches added records by setting their parent id.
    /// </summary>
    public class HistoryChildren : RecordCollectionBase
    {
        private PlannerDatabase database;
        private HistoryRecord history;

        /// <summary>
        /// The database is captured once here, so GetTable keeps using it even if the entry's
        /// Database changes later.
        /// </summary>
        public HistoryChildren(HistoryRecord history)
        {
            this.database = history.Database;
            this.history = history;
        }

        public override RecordSelectCriteria GetSelectCriteria()
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00123).5(#\u001F4.(#\u0013>"), RecordFilterOperator.Equal, history.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return database.ContactHistory.Table;
        }

        /// <summary>
        /// The record must be a ContactHistoryEntry, or the cast throws; after the parent id is
        /// set, the cache is invalidated so the next read reselects the children.
        /// </summary>
        protected override void AssociateRecord(GridRecord record)
        {
            ContactHistoryEntry recordCT = (ContactHistoryEntry)record;
            recordCT.ParentHistoryEntryId = history.HistoryEntryId;
            InvalidateCache();
        }
    }
}
