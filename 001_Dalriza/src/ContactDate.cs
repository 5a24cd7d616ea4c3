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
/// 		The purpose of this class is to encapsulate the contact date specific 
///		behaviors of the record.
///		These behaviors are related to special object accessors used by the UI models.
///	</para>
/// </summary>
public partial class DateRecord : RecordBase
{
	private PersonContact contactLazyLoad = null;
	private object currentContactKey;

	public DateRecord( DataSetBase database )
	{
		database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).InitializeRecord( this );
		if( !RecordBase.IsKeyValueValid( DateId ) )
		{
			DateId = Guid.NewGuid();
		}
	}

	public DateRecord( DateRecord source )
	{
		PlannerDatabase database = (PlannerDatabase)source.Database;
		if( database == null )
		{
			throw new System.ArgumentException( Dalriza.Achieve.Framework.EncodingLookup.LookupText( Dalriza.Achieve.Framework.IdEncoding.Class_Called_On_Deleted_Record));
		}
		database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).DuplicateRecord( source, this );	   
		if( !RecordBase.IsKeyValueValid( DateId ) )
		{
			DateId = Guid.NewGuid();
		}
	}

	public DateRecord( System.Data.DataRow row ) : base( row ) 
	{
		if( !RecordBase.IsKeyValueValid( DateId ) )
		{
			DateId = Guid.NewGuid();
		}
	}

	public override RecordBase CopyShallow()
	{
		DateRecordItem newRecord = new DateRecordItem( (DateRecordItem)this );
		return newRecord;
	}

	public override RecordBase CopyDeep( System.Collections.Hashtable copyDictionary )
	{
		if ( copyDictionary == null)
		{
			copyDictionary = new System.Collections.Hashtable();
		}
		RecordBase newThis = CopyShallow();
		TransferData( (DateRecordItem)newThis, copyDictionary );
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
	public static DateRecordItem FindDateRecordById( DataSetBase database, System.Guid myId)
	{
		return (DateRecordItem)database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable)[ myId];
	}

	/// <summary>
	/// <para>
	///		Retrieve a collection of the DateRecord Data Elements from the database
	/// </para>
	/// </summary>
	/// <returns>An array list of the manufactured DateRecord data elements</returns>
	public static System.Collections.ArrayList SelectDateRecords( DataSetBase database, RecordSelectCriteria queryFilter)
	{
		return database.TableOf(DataSetBase.RecordType.ContactImportantDatesTable).Select( queryFilter);
	}

	public static object GetDateRecordRowValue( System.Data.DataRow row )
	{
		object temp = row[DateRecord.Columns.DateId];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}

	public static object GetDateRecordRowValueVersion( System.Data.DataRow row, System.Data.DataRowVersion version )
	{
		object temp = row[DateRecord.Columns.DateId, version];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}

	private void TransferData( DateRecordItem newRecord, System.Collections.Hashtable copyDictionary )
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
				SetDatabaseTable( temp.TableOf(DataSetBase.RecordType.ContactImportantDatesTable));
			}
		}
	}
	#region Base Implementation
	#region Properties
	#endregion //Properties
	#endregion //Base Implementation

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
		get { return DateRecordTypeCode(); }
	}
	#endregion //Properties
	#endregion //Base Implementation

	/// <summary>
	///  Get the constant record type code.
	/// </summary>
	public static int DateRecordTypeCode()
	{
		return 52;
	}

	/// <summary>
	///  Get the type specific collection for this record.
	/// </summary>
	public virtual DateRecordCollection Collection
	{
		get
		{
			return (DateRecordCollection)ParentCollection;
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
			return DateRecord.DisplayIdText;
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
}// End Class DateRecord

/// <summary>
///	<para>
/// 		The purpose of this class is to encapsulate the concrete contact date record.
///	</para>
/// </summary>
public class DateRecordItem : DateRecord
{

	public DateRecordItem( PlannerDatabase database ) : 
			base( database ) 
	{
		InitializeSpecific();
	}

	public DateRecordItem( DateRecordItem source ) : base( source ) 
	{
		InitializeSpecific();
	}

	public DateRecordItem( System.Data.DataRow row ) : base( row ) 
	{
	}


	/// <summary>
	///  Do specific construction
	/// </summary>
	private void InitializeSpecific()
	{
	}
}// End Class DateRecordItem
