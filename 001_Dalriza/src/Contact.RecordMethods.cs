/*
 * Record behaviour of contacts. The constructors make sure every contact has a Guid key. Copying
 * produces a PersonContact and then deep-copies the records in related tables that point at the
 * source contact. Searching walks the same related tables. CopyDeepHelper and DeepSearchHelper
 * visit the same nine tables in the same fixed order: work resources, child contacts, addresses,
 * emails, phones, web addresses, important dates, discussions and history. Each table is filtered
 * on a decoded link column equal to RecordId. Child contacts are filtered on a parent-link column
 * that GetChildRecords also uses; every other table uses the contact column that GetValueOrNull
 * reads.
 */
using System;
using System.Collections;
using System.Data;
using Dalriza.Record;
using Dalriza.Achieve.CRM;

#region Contact Derived Record

public partial class Contact
{
	#region Constructors

	public Contact( DataSetBase database )
		: base( database )
	{
		// The base constructor has already run, so any key it set is kept; _masterparentcontact is
		// cleared in every constructor so no parent is carried into the new record.
		_masterparentcontact = null;
		if( !RecordHasValidNonTransientValue( ContactId ) )
		{
			ContactId = Guid.NewGuid();
		}
	}

	/// <summary>
	/// The base constructor copies the source first; the key check below then assigns a Guid only
	/// if the result has no valid ContactId.
	/// </summary>
	public Contact( Contact sourceRecord )
		: base( sourceRecord )
	{
		_masterparentcontact = null;
		if( !RecordHasValidNonTransientValue( ContactId ) )
		{
			ContactId = Guid.NewGuid();
		}
	}

	/// <summary>
	/// A row loaded without a valid ContactId still gets a new Guid key.
	/// </summary>
	public Contact( DataRow row )
		: base( row )
	{
		_masterparentcontact = null;
		if( !RecordHasValidNonTransientValue( ContactId ) )
		{
			ContactId = Guid.NewGuid();
		}
	}

	#endregion Constructors

	#region RecordBase Overridden Methods

	public override RecordBase CopyShallow()
	{
		// The copy is always a PersonContact made by its copy constructor, so this record must
		// itself be a PersonContact.
		PersonContact temp = new PersonContact( (PersonContact) this );
		return temp;
	}

	public override RecordBase CopyDeep(Hashtable equivalences)
	{
		// On a top-level call a new map is created here, and that same map is passed to every
		// related-record CopyDeep call in CopyDeepHelper.
		if (null == equivalences)
		{
			equivalences = new Hashtable();
		}

		RecordBase temp = CopyShallow();
		// The shallow copy must exist before the helper runs, because each related copy is pointed
		// at its RecordId or at the copy object.
		CopyDeepHelper( (PersonContact) temp, equivalences );

		return temp;
	}

	/// <summary>
	/// A null description becomes RecordDisplayName, the type is always replaced, and null strong
	/// and context objects become this contact. PersonContact adds the last name to the keyword
	/// before calling this method.
	/// </summary>
	public override void PerformSearch( ISearchCriteria searchRequest, ArrayList searchList, string description, string type, string keyword, object contextObject, object strongObject, object activeObject )
	{
		if( null == description )
		{
			description = this.RecordDisplayName;
		}

		type = this.RecordTypeDisplayName;
		if( null == strongObject )
		{
			strongObject = this;
		}
		if( null == contextObject )
		{
			contextObject = this;
		}

		base.PerformSearch( searchRequest, searchList, description, type, keyword, contextObject, strongObject, activeObject );
	}

	#endregion RecordBase Overridden Methods

	#region Instance Methods (Public)


	static public ArrayList SelectContacts( DataSetBase database, RecordSelectCriteria selectCriteria )
	{
		// Selects from the contacts table returned by TableOf for ContactsTable.
		return database.TableOf(DataSetBase.RecordType.ContactsTable).SelectBase( selectCriteria );
	}

