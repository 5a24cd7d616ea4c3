/*
 * Holds the data-layer side of a contact record: construction inside the contacts table with a
 * non-empty Guid id, shallow and deep copying, static lookups, and a set of lazily created child
 * collections. Each nested collection class wraps one table of the PlannerDatabase. It selects the
 * rows whose contact key, or parent contact key for child contacts, equals the owner's RecordId,
 * and stamps that key on any record it associates. Deep copying walks the related tables directly
 * and repoints each copied row to the new contact. The parent contact comes through a small cache
 * keyed by ParentContactId.
 */
using Dalriza.Achieve.CRM;

public partial class ContactBase : RecordBase
{
	/// <summary>
	/// Together with stdMasterParentContactId, this caches the parent contact and the
	/// ParentContactId it was loaded for; MasterParentContact compares the current id with the
	/// stored one to decide whether the cache still holds.
	/// </summary>
	private Contact stdMasterParentContact = null;
	private object stdMasterParentContactId;
	/// <summary>
	/// Each collection field stays null until its property is first read, and that instance is then
	/// reused. Every collection stores parent.Database in its constructor, so reading a property
	/// before the record has a database leaves that collection with a null database.
	/// </summary>
	private ProjectContactCollection stdProjectContactIds;
	private WorkResourceCollection stdWorkResourceIds;
	private TaskContactCollection stdTaskContactIds;
	private ChildContactCollection stdContacts;
	private AddressCollection stdAddresses;
	private EmailAddressCollection stdEmailAddresses;
	private PhoneNumberCollection stdPhoneNumbers;
	private WebAddressCollection stdWebAddresses;
	private ImportantDateCollection stdImportantDates;
	private DiscussionItemCollection stdDiscussionItems;
	private ContactHistoryEntryCollection stdContactHistoryEntries;

	#region Contructors

	/// <summary>
	/// Creates a new contact and adds it to the contact table of the data set.
	/// </summary>
	/// <param name="db">Data set to hold record in.</param>
	public ContactBase(DataSetBase db)
	{
		// InitializeRecord on the contacts table sets up this record first. Only then is ContactId
		// read, and a fresh Guid is assigned when it is still Guid.Empty, so every new contact
		// gets a usable key.
		db.TableOf(DataSetBase.RecordType.ContactsTable).InitializeRecord(this);
		if (ContactId == System.Guid.Empty)
		{
			ContactId = System.Guid.NewGuid();
		}
	}


	/// <summary>
	/// Creates a copy of an existing contact.
	/// </summary>
	/// <param name="ec">Contact that is to be copied.</param>
	public ContactBase(ContactBase ec)
	{
		// A source with no database cannot be duplicated, so an ArgumentException is thrown.
		// Otherwise DuplicateRecord copies ec into this, and a Guid is generated only if ContactId
		// is still empty afterwards.
		if (ec.Database != null)
		{
			ec.Database.TableOf(DataSetBase.RecordType.ContactsTable).DuplicateRecord(ec, this);
			if (ContactId == System.Guid.Empty)
			{
				ContactId = System.Guid.NewGuid();
			}
		}
		else
		{
			throw new System.ArgumentException(StringDecoder.DecodeString(""));
		}
	}


	/// <summary>
	/// Reads from a data row.
	/// </summary>
	/// <param name="dr">Data Row to Reads from</param>
	public ContactBase(System.Data.DataRow dr) : base(dr)
	{
		// A row whose contact id is Guid.Empty gets a new Guid here, so the constructor does not
		// finish with an empty key.
		if (ContactId == System.Guid.Empty)
		{
			ContactId = System.Guid.NewGuid();
		}
	}


	#endregion


	#region Copy Methods

	/// <summary>
	/// Builds the copy through the Contact constructor that takes a Contact; the cast throws
	/// InvalidCastException if this instance is not a Contact.
	/// </summary>
	public override RecordBase CopyShallow()
	{
		Contact result = new Contact((Contact)this);
		return result;
	}


