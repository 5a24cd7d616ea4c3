/*
 * Gives email records their key, contact lookup, table access and copy support on top of
 * RecordBase, working through the planner database's Email and Contact accessors. Each constructor
 * makes sure EmailId holds a value, generating a Guid when ValueTest reports it unset after
 * initialization, duplication or row loading. Contact caches the contact fetched for the current
 * ContactId. CopyDeep is a shallow Email2 copy followed by CopyMembers, which copies nothing
 * further.
 */
using Dalriza.Achieve.CRM;
using Dalriza.Record;
using System;
using System.Collections;
using System.Data;

public partial class EmailRecord : RecordBase
{
    /// <summary>
    /// Contact last returned by Contact; it is reused only while ContactId still equals
    /// cachedContactId.
    /// </summary>
    private Contact cachedContact;
    private object cachedContactId;

    /// <summary>
    /// Exposes EmailId as the generic record key; the setter unboxes, so anything but a boxed Guid
    /// throws InvalidCastException.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId
    {
        get
        {
            return EmailId;
        }

        set
        {
            EmailId = (Guid)value;
        }
    }

    /// <summary>
    /// Integer view of Type for property mapping; plain enum casts store any integer, whether or
    /// not it names an EmailType member.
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
            Type = (EmailType)value;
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

    /// <summary>
    /// Fixed type code 49; RecordTypeCode returns the same value without an instance, so the two
    /// must change together.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 49;
        }
    }

    public static int RecordTypeCode()
    {
        return 49;
    }

    /// <summary>
    /// Cast of ParentCollection; an owner that is not an EmailCollection makes the getter throw
    /// InvalidCastException.
    /// </summary>
    public virtual EmailCollection Collection
    {
        get
        {
            return (EmailCollection)ParentCollection;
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
            return StringDecoder.DecodeString("\u001F7;36");
        }
    }

    public override string RecordDisplayName
    {
        get
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// The Email table initializes the new record first; a new Guid is assigned only if EmailId is
    /// still unset.
    /// </summary>
    public EmailRecord(DataSetBase database)
    {
        cachedContact = null;
        database.Email.InitializeNewRecord(this);
        if (!ValueTest(EmailId))
        {
            EmailId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// Copies source's values through its own database's Email table; a source with no database
    /// raises ArgumentException, and an id still unset afterwards gets a new Guid.
    /// </summary>
    public EmailRecord(EmailRecord source)
    {
        cachedContact = null;
        PlannerDatabase database = source.Database;
        if (database != null)
        {
            database.Email.CopyRecord(source, this);
            if (!ValueTest(EmailId))
            {
                EmailId = Guid.NewGuid();
            }
        }
        else
        {
            throw new ArgumentException(StringDecoder.DecodeString(""));
        }
    }

    /// <summary>
    /// Wraps an existing row; if the row carries no EmailId, a new Guid is assigned.
    /// </summary>
    public EmailRecord(DataRow row)
        : base(row)
    {
        cachedContact = null;
        if (!ValueTest(EmailId))
        {
            EmailId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// This must be an Email2, or the cast throws; the copy comes from the Email2 copy constructor.
    /// </summary>
    public override RecordBase CopyShallow()
    {
        Email2 copy = new Email2((Email2)this);
        return copy;
    }

    /// <summary>
    /// A null copiedRecords starts a fresh table; with CopyMembers empty, the result equals
    /// CopyShallow.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable copiedRecords)
    {
        if (copiedRecords == null)
        {
            copiedRecords = new Hashtable();
        }

        RecordBase copy = CopyShallow();
        CopyMembers((Email2)copy, copiedRecords);
        return copy;
    }

    public static Email2 Select(DataSetBase database, Guid key)
    {
        return database.Email.Select(key);
    }

    public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.Email.SelectRecords(criteria);
    }

    /// <summary>
    /// Reads one column and turns DBNull into null; the overload below reads the requested
    /// DataRowVersion instead of the current value.
    /// </summary>
    public static object GetEmailId(DataRow row)
    {
        object value_ = row[StringDecoder.DecodeString("\u001F7;36\u0013>")];
        if (value_ is DBNull)
        {
            return null;
        }
        else
        {
            return value_;
        }
    }

    public static object GetEmailId(DataRow row, DataRowVersion version)
    {
        object value_ = row[StringDecoder.DecodeString("\u001F7;36\u0013>"), version];
        if (value_ is DBNull)
        {
            return null;
        }
        else
        {
            return value_;
        }
    }

    private void CopyMembers(Email2 destination, Hashtable copiedRecords)
    {
    }

    /// <summary>
    /// Finds the PlannerDatabase in the DataSet's extended properties and binds to its Email table;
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
                SetDatabaseTable(database.Email);
            }
        }
    }

    public class EmailMarker
    {
        public EmailMarker()
        {
        }
    }
}
