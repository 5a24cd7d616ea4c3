/*
 * Gives address records their key, contact lookup, table lookups and copy support on top of
 * RecordBase. Every constructor makes sure AddressId holds a value, creating a new Guid when table
 * initialization, duplication or the data row left it unset. Contact fetches the owning contact
 * from the planner database's contacts table on demand and caches it against the ContactId it was
 * fetched for. Static helpers query the contact address table by key or by criteria. CopyDeep is a
 * shallow Address copy followed by CopyMembers, which copies nothing further.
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

public partial class AddressRecord : RecordBase
{
    /// <summary>
    /// Contact last returned by Contact; it is reused only while ContactId still equals
    /// cachedContactId.
    /// </summary>
    private Contact cachedContact;
    private object cachedContactId;

    /// <summary>
    /// Exposes AddressId as the generic record key; the setter unboxes, so assigning anything but a
    /// boxed Guid throws InvalidCastException.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId
    {
        get
        {
            return AddressId;
        }

        set
        {
            AddressId = (Guid)value;
        }
    }

    /// <summary>
    /// Integer view of Type mapped to the Type property; plain enum casts mean an integer with no
    /// matching AddressType member is stored as is.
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
            Type = (AddressType)value;
        }
    }

    public virtual Contact Contact
    {
        get
        {
            // A cache hit needs a non-null ContactId equal to the cached id; otherwise the cache
            // is dropped and, when a database is attached, refetched by key. Without a database,
            // anything but a cache hit returns null.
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

    /// <summary>
    /// Fixed type code 48; RecordTypeCode returns the same value without an instance, so the two
    /// must change together.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 48;
        }
    }

    public static int RecordTypeCode()
    {
        return 48;
    }

    public virtual AddressCollection Collection
    {
        get
        {
            // Cast of ParentCollection; an owner that is not an AddressCollection makes the getter
            // throw InvalidCastException.
            return (AddressCollection)ParentCollection;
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
            return StringDecoder.DecodeString("\u001B>>(?))");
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
    /// The contact address table fills in the new record's defaults first; a fresh Guid is assigned
    /// only if that left AddressId unset.
    /// </summary>
    public AddressRecord(DataSetBase database)
    {
        cachedContact = null;
        database.TableOf(DataSetBase.RecordType.ContactAddressTable).InitializeRecord(this);
        if (!RecordBase.IsSet(AddressId))
        {
            AddressId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// Copies source's values through its own database's contact address table; a source with no
    /// database raises ArgumentException, and an id still unset after duplication gets a new Guid.
    /// </summary>
    public AddressRecord(AddressRecord source)
    {
        cachedContact = null;
        PlannerDatabase database = source.Database;
        if (database != null)
        {
            database.TableOf(DataSetBase.RecordType.ContactAddressTable).DuplicateRecord(source, this);
            if (!RecordBase.IsSet(AddressId))
            {
                AddressId = Guid.NewGuid();
            }
        }
        else
        {
            throw new ArgumentException(StringDecoder.DecodeString(""));
        }
    }

    /// <summary>
    /// Wraps an existing row; if the row carries no AddressId, a new Guid is assigned.
    /// </summary>
    public AddressRecord(DataRow row)
        : base(row)
    {
        cachedContact = null;
        if (!RecordBase.IsSet(AddressId))
        {
            AddressId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// This must be an Address, or the cast throws; the copy is built by the Address copy
    /// constructor.
    /// </summary>
    public override RecordBase CopyShallow()
    {
        Address copy = new Address((Address)this);
        return copy;
    }

    /// <summary>
    /// A null copiedRecords starts a fresh table so CopyMembers always has one to share; with
    /// CopyMembers empty, the result equals CopyShallow.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable copiedRecords)
    {
        if (copiedRecords == null)
        {
            copiedRecords = new Hashtable();
        }

        RecordBase copy = CopyShallow();
        CopyMembers((Address)copy, copiedRecords);
        return copy;
    }

    public static Address LoadById(DataSetBase database, Guid key)
    {
        return (Address)database.TableOf(DataSetBase.RecordType.ContactAddressTable)[key];
    }

    public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.TableOf(DataSetBase.RecordType.ContactAddressTable).Select(criteria);
    }

    /// <summary>
    /// Reads the current value of one column and turns DBNull into null, so callers test a single
    /// null case.
    /// </summary>
    public static object GetNullableValue(DataRow row)
    {
        object value_ = row[StringDecoder.DecodeString("\u001B>>(?))\u0013>")];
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
    /// Same as GetNullableValue but reads the requested DataRowVersion, for example Original for
    /// the value before an edit.
    /// </summary>
    public static object GetNullableVersionValue(DataRow row, DataRowVersion version)
    {
        object value_ = row[StringDecoder.DecodeString("\u001B>>(?))\u0013>"), version];
        if (value_ is DBNull)
        {
            return null;
        }
        else
        {
            return value_;
        }
    }

    private void CopyMembers(Address destination, Hashtable copiedRecords)
    {
    }

    /// <summary>
    /// Finds the PlannerDatabase stored in the DataSet's extended properties and binds the record
    /// to its contact address table; a missing DataSet or property leaves the table unset, while a
    /// property of another type throws InvalidCastException.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        DataSet dataSet = DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (database != null)
            {
                SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ContactAddressTable));
            }
        }
    }

    public class AddressMarker
    {
        public AddressMarker()
        {
        }
    }
}
