using System;
using System.Data;
using Dalriza.Record;
using Dalriza.Achieve.CRM;

#region Contact Base Record

public partial class Contact
{
	#region RecordBase Accessors

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null) 
		{
			RecordDatabase database = (RecordDatabase)(dataSet.ExtendedProperties[ (Object) StringLookup.Get("\u001E;.;8;)?") ]);
			if (database != null) 
			{
				SetDatabaseTable( database.Tables.Contact );
			}
		}
	}

	#endregion RecordBase Accessors

	#region ParentRecord (RecordBase) associated methods

	public virtual PersonContact ParentContact
	{
		get
		{
			RecordBase parent = null;
			if (HasPotentialParentInCollection())
			{
				if (Collection != null)
				{
					parent = Collection.GetParentRecord(this);
				}
				RecordDatabase database = Database;
				if (parent == null && database != null)
				{
					parent = database.Tables.Contact.SelectByPrimaryKey(ParentId);
				}
			}
			return (PersonContact) parent;
		}
		set { SetParent(value); }
	}

	public override RecordBase ParentRecord
	{
		get { return ParentContact; }
	}

	public override Object ParentId
	{
		get { return ParentContactId; }
	}

	#endregion ParentRecord (RecordBase) associated methods

	#region Properties

		#region Field Accessors

	[ FormattedLinkView( "Type" ) ]
	virtual public int TypeAsint
	{
		get { return (int) Type; }
		set {Type = (ContactType) value;}
	}

		#endregion Field Accessors

		#region Associated Record Accessors

			#region ChildContact_AsParent Accessors

	virtual public PersonContact MasterParentContact
	{
		get 
		{
			Object desiredRecordId = ParentContactId;
			if (cachedMasterParentContact != null)
			{
				if (desiredRecordId != null && desiredRecordId.Equals(cachedMasterParentContactId))
				{
					return cachedMasterParentContact;
				}
				else
				{
					cachedMasterParentContact = null;
					cachedMasterParentContactId = desiredRecordId;
				}
			}
			RecordDatabase database = Database;
			if (database != null)
			{
				cachedMasterParentContact = database.Tables.Contact.SelectByPrimaryKey( desiredRecordId );
				cachedMasterParentContactId = desiredRecordId;
			}
			return cachedMasterParentContact; 
		}
	}

			#endregion ChildContact_AsParent Accessors

			#region ProjectContact Accessors

	virtual public ProjectContactCollection ProjectContacts
	{
		get 
		{
			if( collection_ProjectContact == null )
			{
				collection_ProjectContact = CreateProjectContactsCollection( );
			}
			return this.collection_ProjectContact;
		}
	}

	virtual protected ProjectContactCollection CreateProjectContactsCollection( )
	{
		return new ProjectContactCollection( this );
	}

			#endregion ProjectContact Accessors

			#region ProjectResource Accessors

	virtual public WorkResourceCollection WorkResources
	{
		get 
		{
			if( collection_WorkResource == null )
			{
				collection_WorkResource = CreateWorkResourcesCollection( );
			}
			return this.collection_WorkResource;
		}
	}

	virtual protected WorkResourceCollection CreateWorkResourcesCollection( )
	{
		return new WorkResourceCollection( this );
	}

			#endregion ProjectResource Accessors

			#region TaskContact Accessors

	virtual public TaskContactCollection TaskContacts
	{
		get 
		{
			if( collection_TaskContact == null )
			{
				collection_TaskContact = CreateTaskContactsCollection( );
			}
			return this.collection_TaskContact;
		}
	}

	virtual protected TaskContactCollection CreateTaskContactsCollection( )
	{
		return new TaskContactCollection( this );
	}

			#endregion TaskContact Accessors

			#region ChildContact Accessors

	virtual public ChildContactCollection ChildContacts
	{
		get 
		{
			if( collection_ChildContact == null )
			{
				collection_ChildContact = CreateChildContactsCollection( );
			}
			return this.collection_ChildContact;
		}
	}

	virtual protected ChildContactCollection CreateChildContactsCollection( )
	{
		return new ChildContactCollection( this );
	}

			#endregion ChildContact Accessors

			#region ContactAddress Accessors

	virtual public AddressCollectionView Addresses
	{
		get 
		{
			if( collection_Address == null )
			{
				collection_Address = CreateAddressesCollection( );
			}
			return this.collection_Address;
		}
	}

	virtual protected AddressCollectionView CreateAddressesCollection( )
	{
		return new AddressCollectionView( this );
	}

			#endregion ContactAddress Accessors

			#region ContactEmail Accessors

	virtual public EmailAddressCollection EmailAddresses
	{
		get 
		{
			if( collection_EmailAddress == null )
			{
				collection_EmailAddress = CreateEmailAddressesCollection( );
			}
			return this.collection_EmailAddress;
		}
	}

	virtual protected EmailAddressCollection CreateEmailAddressesCollection( )
	{
		return new EmailAddressCollection( this );
	}

			#endregion ContactEmail Accessors

			#region ContactPhone Accessors

	virtual public PhoneNumberCollection PhoneNumbers
	{
		get 
		{
			if( collection_PhoneNumber == null )
			{
				collection_PhoneNumber = CreatePhoneNumbersCollection( );
			}
			return this.collection_PhoneNumber;
		}
	}

	virtual protected PhoneNumberCollection CreatePhoneNumbersCollection( )
	{
		return new PhoneNumberCollection( this );
	}

			#endregion ContactPhone Accessors

			#region ContactWeb Accessors

	virtual public WebAddressCollection WebAddresses
	{
		get 
		{
			if( collection_WebAddress == null )
			{
				collection_WebAddress = CreateWebAddressesCollection( );
			}
			return this.collection_WebAddress;
		}
	}

	virtual protected WebAddressCollection CreateWebAddressesCollection( )
	{
		return new WebAddressCollection( this );
	}

			#endregion ContactWeb Accessors

			#region ContactDate Accessors

	virtual public ImportantDateCollection ImportantDates
	{
		get 
		{
			if( collection_ImportantDate == null )
			{
				collection_ImportantDate = CreateImportantDatesCollection( );
			}
			return this.collection_ImportantDate;
		}
	}

	virtual protected ImportantDateCollection CreateImportantDatesCollection( )
	{
		return new ImportantDateCollection( this );
	}

			#endregion ContactDate Accessors

			#region DiscussionItem Accessors

	virtual public DiscussionItemCollection DiscussionItems
	{
		get 
		{
			if( collection_DiscussionItem == null )
			{
				collection_DiscussionItem = CreateDiscussionItemsCollection( );
			}
			return this.collection_DiscussionItem;
		}
	}

	virtual protected DiscussionItemCollection CreateDiscussionItemsCollection( )
	{
		return new DiscussionItemCollection( this );
	}

			#endregion DiscussionItem Accessors

			#region ContactHistoryEntry Accessors

	virtual public ContactHistoryCollection ContactHistoryEntries
	{
		get 
		{
			if( collection_ContactHistoryEntry == null )
			{
				collection_ContactHistoryEntry = CreateContactHistoryEntriesCollection( );
			}
			return this.collection_ContactHistoryEntry;
		}
	}

	virtual protected ContactHistoryCollection CreateContactHistoryEntriesCollection( )
	{
		return new ContactHistoryCollection( this );
	}

			#endregion ContactHistoryEntry Accessors

		#endregion Associated Record Accessors
	#endregion Properties

	#region Appended Members

	[FormattedLinkView( "LastName" )]
	public virtual NameLevelExpansion NameLevelExpansionCombo
	{
		get { return new NameLevelExpansion(this); }
		set
		{
			if (value != null)
			{
				this.LastName = value.Name;
				this.IsExpanded = value.IsExpanded;
			}
			else
			{
				this.LastName = string.Empty;
				this.IsExpanded = true;
			}
		}
	}

	#endregion Appended Members

	public static Int32 GetRecordTypeCode() { return 47; }
	public override Int32 RecordType { get { return 47; } }

	#region RecordBase Properties

	public virtual ContactCollection Collection
	{
		get {return (ContactCollection) ParentCollection; }
		set {ParentCollection = value; }
	}

	public virtual RecordDatabase Database
	{ 
		get { return (RecordDatabase) DatabaseBase; }
	}

	public override string RecordTypeDisplayName
	{
		get { return StringLookup.Get("\u001954.;9."); }
	}

	public override string RecordDisplayName
	{
		get { return NameLevelExpansionCombo.Name; }
	}

	#endregion RecordBase Properties

	public class ContactDefaults
	{
		public ContactDefaults()
		{
		}
	}
}

#endregion Contact Base Record