	public override RecordBase CopyDeep(System.Collections.Hashtable duplicateHash)
	{
		// A null table is replaced with a new one, so CopyTo always has a table to pass to each
		// child copy; the same table is handed to every base.CopyDeep call below.
		if (duplicateHash == null)
		{
			duplicateHash = new System.Collections.Hashtable();
		}
		// The shallow copy comes first, so CopyTo has the new contact and its RecordId to point
		// the copied child rows at.
		RecordBase result = CopyShallow();
		this.CopyTo((Contact)result, duplicateHash);
		return result;
	}


	#endregion


	#region Record Methods

	/// <summary>
	/// Looks the contact up by Guid through the contacts table indexer; the cast throws
	/// InvalidCastException if the table returns a record of another type.
	/// </summary>
	public static Contact LoadContact(DataSetBase db, System.Guid guid)
	{
		return (Contact)db.TableOf(DataSetBase.RecordType.ContactsTable)[guid];
	}


	/// <summary>
	/// Returns the contacts table's Select result for crit unchanged.
	/// </summary>
	public static System.Collections.ArrayList LoadContacts(DataSetBase db, Dalriza.Record.RecordSelectCriteria crit)
	{
		return db.TableOf(DataSetBase.RecordType.ContactsTable).Select(crit);
	}


	/// <summary>
	/// Reads the contact id column and maps DBNull to null, so callers get either the stored value
	/// or null.
	/// </summary>
	public static object GetNullableValue(System.Data.DataRow dataRow)
	{
		object obj = dataRow[ContactProperties.kContactId];
		if (obj is System.DBNull)
		{
			return null;
		}
		return obj;
	}


	/// <summary>
	/// Applies the same mapping for a chosen DataRowVersion, for example Original to read the value
	/// as it was before pending edits.
	/// </summary>
	public static object GetNullableValue(System.Data.DataRow dataRow, System.Data.DataRowVersion version)
	{
		object obj = dataRow[ContactProperties.kContactId, version];
		if (obj is System.DBNull)
		{
			return null;
		}
		return obj;
	}


	#endregion


	#region Contact Methods

	/// <summary>
	/// Returns true if the contact has a parent contact id.
	/// </summary>
	/// <returns>bool indicating whether the contact has a potential parent in its collection.</returns>
	public override bool HasPotentialParentInCollection()
	{
		// Only the parent key is checked, so a non-empty ParentContactId returns true even when no
		// contact with that id is loaded.
		return this.ParentContactId != System.Guid.Empty;
	}


