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
		_masterparentcontact = null;
		if( !RecordHasValidNonTransientValue( ContactId ) )
		{
			ContactId = Guid.NewGuid();
		}
	}

	public Contact( Contact sourceRecord )
		: base( sourceRecord )
	{
		_masterparentcontact = null;
		if( !RecordHasValidNonTransientValue( ContactId ) )
		{
			ContactId = Guid.NewGuid();
		}
	}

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
		PersonContact temp = new PersonContact( (PersonContact) this );
		return temp;
	}

	public override RecordBase CopyDeep(Hashtable equivalences)
	{
		if (null == equivalences)
		{
			equivalences = new Hashtable();
		}

		RecordBase temp = CopyShallow();
		CopyDeepHelper( (PersonContact) temp, equivalences );

		return temp;
	}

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
		return database.Tables.Contact.SelectBase( selectCriteria );
	}

	static public object GetValueOrNull( DataRow resultRow )
	{
		object temporaryValue = resultRow[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ) ];
		return temporaryValue is DBNull ? null : temporaryValue;
	}

	static public object GetValueOrNullForVersion( DataRow resultRow, DataRowVersion desiredVersion )
	{
		object temporaryValue = resultRow[ StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), desiredVersion ];
		return temporaryValue is DBNull ? null : temporaryValue;
	}

	public override Boolean HasPotentialParentInCollection()
	{
		return ( RecordHasValidNonTransientValue( ParentContactId ) );
	}

	#endregion Instance Methods (Public)

	#region Instance Methods (Private)

	void CopyDeepHelper( PersonContact copy, Hashtable equivalences )
	{
		PlannerDatabase masterDatabase = Database;
		if( masterDatabase != null )
		{
			RecordSelectCriteria selector;

			// ProjectResource.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectResource currentProjectResource in masterDatabase.Tables.ProjectResource.SelectBase( selector ) )
			{
				ProjectResource Copy_currentProjectResource = (ProjectResource) SelectByPrimaryKey_Existing( currentProjectResource, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentProjectResource )
				{
					Copy_currentProjectResource.Contact = copy;
				}
			}

			// Contact.MasterParentContact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( PersonContact currentChildContact in masterDatabase.Tables.Contact.SelectBase( selector ) )
			{
				PersonContact Copy_currentChildContact = (PersonContact) SelectByPrimaryKey_Existing( currentChildContact, StringDecoder.DecodeString( "\n;(?4.\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentChildContact )
				{
					Copy_currentChildContact.MasterParentContact = copy;
				}
			}

			// ContactAddress.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( Address currentContactAddress in masterDatabase.Tables.ContactAddress.SelectBase( selector ) )
			{
				Address Copy_currentContactAddress = (Address) SelectByPrimaryKey_Existing( currentContactAddress, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactAddress )
				{
					Copy_currentContactAddress.Contact = copy;
				}
			}

			// ContactEmail.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( EmailRecord currentContactEmail in masterDatabase.Tables.ContactEmail.SelectBase( selector ) )
			{
				EmailRecord Copy_currentContactEmail = (EmailRecord) SelectByPrimaryKey_Existing( currentContactEmail, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactEmail )
				{
					Copy_currentContactEmail.Contact = copy;
				}
			}

			// ContactPhone.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( Phone currentContactPhone in masterDatabase.Tables.ContactPhone.SelectBase( selector ) )
			{
				Phone Copy_currentContactPhone = (Phone) SelectByPrimaryKey_Existing( currentContactPhone, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactPhone )
				{
					Copy_currentContactPhone.Contact = copy;
				}
			}

			// ContactWeb.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( WebAddress currentContactWeb in masterDatabase.Tables.ContactWeb.SelectBase( selector ) )
			{
				WebAddress Copy_currentContactWeb = (WebAddress) SelectByPrimaryKey_Existing( currentContactWeb, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactWeb )
				{
					Copy_currentContactWeb.Contact = copy;
				}
			}

			// ContactDate.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( DateRecordItem currentContactDate in masterDatabase.Tables.ContactDate.SelectBase( selector ) )
			{
				DateRecordItem Copy_currentContactDate = (DateRecordItem) SelectByPrimaryKey_Existing( currentContactDate, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactDate )
				{
					Copy_currentContactDate.Contact = copy;
				}
			}

			// DiscussionItem.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( ContactDiscussionRecord currentDiscussionItem in masterDatabase.Tables.DiscussionItem.SelectBase( selector ) )
			{
				ContactDiscussionRecord Copy_currentDiscussionItem = (ContactDiscussionRecord) SelectByPrimaryKey_Existing( currentDiscussionItem, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentDiscussionItem )
				{
					Copy_currentDiscussionItem.Contact = copy;
				}
			}

			// ContactHistoryEntry.Contact Foreign Key Resolution
			selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
			foreach( HistoryEntry currentContactHistoryEntry in masterDatabase.Tables.ContactHistoryEntry.SelectBase( selector ) )
			{
				HistoryEntry Copy_currentContactHistoryEntry = (HistoryEntry) SelectByPrimaryKey_Existing( currentContactHistoryEntry, StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), equivalences );
				if( null != Copy_currentContactHistoryEntry )
				{
					Copy_currentContactHistoryEntry.Contact = copy;
				}
			}
		}
	}

	#endregion Instance Methods (Private)

	#region Instance Methods (Protected)
	
	protected override void DeepSearchHelper( ISearchCriteria deepSearchRequest, String keywords, object contextObject, object activeObject )
	{
		
		PlannerDatabase masterDatabase = Database;
		if( masterDatabase != null )
		{
			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.ProjectResource ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.ProjectResource.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.Contact ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.Contact.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.ContactAddress ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.ContactAddress.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.ContactEmail ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.ContactEmail.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.ContactPhone ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.ContactPhone.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.ContactWeb ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.ContactWeb.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.ContactDate ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.ContactDate.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.DiscussionItem ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.DiscussionItem.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}

			if( ( deepSearchRequest.ContinueSearch ) && masterDatabase.IsNotTopSearchableTable( masterDatabase.Tables.ContactHistoryEntry ) )
			{
				RecordSelectCriteria selector;

				selector = new RecordSelectCriteria( true );
				selector.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, RecordId );
				masterDatabase.Tables.ContactHistoryEntry.Search( selector, deepSearchRequest, keywords, this, contextObject, activeObject );
			}
		}
	}

	#endregion Instance Methods (Protected)

	#region Hierarchy Methods



	public override void PropagateValues( RecordBase record )
	{
	}

	public override ArrayList GetChildRecords()
	{
		if( DatabaseTable != null )
		{
			RecordSelectCriteria selector = new RecordSelectCriteria( true );
			selector.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, ContactId );
			return DatabaseTable.SelectBase( selector );
		}
		return base.GetChildRecords();
	}

	#endregion Hierarchy Methods
}

#endregion Contact Derived Record
