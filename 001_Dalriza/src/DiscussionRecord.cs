/*
 * Adds hierarchy, prioritization and copying to discussion records. A discussion may point at a
 * parent through ParentContactDiscussionId; MasterParentDiscussion resolves and caches that
 * parent, Children lazily builds a DiscussionChildren collection, and ParentChanged copies the
 * parent's ContactId down so a child takes its parent's contact. CopyDeep clones the record and
 * then, through CopyMembers, each direct child, re-parenting every clone under the new copy.
 * SaveParentState and RestoreParentState capture and reinstate the parent id and the contact id
 * together, and DiscussionPrioritizer groups records by contact and parent.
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

public partial class DiscussionRecord : RecordBase
{
    /// <summary>
    /// Contact last returned by Contact; it is reused only while ContactId still equals
    /// cachedContactId.
    /// </summary>
    private Contact cachedContact;
    private object cachedContactId;

    /// <summary>
    /// Parent last returned by MasterParentDiscussion; it is reused only while
    /// ParentContactDiscussionId still equals cachedMasterParentId.
    /// </summary>
    private ContactDiscussion cachedMasterParent;
    private object cachedMasterParentId;

    /// <summary>
    /// Created on the first read of Children and kept for the record's lifetime.
    /// </summary>
    private DiscussionChildren childrenCollection;

    /// <summary>
    /// Exposes DiscussionId as the generic record key; the setter unboxes, so anything but a boxed
    /// Guid throws InvalidCastException.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId
    {
        get
        {
            return DiscussionId;
        }

        set
        {
            DiscussionId = (Guid)value;
        }
    }

    /// <summary>
    /// Reads go through the cached MasterParentDiscussion lookup; writes pass the new parent to
    /// SetParent.
    /// </summary>
    public virtual ContactDiscussion ParentContactDiscussion
    {
        get
        {
            return MasterParentDiscussion;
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
            return ParentContactDiscussion;
        }
    }

    public override object ParentId
    {
        get
        {
            return ParentContactDiscussionId;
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
            Type = (ContactDiscussType)value;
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
            Context = (ContactDiscussContext)value;
        }
    }

    public virtual Contact Contact
    {
        get
        {
            // A cache hit needs a non-null ContactId equal to the cached id; otherwise the cache
            // is dropped and, when a database is attached, refetched from the contacts table.
            // Without a database, anything but a cache hit returns null.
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
                cachedContact = (Contact)database.TableOf(DataSetBase.RecordType.ContactsTable)[key];
                cachedContactId = key;
            }

            return cachedContact;
        }
    }

    public virtual ContactDiscussion MasterParentDiscussion
    {
        get
        {
            // Same caching as Contact, keyed on ParentContactDiscussionId and looked up in the
            // discussions table; a top-level discussion yields whatever the table returns for its
            // unset key.
            object key = ParentContactDiscussionId;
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
                cachedMasterParent = (ContactDiscussion)database.TableOf(DataSetBase.RecordType.ContactDiscussionsTable)[key];
                cachedMasterParentId = key;
            }

            return cachedMasterParent;
        }

        // Forwards to ParentContactDiscussion, so both parent setters end in SetParent.
        set
        {
            ParentContactDiscussion = value;
        }
    }

    public virtual DiscussionChildren Children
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
    protected virtual DiscussionChildren CreateChildrenCollection()
    {
        return new DiscussionChildren(this);
    }

    /// <summary>
    /// The getter wraps this record in a new combo on each read; the setter writes the combo's name
    /// to Title and its flag to IsExpanded, and null resets them to an empty title and expanded.
    /// </summary>
    [PropertyMapping("Title")]
    public virtual DiscussionNameCombo NameLevelExpansionCombo
    {
        get
        {
            return new DiscussionNameCombo(this);
        }

        set
        {
            if (value != null)
            {
                Title = value.Name;
                IsExpanded = value.IsExpanded;
            }
            else
            {
                Title = string.Empty;
                IsExpanded = true;
            }
        }
    }

    /// <summary>
    /// Fixed type code 53; RecordTypeCode returns the same value without an instance, so the two
    /// must change together.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 53;
        }
    }

    public static int RecordTypeCode()
    {
        return 53;
    }

    /// <summary>
    /// Cast of ParentCollection; an owner of another type makes the getter throw
    /// InvalidCastException.
    /// </summary>
    public virtual ActivityRecordTable Collection
    {
        get
        {
            return (ActivityRecordTable)ParentCollection;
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

    /// <summary>
    /// Returns a new prioritizer on each access; it holds no state, so instances are
    /// interchangeable.
    /// </summary>
    public override IRecordPrioritizer RecordPrioritizer
    {
        get
        {
            return new DiscussionPrioritizer();
        }
    }

    public override string RecordTypeDisplayName
    {
        get
        {
            return "Conversation";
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
    /// The discussions table fills in defaults first; a new Guid is assigned only if DiscussionId
    /// is still unset.
    /// </summary>
    public DiscussionRecord(DataSetBase database)
    {
        cachedContact = null;
        cachedMasterParent = null;
        database.TableOf(DataSetBase.RecordType.ContactDiscussionsTable).InitializeRecord(this);
        if (!RecordBase.IsSet(DiscussionId))
        {
            DiscussionId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// Copies source's values through its own database's discussions table; a source with no
    /// database raises ArgumentException, and an unset id afterwards gets a new Guid.
    /// </summary>
    public DiscussionRecord(DiscussionRecord source)
    {
        cachedContact = null;
        cachedMasterParent = null;
        PlannerDatabase database = source.Database;
        if (database != null)
        {
            database.TableOf(DataSetBase.RecordType.ContactDiscussionsTable).DuplicateRecord(source, this);
            if (!RecordBase.IsSet(DiscussionId))
            {
                DiscussionId = Guid.NewGuid();
            }
        }
        else
        {
            throw new ArgumentException(StringDecoder.DecodeString(""));
        }
    }

    /// <summary>
    /// Wraps an existing row; if the row carries no DiscussionId, a new Guid is assigned.
    /// </summary>
    public DiscussionRecord(DataRow row)
        : base(row)
    {
        cachedContact = null;
        cachedMasterParent = null;
        if (!RecordBase.IsSet(DiscussionId))
        {
            DiscussionId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// This must be a ContactDiscussion, or the cast throws; the copy comes from the
    /// ContactDiscussion copy constructor.
    /// </summary>
    public override RecordBase CopyShallow()
    {
        ContactDiscussion copy = new ContactDiscussion((ContactDiscussion)this);
        return copy;
    }

    /// <summary>
    /// A null copiedRecords starts a fresh table, which CopyMembers then shares with every child
    /// copy made in this call.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable copiedRecords)
    {
        if (copiedRecords == null)
        {
            copiedRecords = new Hashtable();
        }

        RecordBase copy = CopyShallow();
        CopyMembers((ContactDiscussion)copy, copiedRecords);
        return copy;
    }

    /// <summary>
    /// ContactId is captured together with the parent id because ParentChanged can overwrite
    /// ContactId when the parent changes, so restoring only the parent could leave the wrong
    /// contact.
    /// </summary>
    public override object SaveParentState()
    {
        return new DiscussionParentState(ParentContactDiscussionId, this);
    }

    /// <summary>
    /// Only a DiscussionParentState restores both fields here; any other state object goes to the
    /// base implementation.
    /// </summary>
    public override void RestoreParentState(object state)
    {
        DiscussionParentState discussionParentState = state as DiscussionParentState;
        if (discussionParentState != null)
        {
            discussionParentState.RestoreState(this);
        }
        else
        {
            base.RestoreParentState(state);
        }
    }

    public static ContactDiscussion Select(DataSetBase database, Guid key)
    {
        return (ContactDiscussion)database.TableOf(DataSetBase.RecordType.ContactDiscussionsTable)[key];
    }

    public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.TableOf(DataSetBase.RecordType.ContactDiscussionsTable).Select(criteria);
    }

    /// <summary>
    /// Reads one column and turns DBNull into null; the overload below reads the requested
    /// DataRowVersion instead of the current value.
    /// </summary>
    public static object GetDiscussionId(DataRow row)
    {
        object value_ = row[StringDecoder.DecodeString("\u001E3)9/))354\u0013>")];
        if (value_ is DBNull)
        {
            return null;
        }
        else
        {
            return value_;
        }
    }

    public static object GetDiscussionId(DataRow row, DataRowVersion version)
    {
        object value_ = row[StringDecoder.DecodeString("\u001E3)9/))354\u0013>"), version];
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
    /// True whenever a parent id is set, whether or not that parent exists in the collection.
    /// </summary>
    public override bool HasPotentialParentInCollection()
    {
        return RecordBase.IsSet(ParentContactDiscussionId);
    }

    /// <summary>
    /// Selects the direct children of this discussion by matching their parent-id column to
    /// RecordId, copies each through base.CopyDeep with the shared copiedRecords and the same
    /// column name, then re-parents each non-null copy under destination through the parent setter.
    /// With no database, no children are copied.
    /// </summary>
    private void CopyMembers(ContactDiscussion destination, Hashtable copiedRecords)
    {
        PlannerDatabase databaseBase = Database;
        if (databaseBase != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>"), RecordFilterOperator.Equal, RecordId);
            ArrayList copyChildren = databaseBase.TableOf(DataSetBase.RecordType.ContactDiscussionsTable).Select(criteria);
            foreach (ContactDiscussion child in copyChildren)
            {
                ContactDiscussion record = (ContactDiscussion)base.CopyDeep(child, StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>"), copiedRecords);
                if (record != null)
                {
                    record.MasterParentDiscussion = destination;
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
    /// A source that is not a discussion is ignored, and ContactId is assigned only when it
    /// differs: a child with contact B under a parent with contact A becomes A, while a child
    /// already on A is left untouched.
    /// </summary>
    public override void PropagateValues(RecordBase source)
    {
        DiscussionRecord csource = source as DiscussionRecord;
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
    /// Copies ContactId without comparing; null is ignored, but a record that is not a
    /// DiscussionRecord makes the cast throw.
    /// </summary>
    public override void PropagateRelatedProperties(RecordBase record)
    {
        if (record != null)
        {
            ContactId = ((DiscussionRecord)record).ContactId;
        }
    }

    /// <summary>
    /// Priority and Resolved back the generic priority value and completion flag.
    /// </summary>
    public override int GetPriority()
    {
        return Priority;
    }

    public override bool GetPriorityCompleted()
    {
        return Resolved;
    }

    /// <summary>
    /// With a bound table, children are selected by matching their parent-id column to
    /// DiscussionId; otherwise the base implementation answers.
    /// </summary>
    public override ArrayList GetChildRecords()
    {
        if (DatabaseTable != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>"), RecordFilterOperator.Equal, DiscussionId);
            return DatabaseTable.SelectBase(criteria);
        }

        return base.GetChildRecords();
    }

    /// <summary>
    /// Finds the PlannerDatabase in the DataSet's extended properties and binds to its discussions
    /// table; a missing DataSet or property leaves the table unset, while a value of another type
    /// throws InvalidCastException.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        DataSet dataSet = DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (database != null)
            {
                SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ContactDiscussionsTable));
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
        DiscussionRecord parent = (DiscussionRecord)ParentRecord;
        if (parent != null)
        {
            PropagateValues(parent);
        }
    }

    /// <summary>
    /// Matches the same contact and the same parent, mirroring the two checks in
    /// DiscussionPrioritizer.AreRelated.
    /// </summary>
    protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u001954.;9.\u0013>"), RecordFilterOperator.Equal, ContactId);
        criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>"), RecordFilterOperator.Equal, ParentContactDiscussionId);
        return criteria;
    }

    /// <summary>
    /// Always filters on ContactId and on one column equal to false; the parent-id filter is added
    /// only when includeParentCondition is false.
    /// </summary>
    protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool includeParentCondition)
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u001954.;9.\u0013>"), RecordFilterOperator.Equal, ContactId);
        if (!includeParentCondition)
        {
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>"), RecordFilterOperator.Equal, ParentContactDiscussionId);
        }

        criteria.AddFilter(StringDecoder.DecodeString("\u0008?)56,?>"), RecordFilterOperator.Equal, false);
        return criteria;
    }

    public class DiscussionMarker
    {
        public DiscussionMarker()
        {
        }
    }

    /// <summary>
    /// Parent state for discussions that also carries ContactId; the constructor passes parentId to
    /// the base, then SaveState sets the parent id from the record itself.
    /// </summary>
    public class DiscussionParentState : ParentStateBase
    {
        private Guid contactId;

        public DiscussionParentState(object parentId, DiscussionRecord record)
            : base(parentId)
        {
            SaveState(record);
        }

        public virtual void SaveState(DiscussionRecord record)
        {
            SetParentId(record.ParentContactDiscussionId);
            contactId = record.ContactId;
        }

        /// <summary>
        /// Unboxes the stored parent id as a Guid, so the saved id must be a boxed Guid or the cast
        /// throws.
        /// </summary>
        public virtual void RestoreState(DiscussionRecord record)
        {
            record.ParentContactDiscussionId = (Guid)GetParentId();
            record.ContactId = contactId;
        }
    }
}
