using Dalriza.Record;

using Dalriza.Achieve.CRM;

using Dalriza.Achieve;

using System;
using System.Collections;
using System.Data;
using System.Security.Principal;
using System.Windows.Forms;

/// <summary>
///	<para>
/// 		The purpose of this class is to encapsulate the email specific 
///		behaviors of the record.
///		These behaviors are related to special object accessors used by the UI models.
///	</para>
/// </summary>
public partial class Email : RecordBase
{
	private PersonContact contactLazyLoad = null;
	private object currentContactKey;

	public Email( DataSetBase database )
	{
		database.TableOf(DataSetBase.RecordType.ContactEmailTable).InitializeRecord( this );
		if( !RecordBase.IsKeyValueValid( EmailId ) )
		{
			EmailId = Guid.NewGuid();
		}
	}

	public Email( Email source )
	{
		PlannerDatabase database = (PlannerDatabase)source.Database;
		if( database == null )
		{
			throw new System.ArgumentException( Dalriza.Achieve.Framework.EncodingLookup.LookupText( Dalriza.Achieve.Framework.IdEncoding.Class_Called_On_Deleted_Record));
		}
		database.TableOf(DataSetBase.RecordType.ContactEmailTable).DuplicateRecord( source, this );	   
		if( !RecordBase.IsKeyValueValid( EmailId ) )
		{
			EmailId = Guid.NewGuid();
		}
	}

	public Email( System.Data.DataRow row ) : base( row ) 
	{
		if( !RecordBase.IsKeyValueValid( EmailId ) )
		{
			EmailId = Guid.NewGuid();
		}
	}

	public override RecordBase CopyShallow()
	{
		EmailRecord newRecord = new EmailRecord( (EmailRecord)this );
		return newRecord;
	}

	public override RecordBase CopyDeep( System.Collections.Hashtable copyDictionary )
	{
		if ( copyDictionary == null)
		{
			copyDictionary = new System.Collections.Hashtable();
		}
		RecordBase newThis = CopyShallow();
		TransferData( (EmailRecord)newThis, copyDictionary );
		return newThis;
	}

	public override void PerformSearch( ISearchCriteria dataStore, System.Collections.ArrayList propertiesToFind, string label, string recordType, string recordCategory, object returnedRecord, object parentRecord, object parentDataGridRecord )
	{
		if ( label == null )
		{
			label = RecordDisplayName;
		}
		recordType = RecordTypeDisplayName;
		if( parentRecord == null )
		{
			parentRecord = this;
		}
		if( returnedRecord == null )
		{
			returnedRecord = this;
		}

		base.PerformSearch( dataStore, propertiesToFind, label, recordType, recordCategory, returnedRecord, parentRecord, parentDataGridRecord );
	}

	/// <summary>
	/// <para>
	///		The factory routine for the class manufactures an element of the class by id.
	/// </para>
	/// </summary>
	/// <param name="database">The database the element is read from.</param>
	/// <param name="myId">The id of the element.</param>
	/// <returns>The manufactured element</returns>
	public static EmailRecord FindEmailById( DataSetBase database, System.Guid myId)
	{
		return (EmailRecord)database.TableOf(DataSetBase.RecordType.ContactEmailTable)[ myId];
	}

	/// <summary>
	/// <para>
	///		Retrieve a collection of the Email Data Elements from the database
	/// </para>
	/// </summary>
	/// <returns>An array list of the manufactured Email data elements</returns>
	public static System.Collections.ArrayList SelectEmails( DataSetBase database, RecordSelectCriteria queryFilter)
	{
		return database.TableOf(DataSetBase.RecordType.ContactEmailTable).Select( queryFilter);
	}

	public static object GetEmailRowValue( System.Data.DataRow row )
	{
		object temp = row[Email.Columns.EmailId];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}

	public static object GetEmailRowValueVersion( System.Data.DataRow row, System.Data.DataRowVersion version )
	{
		object temp = row[Email.Columns.EmailId, version];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}

	private void TransferData( EmailRecord newRecord, System.Collections.Hashtable copyDictionary )
	{
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if( dataSet != null)
		{
			PlannerDatabase temp = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if ( temp != null )
			{
				SetDatabaseTable( temp.TableOf(DataSetBase.RecordType.ContactEmailTable));
			}
		}
	}
	#region Base Implementation
	#region Properties
	#endregion //Properties
	#endregion //Base Implementation
	#region Properties
	[PropertyMapping("Type")]
	public virtual int TypeAsint
	{
		get
		{
			return (int)Type;
		}
		set
		{
			Type = (Dalriza.Achieve.CRM.EmailType)value;
		}
	}
	#endregion //Properties

	public virtual PersonContact Contact
	{
		get
		{	
			System.Guid keyValue = ContactId;
			if( contactLazyLoad != null)
			{
				if( keyValue != null && keyValue.Equals( currentContactKey))
				{
					return contactLazyLoad;
				}
				else
				{
					contactLazyLoad = null;
					currentContactKey = keyValue;
				}
			}
			PlannerDatabase myDatabase = (PlannerDatabase)Database;
			if( myDatabase != null)
			{
				contactLazyLoad = (PersonContact)myDatabase.TableOf(DataSetBase.RecordType.ContactsTable)[ keyValue];
				currentContactKey = keyValue;
			}

			return contactLazyLoad;
		}
	}

	#region Base Implementation
	#region Properties
	/// <summary>
	///  Get the constant record type.
	/// </summary>
	public override int RecordType
	{
		get { return EmailRecordTypeCode(); }
	}
	#endregion //Properties
	#endregion //Base Implementation

	/// <summary>
	///  Get the constant record type code.
	/// </summary>
	public static int EmailRecordTypeCode()
	{
		return 49;
	}

	/// <summary>
	///  Get the type specific collection for this record.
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

	/// <summary>
	///  Get the type specific database for this record.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase)DatabaseBase;
		}
	}

	#region Base Implementation
	#region Properties
	/// <summary>
	///  Get description of the entity.
	/// </summary>
	public override string RecordTypeDisplayName
	{
		get
		{
			return Email.DisplayIdText;
		}
	}

	public override string RecordDisplayName
	{
		get
		{
			return string.Empty;
		}
	}
	#endregion //Properties
	#endregion //Base Implementation
}// End Class Email

/// <summary>
///	<para>
/// 		The purpose of this class is to encapsulate the concrete email record.
///	</para>
/// </summary>
public class EmailRecord : Email
{

	public EmailRecord( PlannerDatabase database ) : 
			base( database ) 
	{
		InitializeSpecific();
	}

	public EmailRecord( EmailRecord source ) : base( source ) 
	{
		InitializeSpecific();
	}

	public EmailRecord( System.Data.DataRow row ) : base( row ) 
	{
	}


	/// <summary>
	///  Do specific construction
	/// </summary>
	private void InitializeSpecific()
	{
	}

	/// <summary>
	///  Gets or sets whether this is the primary address; a primary address is passed on to its contact.
	/// </summary>
	public override bool IsPrimary
	{
		get
		{
			return base.IsPrimary;
		}
		set
		{
			base.IsPrimary = value;
			if( value )
			{
				PersonContact contact = Contact;
				if( contact != null )
				{
					contact.SetPrimaryEmailAddress( this );
				}
			}
		}
	}
}// End Class EmailRecord