	/// <summary>
	/// Copies the records that belong to this contact and assigns each copy
	/// to the copy of the contact.
	/// </summary>
	/// <param name="c">The copy of the contact.</param>
	/// <param name="duplicateHash">Hash table to track record copies so reocurring child records will not be copied more than once.</param>
	private void CopyTo(Contact c, System.Collections.Hashtable duplicateHash)
	{
		// With no database nothing is copied. Nine tables are processed in turn: work resources,
		// child contacts, addresses, e-mail, phones, web addresses, important dates, discussions
		// and history; project contact and task contact rows are not among them. Each pass selects
		// the rows whose key column equals this contact's RecordId and copies each one through
		// base.CopyDeep with the shared duplicateHash.
		PlannerDatabase idb = Database;
		if (idb != null)
		{
			Dalriza.Record.RecordSelectCriteria crit;

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach (Resource2 record in idb.TableOf(DataSetBase.RecordType.WorkResourcesTable).Select(crit))
			{
				// A null result from base.CopyDeep is skipped; otherwise the copy's contact id
				// column is set to c.RecordId, so the copy belongs to the new contact rather than
				// the source.
				Resource2 rc = (Resource2)base.CopyDeep(record, ContactProperties.kContactId, duplicateHash);
				if (rc != null)
				{
					rc[ContactProperties.kContactId] = c.RecordId;
				}
			}

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			// Child contacts are found by the parent contact column, not the contact id column,
			// the same way ChildContactCollection selects them.
			crit.AddFilter(ContactProperties.kParentContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);

			foreach (Contact record in idb.TableOf(DataSetBase.RecordType.ContactsTable).Select(crit))
			{
				Contact rc = (Contact)base.CopyDeep(record, ContactProperties.kParentContactId, duplicateHash);
				if (rc != null)
				{
					// The copied child is tied to c through MasterParentContact instead of a
					// direct column write.
					rc.MasterParentContact = c;
				}
			}

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach (Address record in idb.TableOf(DataSetBase.RecordType.ContactAddressTable).Select(crit))
			{
				Address rc = (Address)base.CopyDeep(record, ContactProperties.kContactId, duplicateHash);
				if (rc != null)
				{
					rc[ContactProperties.kContactId] = c.RecordId;
				}
			}

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach (EmailRecord record in idb.TableOf(DataSetBase.RecordType.ContactEmailTable).Select(crit))
			{
				EmailRecord rc = (EmailRecord)base.CopyDeep(record, ContactProperties.kContactId, duplicateHash);
				if (rc != null)
				{
					rc[ContactProperties.kContactId] = c.RecordId;
				}
			}

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach (Phone record in idb.TableOf(DataSetBase.RecordType.ContactPhonesTable).Select(crit))
			{
				Phone rc = (Phone)base.CopyDeep(record, ContactProperties.kContactId, duplicateHash);
				if (rc != null)
				{
					rc[ContactProperties.kContactId] = c.RecordId;
				}
			}

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach (WebAddress record in idb.TableOf(DataSetBase.RecordType.ContactWebTable).Select(crit))
			{
				WebAddress rc = (WebAddress)base.CopyDeep(record, ContactProperties.kContactId, duplicateHash);
				if (rc != null)
				{
					// Web addresses, like the history entries below, are linked by assigning the
					// Contact reference rather than writing the contact id column.
					rc.Contact = c;
				}
			}

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach (DateRecordItem record in idb.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).Select(crit))
			{
				DateRecordItem rc = (DateRecordItem)base.CopyDeep(record, ContactProperties.kContactId, duplicateHash);
				if (rc != null)
				{
					rc[ContactProperties.kContactId] = c.RecordId;
				}
			}

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach (ContactDiscussion record in idb.TableOf(DataSetBase.RecordType.ContactDiscussionsTable).Select(crit))
			{
				ContactDiscussion rc = (ContactDiscussion)base.CopyDeep(record, ContactProperties.kContactId, duplicateHash);
				if (rc != null)
				{
					rc[ContactProperties.kContactId] = c.RecordId;
				}
			}

			crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach (HistoryEntry record in idb.TableOf(DataSetBase.RecordType.ContactHistoryTable).Select(crit))
			{
				HistoryEntry rc = (HistoryEntry)base.CopyDeep(record, ContactProperties.kContactId, duplicateHash);
				if (rc != null)
				{
					rc.Contact = c;
				}
			}
		}
	}


	/// <summary>
	/// Does nothing, so no values from objectToBaseOn are propagated to a contact.
	/// </summary>
	public override void PropagateValues(RecordBase objectToBaseOn)
	{
	}


	public override System.Collections.ArrayList GetChildRecords()
	{

		// Child records are the contacts whose parent contact id equals this ContactId, selected
		// through SelectBase; without a DatabaseTable the base implementation decides.
		if ((DatabaseTable) != null)
		{
			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kParentContactId, Dalriza.Record.RecordFilterOperator.Equal, this.ContactId);
			return DatabaseTable.SelectBase(crit);
		}
		else
		{
			return base.GetChildRecords();
		}
	}


	protected override void InitializeDatabaseTable()
	{
		// Finds the owning PlannerDatabase in the DataSet's ExtendedProperties under a decoded
		// key. ExtendedProperties is a PropertyCollection, which derives from Hashtable, so a
		// missing key yields null and the table is simply left unset.
		System.Data.DataSet set = (base.DataSet);
		if (set != null)
		{
			PlannerDatabase db = (PlannerDatabase)(((System.Collections.Hashtable)(set.ExtendedProperties))[StringDecoder.DecodeString("\u001E;.;8;)?")]);
			if (db != null)
			{
				this.SetDatabaseTable(db.TableOf(DataSetBase.RecordType.ContactsTable));
			}
		}
	}


	#endregion


	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		// RecordId is ContactId boxed as an object, so generic record code and the child
		// collections filter on the Guid key.
		get
		{
			return this.ContactId;
		}
		set
		{
			// The setter unboxes to Guid, so a null value throws NullReferenceException and any
			// non-Guid value throws InvalidCastException.
			this.ContactId = (System.Guid)value;
		}
	}

	/// <summary>
	/// Returns the parent contact, cached by the parent contact id.
	/// </summary>
	public virtual Contact MasterParentContact
	{
		get
		{
			// For example, with parent A cached, a read while ParentContactId is A returns the
			// cached contact. After ParentContactId changes to B, the cache is cleared; if there
			// is a database, the contacts table is indexed with B and the result is stored against
			// B. If the table returns null, the cache stays empty and later reads repeat the
			// lookup. Without a database the getter returns null unless a matching contact is
			// already cached.
			object id = this.ParentContactId;
			if (stdMasterParentContact != null)
			{
				if (id != null && id.Equals(stdMasterParentContactId))
				{
					return stdMasterParentContact;
				}
				else
				{
					stdMasterParentContact = null;
					stdMasterParentContactId = id;
				}
			}
			PlannerDatabase db = Database;
			if (db != null)
			{
				stdMasterParentContact = (Contact)db.TableOf(DataSetBase.RecordType.ContactsTable)[id];
				stdMasterParentContactId = id;
			}
			return stdMasterParentContact;
		}
	}


	/// <summary>
	/// The collection is created on first read through the virtual factory below, so a derived
	/// class can supply its own type; later reads return the same instance.
	/// </summary>
	public virtual ProjectContactCollection ProjectContacts
	{
		get
		{
			if (stdProjectContactIds == null)
			{
				stdProjectContactIds = this.CreateProjectContactsCollection();
			}
			return stdProjectContactIds;
		}
	}


	protected virtual ProjectContactCollection CreateProjectContactsCollection()
	{
		return new ProjectContactCollection(this);
	}


	public virtual WorkResourceCollection WorkResources
	{
		get
		{
			if (stdWorkResourceIds == null)
			{
				stdWorkResourceIds = this.CreateWorkResourcesCollection();
			}
			return stdWorkResourceIds;
		}
	}


	protected virtual WorkResourceCollection CreateWorkResourcesCollection()
	{
		return new WorkResourceCollection(this);
	}


	public virtual TaskContactCollection TaskContacts
	{
		get
		{
			if (stdTaskContactIds == null)
			{
				stdTaskContactIds = this.CreateTaskContactsCollection();
			}
			return stdTaskContactIds;
		}
	}


	protected virtual TaskContactCollection CreateTaskContactsCollection()
	{
		return new TaskContactCollection(this);
	}


	/// <summary>
	/// Lists the contacts whose parent is this contact, not records linked through the contact id
	/// column.
	/// </summary>
	public virtual ChildContactCollection ChildContacts
	{
		get
		{
			if (stdContacts == null)
			{
				stdContacts = this.CreateChildContactsCollection();
			}
			return stdContacts;
		}
	}


	protected virtual ChildContactCollection CreateChildContactsCollection()
	{
		return new ChildContactCollection(this);
	}


	public virtual AddressCollection Addresses
	{
		get
		{
			if (stdAddresses == null)
			{
				stdAddresses = this.CreateAddressesCollection();
			}
			return stdAddresses;
		}
	}


	protected virtual AddressCollection CreateAddressesCollection()
	{
		return new AddressCollection(this);
	}


	public virtual EmailAddressCollection EmailAddresses
	{
		get
		{
			if (stdEmailAddresses == null)
			{
				stdEmailAddresses = this.CreateEmailAddressesCollection();
			}
			return stdEmailAddresses;
		}
	}


	protected virtual EmailAddressCollection CreateEmailAddressesCollection()
	{
		return new EmailAddressCollection(this);
	}


	public virtual PhoneNumberCollection PhoneNumbers
	{
		get
		{
			if (stdPhoneNumbers == null)
			{
				stdPhoneNumbers = this.CreatePhoneNumbersCollection();
			}
			return stdPhoneNumbers;
		}
	}


	protected virtual PhoneNumberCollection CreatePhoneNumbersCollection()
	{
		return new PhoneNumberCollection(this);
	}


	public virtual WebAddressCollection WebAddresses
	{
		get
		{
			if (stdWebAddresses == null)
			{
				stdWebAddresses = this.CreateWebAddressesCollection();
			}
			return stdWebAddresses;
		}
	}


	protected virtual WebAddressCollection CreateWebAddressesCollection()
	{
		return new WebAddressCollection(this);
	}


	public virtual ImportantDateCollection ImportantDates
	{
		get
		{
			if (stdImportantDates == null)
			{
				stdImportantDates = this.CreateImportantDatesCollection();
			}
			return stdImportantDates;
		}
	}


	protected virtual ImportantDateCollection CreateImportantDatesCollection()
	{
		return new ImportantDateCollection(this);
	}


	public virtual DiscussionItemCollection DiscussionItems
	{
		get
		{
			if (stdDiscussionItems == null)
			{
				stdDiscussionItems = this.CreateDiscussionItemsCollection();
			}
			return stdDiscussionItems;
		}
	}


	protected virtual DiscussionItemCollection CreateDiscussionItemsCollection()
	{
		return new DiscussionItemCollection(this);
	}


	public virtual ContactHistoryEntryCollection ContactHistoryEntries
	{
		get
		{
			if (stdContactHistoryEntries == null)
			{
				stdContactHistoryEntries = this.CreateContactHistoryEntriesCollection();
			}
			return stdContactHistoryEntries;
		}
	}


	protected virtual ContactHistoryEntryCollection CreateContactHistoryEntriesCollection()
	{
		return new ContactHistoryEntryCollection(this);
	}


	/// <summary>
	/// Returns the type of reocrd so users can identify the type of record.
	/// </summary>
	public override int RecordType
	{
		// Returns the same constant as the static GetRecordTypeCode, so code with and without an
		// instance agrees on the record type.
		get
		{
			return GetRecordTypeCode();
		}
	}


	#region Static RecordType and DisplayName
	// For faster access w/o instance of object:
	/// <summary>
	/// Returns the type of this record as an integer
	/// </summary>
	/// <returns>RecordType number</returns>
	public static int GetRecordTypeCode()
	{
		return 47;
	}
	#endregion


	/// <summary>
	/// Represents the collection that this record is in.
	/// </summary>
	public virtual IRecordForm Collection
	{
		get
		{
			// A parent collection that is not an IRecordForm throws InvalidCastException here.
			return (IRecordForm)this.ParentCollection;
		}
		set
		{
			this.ParentCollection = value;
		}
	}


	/// <summary>
	/// Represents the database this record is in.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			// Casts DatabaseBase to PlannerDatabase; a record held by another kind of database
			// throws InvalidCastException, and a null DatabaseBase yields null.
			return (PlannerDatabase)DatabaseBase;
		}
	}


	/// <summary>
	/// Has only an empty constructor; Contact.NameLevelExpansion derives from it.
	/// </summary>
	public class NameLevelExpansionBase
	{
		public NameLevelExpansionBase()
		{
		}
	}


	/// <summary>
	/// All the nested collection classes share this shape. The constructor stores the owning
	/// contact and its Database. GetSelectCriteria selects the rows whose key equals the owner's
	/// RecordId at the time of the call, and GetTable names the backing table. AssociateRecord
	/// writes the owner's ContactId into the record and then calls InvalidateCache.
	/// </summary>
	public class ProjectContactCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public ProjectContactCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectContactsTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			// The cast throws InvalidCastException for a record that is not a ProjectContact;
			// InvalidateCache follows because the record's contact key has just changed.
			ProjectContact projectContact = (ProjectContact)record;
			projectContact.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class WorkResourceCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public WorkResourceCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.WorkResourcesTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			// Work resources are held as Resource2 records in the work resources table.
			Resource2 stdWorkResourceId = (Resource2)record;
			stdWorkResourceId.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class TaskContactCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public TaskContactCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.TaskContactsTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			// Task contacts are held as ProjectContact2 records in the task contacts table.
			ProjectContact2 stdTaskContactId = (ProjectContact2)record;
			stdTaskContactId.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class ChildContactCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public ChildContactCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			// Filters on the parent contact column, so this collection holds the owner's child
			// contacts.
			crit.AddFilter(ContactProperties.kParentContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ContactsTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			Contact childContact = (Contact)record;
			// Associating a contact makes it a child by setting its ParentContactId and leaves its
			// own ContactId unchanged.
			childContact.ParentContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class AddressCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public AddressCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}

		/// <summary>The contact's records of this collection that the criteria select.</summary>
		public Address[] GetItems(Dalriza.Record.RecordSelectCriteria criteria)
		{
			// ArrayList.ToArray(typeof(Address)) builds a typed array and throws
			// InvalidCastException if a selected item is not an Address.
			return (Address[])Select(criteria).ToArray(typeof(Address));
		}

		public void AddItem(Address item)
		{
			AddRecord(item);
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ContactAddressTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			Address stdAddress = (Address)record;
			stdAddress.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class EmailAddressCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public EmailAddressCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}

		/// <summary>The contact's records of this collection that the criteria select.</summary>
		public Email[] GetItems(Dalriza.Record.RecordSelectCriteria criteria)
		{
			// Uses the same typed conversion, with Email as the element type.
			return (Email[])Select(criteria).ToArray(typeof(Email));
		}

		public void AddItem(Email item)
		{
			AddRecord(item);
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ContactEmailTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			EmailRecord stdEmailAddress = (EmailRecord)record;
			stdEmailAddress.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class PhoneNumberCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public PhoneNumberCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ContactPhonesTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			Phone stdPhoneNumber = (Phone)record;
			stdPhoneNumber.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}


		/// <summary>The contact's phone numbers that the criteria select.</summary>
		public Phone[] GetItems(Dalriza.Record.RecordSelectCriteria criteria)
		{
			// Called by Contact.SetPhoneNumber, which uses only the first element of the array.
			return (Phone[])Select(criteria).ToArray(typeof(Phone));
		}

		public void AddItem(Phone phone)
		{
			AddRecord(phone);
		}
	}


	public class WebAddressCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public WebAddressCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}

		/// <summary>The contact's records of this collection that the criteria select.</summary>
		public WebAddress[] GetItems(Dalriza.Record.RecordSelectCriteria criteria)
		{
			// Uses the same typed conversion, with WebAddress as the element type.
			return (WebAddress[])Select(criteria).ToArray(typeof(WebAddress));
		}

		public void AddItem(WebAddress item)
		{
			AddRecord(item);
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ContactWebTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			WebAddress stdWebAddress = (WebAddress)record;
			stdWebAddress.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class ImportantDateCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public ImportantDateCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			// Backs the name search in Contact.SetRecurringImportantDate and
			// SetSecondRecurringImportantDate.
			return this.database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			DateRecordItem stdContactImportantDateId = (DateRecordItem)record;
			stdContactImportantDateId.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class DiscussionItemCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public DiscussionItemCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			// Backs Contact.DiscussionItemCount, which iterates this collection.
			return this.database.TableOf(DataSetBase.RecordType.ContactDiscussionsTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			ContactDiscussion stdContactDiscussionId = (ContactDiscussion)record;
			stdContactDiscussionId.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}


	public class ContactHistoryEntryCollection : RecordCollectionBase
	{
		private ContactBase parentContactItem;

		public ContactHistoryEntryCollection(ContactBase parent)
		{
			database = parent.Database;
			parentContactItem = parent;
		}


		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{

			Dalriza.Record.RecordSelectCriteria crit = new Dalriza.Record.RecordSelectCriteria(true);
			crit.AddFilter(ContactProperties.kContactId, Dalriza.Record.RecordFilterOperator.Equal, parentContactItem.RecordId);
			return crit;
		}


		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ContactHistoryTable);
		}


		protected override void AssociateRecord(GridRecord record)
		{
			HistoryEntry stdContactContactHistoryId = (HistoryEntry)record;
			// History entries are associated through ContactId here, while CopyTo links copied
			// entries through the Contact property.
			stdContactContactHistoryId.ContactId = parentContactItem.ContactId;
			InvalidateCache();
		}
	}
}
