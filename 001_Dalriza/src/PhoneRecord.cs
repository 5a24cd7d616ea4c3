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
/// 		The purpose of this class is to encapsulate the contact phone specific 
///		behaviors of the record.
///		These behaviors are related to special object accessors used by the UI models.
///	</para>
/// </summary>
public partial class PhoneRecord : RecordBase
{
	private PersonContact contactLazyLoad = null;
	private object currentContactKey;

	public PhoneRecord( DataSetBase database )
	{
		database.RecordOperations.ContactPhone.InitializeBase( this );
		if( !RecordBase.IsKeyValueValid( PhoneId ) )
		{
			PhoneId = Guid.NewGuid();
		}
	}

	public PhoneRecord( PhoneRecord source )
	{
		PlannerDatabase database = (PlannerDatabase)source.Database;
		if( database == null )
		{
			throw new System.ArgumentException( Dalriza.Achieve.Framework.EncodingLookup.LookupText( Dalriza.Achieve.Framework.IdEncoding.Class_Called_On_Deleted_Record));
		}
		database.RecordOperations.ContactPhone.DuplicateBase( source, this );	   
		if( !RecordBase.IsKeyValueValid( PhoneId ) )
		{
			PhoneId = Guid.NewGuid();
		}
	}

	public PhoneRecord( System.Data.DataRow row ) : base( row ) 
	{
		if( !RecordBase.IsKeyValueValid( PhoneId ) )
		{
			PhoneId = Guid.NewGuid();
		}
	}

	public override RecordBase CopyShallow()
	{
		PhoneNumber newRecord = new PhoneNumber( (PhoneNumber)this );
		return newRecord;
	}

	public override RecordBase CopyDeep( System.Collections.Hashtable copyDictionary )
	{
		if ( copyDictionary == null)
		{
			copyDictionary = new System.Collections.Hashtable();
		}
		RecordBase newThis = CopyShallow();
		TransferData( (PhoneNumber)newThis, copyDictionary );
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
	public static PhoneNumber FindPhoneRecordById( DataSetBase database, System.Guid myId)
	{
		return database.RecordOperations.ContactPhone.SelectOneRecordFromDatabase( myId);
	}

	/// <summary>
	/// <para>
	///		Retrieve a collection of the PhoneRecord Data Elements from the database
	/// </para>
	/// </summary>
	/// <returns>An array list of the manufactured PhoneRecord data elements</returns>
	public static System.Collections.ArrayList SelectPhoneRecords( DataSetBase database, RecordSelectCriteria queryFilter)
	{
		return database.RecordOperations.ContactPhone.SelectRecordsFromDatabase( queryFilter);
	}

	public static object GetPhoneRecordRowValue( System.Data.DataRow row )
	{
		object temp = row[PhoneRecord.Columns.PhoneId];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}

	public static object GetPhoneRecordRowValueVersion( System.Data.DataRow row, System.Data.DataRowVersion version )
	{
		object temp = row[PhoneRecord.Columns.PhoneId, version];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}

	private void TransferData( PhoneNumber newRecord, System.Collections.Hashtable copyDictionary )
	{
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if( dataSet != null)
		{
			PlannerDatabase temp = (PlannerDatabase)dataSet.ExtendedProperties[Partition.DatabaseTag];
			if ( temp != null )
			{
				SetDatabaseTable( temp.ContactPhoneTableData);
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
			Type = (Dalriza.Achieve.CRM.PhoneType)value;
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
				contactLazyLoad = myDatabase.RecordOperations.Contact.SelectOneRecordFromDatabase( keyValue);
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
		get { return PhoneRecordTypeCode(); }
	}
	#endregion //Properties
	#endregion //Base Implementation

	/// <summary>
	///  Get the constant record type code.
	/// </summary>
	public static int PhoneRecordTypeCode()
	{
		return 50;
	}

	/// <summary>
	///  Get the type specific collection for this record.
	/// </summary>
	public virtual PhoneRecordCollection Collection
	{
		get
		{
			return (PhoneRecordCollection)ParentCollection;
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
			return PhoneRecord.DisplayIdText;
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
}// End Class PhoneRecord