	static public object GetValueOrNull( DataRow resultRow )
	{
		// A DBNull cell comes back as null. The decoded column name is the same string that the
		// related-table filters in CopyDeepHelper use.
		object temporaryValue = resultRow[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ) ];
		return temporaryValue is DBNull ? null : temporaryValue;
	}

	static public object GetValueOrNullForVersion( DataRow resultRow, DataRowVersion desiredVersion )
	{
		// Version-specific variant of GetValueOrNull, for example to read the Original value
		// before saving.
		object temporaryValue = resultRow[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), desiredVersion ];
		return temporaryValue is DBNull ? null : temporaryValue;
	}

	public override Boolean HasPotentialParentInCollection()
	{
		// ParentContact checks this before any lookup, so a contact without a valid
		// ParentContactId is treated as having no parent.
		return ( RecordHasValidNonTransientValue( ParentContactId ) );
	}

	#endregion Instance Methods (Public)

	#region Instance Methods (Private)

	void CopyDeepHelper( PersonContact copy, Hashtable equivalences )
	{
		// With no database there is nothing to select from, so the copy gets no related records.
		PlannerDatabase masterDatabase = Database;
		if( masterDatabase != null )
		{
			RecordSelectCriteria selector;

			// ProjectResource.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			// Selects every work resource whose decoded contact column equals the source's
			// RecordId.
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( Resource2 currentProjectResource in masterDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable).SelectBase( selector ) )
			{
				// The three-argument CopyDeep receives the related record, the link column name
				// and the shared map; a null result skips the relinking step.
				Resource2 Copy_currentProjectResource = (Resource2) CopyDeep( currentProjectResource, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentProjectResource )
				{
					// Rewrites the link column so the copied resource belongs to the new contact
					// and not to the source.
					Copy_currentProjectResource[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ) ] = copy.RecordId;
				}
			}

			// Contact.MasterParentContact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			// Child contacts are found through the parent-link column, the same column
			// GetChildRecords filters on.
			selector.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( PersonContact currentChildContact in masterDatabase.TableOf(DataSetBase.RecordType.ContactsTable).SelectBase( selector ) )
			{
				// Unlike the column rewrites used for most tables, each copied child is relinked
				// by setting its MasterParentContact property to the copy object.
				PersonContact Copy_currentChildContact = (PersonContact) CopyDeep( currentChildContact, StringDecoder.DecodeString( "\n;(?4.\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentChildContact )
				{
					Copy_currentChildContact.MasterParentContact = copy;
				}
			}

			// ContactAddress.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			// Addresses, emails, phones, dates and discussions follow the same pattern: select by
			// contact column, copy with the shared map, then write copy.RecordId into that column.
			foreach( Address currentContactAddress in masterDatabase.TableOf(DataSetBase.RecordType.ContactAddressTable).SelectBase( selector ) )
			{
				Address Copy_currentContactAddress = (Address) CopyDeep( currentContactAddress, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactAddress )
				{
					Copy_currentContactAddress[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ) ] = copy.RecordId;
				}
			}

			// ContactEmail.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( EmailRecord currentContactEmail in masterDatabase.TableOf(DataSetBase.RecordType.ContactEmailTable).SelectBase( selector ) )
			{
				EmailRecord Copy_currentContactEmail = (EmailRecord) CopyDeep( currentContactEmail, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactEmail )
				{
					Copy_currentContactEmail[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ) ] = copy.RecordId;
				}
			}

			// ContactPhone.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( Phone currentContactPhone in masterDatabase.TableOf(DataSetBase.RecordType.ContactPhonesTable).SelectBase( selector ) )
			{
				Phone Copy_currentContactPhone = (Phone) CopyDeep( currentContactPhone, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactPhone )
				{
					Copy_currentContactPhone[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ) ] = copy.RecordId;
				}
			}

			// ContactWeb.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			// Web addresses are relinked through their Contact property, set to the copy object,
			// instead of by writing the raw column.
			foreach( WebAddress currentContactWeb in masterDatabase.TableOf(DataSetBase.RecordType.ContactWebTable).SelectBase( selector ) )
			{
				WebAddress Copy_currentContactWeb = (WebAddress) CopyDeep( currentContactWeb, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactWeb )
				{
					Copy_currentContactWeb.Contact = copy;
				}
			}

			// ContactDate.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( DateRecordItem currentContactDate in masterDatabase.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).SelectBase( selector ) )
			{
				DateRecordItem Copy_currentContactDate = (DateRecordItem) CopyDeep( currentContactDate, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactDate )
				{
					Copy_currentContactDate[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ) ] = copy.RecordId;
				}
			}

			// DiscussionItem.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( ContactDiscussion currentDiscussionItem in masterDatabase.TableOf(DataSetBase.RecordType.ContactDiscussionsTable).SelectBase( selector ) )
			{
				ContactDiscussion Copy_currentDiscussionItem = (ContactDiscussion) CopyDeep( currentDiscussionItem, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentDiscussionItem )
				{
					Copy_currentDiscussionItem[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ) ] = copy.RecordId;
				}
			}

			// ContactHistoryEntry.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			// History entries are also relinked through the Contact property, like web addresses.
			foreach( HistoryEntry currentContactHistoryEntry in masterDatabase.TableOf(DataSetBase.RecordType.ContactHistoryTable).SelectBase( selector ) )
			{
				HistoryEntry Copy_currentContactHistoryEntry = (HistoryEntry) CopyDeep( currentContactHistoryEntry, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactHistoryEntry )
				{
					Copy_currentContactHistoryEntry.Contact = copy;
				}
			}
		}
	}

	#endregion Instance Methods (Private)

	#region Instance Methods (Protected)
	
	/// <summary>
	/// Runs a restricted search on each related table, in the same order as CopyDeepHelper, limited
	/// to rows linked to this contact. A table is searched only while ContinueSearch is true and
	/// IsNotTopSearchableTable returns true for it. Once ContinueSearch turns false, none of the
	/// remaining tables are visited.
	/// </summary>
	protected override void DeepSearchHelper( ISearchCriteria deepSearchRequest, String keywords, object contextObject, object activeObject )
	{
		
		PlannerDatabase masterDatabase = Database;
		if( masterDatabase != null )
		{
			// ContinueSearch is checked again before each table, so a request that stops during
			// one table's search goes no further.
			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				// Passes this contact together with the caller's context and active objects to the
				// table search.
				masterDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.ContactsTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				// Child contacts are searched through the parent-link column, so a contact search
				// reaches its direct children.
				selector.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.TableOf(DataSetBase.RecordType.ContactsTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.ContactAddressTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.TableOf(DataSetBase.RecordType.ContactAddressTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.ContactEmailTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.TableOf(DataSetBase.RecordType.ContactEmailTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.ContactPhonesTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.TableOf(DataSetBase.RecordType.ContactPhonesTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.ContactWebTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.TableOf(DataSetBase.RecordType.ContactWebTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.ContactImportantDatesTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.ContactDiscussionsTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.TableOf(DataSetBase.RecordType.ContactDiscussionsTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.TableOf(DataSetBase.RecordType.ContactHistoryTable) ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.TableOf(DataSetBase.RecordType.ContactHistoryTable).Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}
		}
	}

	#endregion Instance Methods (Protected)

	#region Hierarchy Methods



	/// <summary>
	/// No values are pushed from a contact to the given record.
	/// </summary>
	public override void PropagateValues( RecordBase record )
	{
	}

	public override ArrayList GetChildRecords()
	{
		if( DatabaseTable != null )
		{
			RecordSelectCriteria selector = new RecordSelectCriteria( true );
			// Children are the contacts whose parent-link column equals ContactId, selected from
			// this record's own table.
			selector.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, ContactId );
			return DatabaseTable.SelectBase( selector );
		}
		// Without a bound table the base implementation decides what the children are.
		return base.GetChildRecords();
	}

	#endregion Hierarchy Methods
}

#endregion Contact Derived Record
