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
/// 		The purpose of this class is to encapsulate the contact history specific 
///		behaviors of the record.
///		These behaviors are related to special object accessors used by the UI models.
///	</para>
/// </summary>
public partial class ContactHistory : RecordBase
{
	private PersonContact contactLazyLoad = null;
	private object currentContactKey;
	private ContactHistoryEntry topLevel = null;
	private object currentTopLevelKey;
	private ContactHistoryChildren cachedSiblings;

	public ContactHistory( DataSetBase database )
	{
		database.RecordOperations.ContactHistory.InitializeBase( this );
		if( !RecordBase.IsKeyValueValid( HistoryEntryId ) )
		{
			HistoryEntryId = Guid.NewGuid();
		}
	}

	public ContactHistory( ContactHistory source )
	{
		PlannerDatabase database = (PlannerDatabase)source.Database;
		if( database == null )
		{
			throw new System.ArgumentException( Dalriza.Achieve.Framework.EncodingLookup.LookupText( Dalriza.Achieve.Framework.IdEncoding.Class_Called_On_Deleted_Record));
		}
		database.RecordOperations.ContactHistory.DuplicateBase( source, this );	   
		if( !RecordBase.IsKeyValueValid( HistoryEntryId ) )
		{
			HistoryEntryId = Guid.NewGuid();
		}
	}

	public ContactHistory( System.Data.DataRow row ) : base( row ) 
	{
		if( !RecordBase.IsKeyValueValid( HistoryEntryId ) )
		{
			HistoryEntryId = Guid.NewGuid();
		}
	}

	public override RecordBase CopyShallow()
	{
		ContactHistoryEntry newRecord = new ContactHistoryEntry( (ContactHistoryEntry)this );
		return newRecord;
	}

	public override RecordBase CopyDeep( System.Collections.Hashtable copyDictionary )
	{
		if ( copyDictionary == null)
		{
			copyDictionary = new System.Collections.Hashtable();
		}
		RecordBase newThis = CopyShallow();
		HierarchyFix( (ContactHistoryEntry)newThis, copyDictionary );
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
	///  Save parent state.
	/// </summary>
	public override object SaveParentState()
	{
		return new ContactHistoryParentState( ParentHistoryEntryId, this);
	}

	/// <summary>
	///  Restore parent state.
	/// </summary>
	public override void RestoreParentState( object state )
	{
		ContactHistoryParentState s = state as ContactHistoryParentState;
		if( s != null )
		{
			s.RestoreState(this);
		}
		else
		{
			base.RestoreParentState( state );
		}
	}

	/// <summary>
	/// <para>
	///		The factory routine for the class manufactures an element of the class by id.
	/// </para>
	/// </summary>
	/// <param name="database">The database the element is read from.</param>
	/// <param name="myId">The id of the element.</param>
	/// <returns>The manufactured element</returns>
	public static ContactHistoryEntry FindHistoryById( DataSetBase database, System.Guid myId)
	{
		return database.RecordOperations.ContactHistory.SelectOneRecordFromDatabase( myId);
	}

	/// <summary>
	/// <para>
	///		Retrieve a collection of the ContactHistory Data Elements from the database
	/// </para>
	/// </summary>
	/// <returns>An array list of the manufactured ContactHistory data elements</returns>
	public static System.Collections.ArrayList SelectHistory( DataSetBase database, RecordSelectCriteria queryFilter)
	{
		return database.RecordOperations.ContactHistory.SelectRecordsFromDatabase( queryFilter);
	}

	public static object GetHistoryRowValue( System.Data.DataRow row )
	{
		object temp = row[ContactHistory.Columns.HistoryEntryId];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}

	public static object GetHistoryRowValueVersion( System.Data.DataRow row, System.Data.DataRowVersion version )
	{
		object temp = row[ContactHistory.Columns.HistoryEntryId, version];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}
	public override bool HasPotentialParentInCollection()
	{
		return RecordBase.IsKeyValueValid(ParentHistoryEntryId);
	}

	/// <summary>
	/// Copies the child entries of this record and attaches them to the new parent.
	/// </summary>
	/// <param name="newParent">The copy that becomes the parent of the copied children.</param>
	/// <param name="propagationDictionary">The records already copied.</param>
	private void HierarchyFix( ContactHistoryEntry newParent, System.Collections.Hashtable propagationDictionary)
	{
		PlannerDatabase myDatabase = (PlannerDatabase)Database;
		if( myDatabase != null)
		{	
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true);
			criteria.AddFilter( ContactHistory.Columns.ParentHistoryEntryId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			foreach( ContactHistoryEntry walker in myDatabase.RecordOperations.ContactHistory.SelectRecordsFromDatabase( criteria))
			{
				ContactHistoryEntry myClone =  (ContactHistoryEntry)CopyDeepHelper( walker, ContactHistory.Columns.ParentHistoryEntryId, propagationDictionary);
				if( myClone != null)
				{
					myClone.MasterParentEntry = newParent;
				}
			}
		}
	}

	protected override void DeepSearchHelper( ISearchCriteria searchProperty, string searchId, object returnedRecord, object parentRecord)
	{
		PlannerDatabase database = (PlannerDatabase)Database;
		if ( database != null)
		{
			if ( searchProperty.ContinueSearch && database.IsNotTopSearchableTable( database.ContactHistoryTableData))
			{
				Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria( true);
				selectCriteria.AddFilter( ContactHistory.Columns.ParentHistoryEntryId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
				database.ContactHistoryTableData.Search( selectCriteria, searchProperty, searchId, this, returnedRecord, parentRecord);
			}
		}
	}

	public override void SetExpansionState( bool state)
	{
		IsExpanded =  state;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	public override void PropagateValues(RecordBase newParent)
	{
		ContactHistory myRow = newParent as ContactHistory;
		if( myRow != null)
		{
			if( !this.ContactId.Equals( myRow.ContactId))
			{
				this.ContactId = myRow.ContactId;
			}

		}
	}

	public override System.Collections.ArrayList GetChildRecords()
	{
		if( DatabaseTable != null)
		{
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true);
			criteria.AddFilter( ContactHistory.Columns.ParentHistoryEntryId, Dalriza.Record.RecordFilterOperator.Equal, HistoryEntryId);
			return DatabaseTable.SelectBase( criteria);
		}

		return base.GetChildRecords();
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if( dataSet != null)
		{
			PlannerDatabase temp = (PlannerDatabase)dataSet.ExtendedProperties[Partition.DatabaseTag];
			if ( temp != null )
			{
				SetDatabaseTable( temp.ContactHistoryTableData);
			}
		}
	}

	protected override void ParentChanged()
	{
		base.ParentChanged();

		// If we've got a parent, we can propagate some values.
		ContactHistory newParent = (ContactHistory)ParentRecord;
		if( newParent != null)
		{
			PropagateValues( newParent);
		}
	}

	#region Base Implementation
	#region Properties
	/// <summary>
	///  the  Parent Id
	/// </summary>
	public virtual ContactHistoryEntry ParentContactHistoryEntry
	{
		get
		{
			RecordBase parent = null;
			if( HasPotentialParentInCollection())
			{
				if ( Collection != null )
				{
					parent = Collection.GetParentRecord( this);
				}

				DataSetBase myDatabase = Database;
				if ( parent == null && myDatabase != null)
				{
					parent = myDatabase.RecordOperations.ContactHistory.SelectOneRecordFromDatabase( ParentId);
				}
			}

			return (ContactHistoryEntry)parent;
		}
		set
		{
			SetParent( value);
		}
	}

	/// <summary>
	///  Get the parent record. 
	/// </summary>
	public override RecordBase ParentRecord
	{
		get
		{
			return ParentContactHistoryEntry;
		}
	}

	/// <summary>
	///  Get the parent key value.
	/// </summary>
	public override object ParentId
	{
		get
		{
			return ParentHistoryEntryId;
		}
	}

	[PropertyMapping("Type")]
	public virtual int TypeAsint
	{
		get
		{
			return (int)Type;
		}
		set
		{
			Type = (Dalriza.Achieve.CRM.ContactHistoryType)value;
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
			Context = (Dalriza.Achieve.CRM.ContactHistoryContext)value;
		}
	}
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
				contactLazyLoad = myDatabase.RecordOperations.Contact.SelectOneRecordFromDatabase( keyValue);
				currentContactKey = keyValue;
			}

			return contactLazyLoad;
		}
	}

	public virtual ContactHistoryEntry MasterParentEntry
	{
		get
		{	
			System.Guid keyValue = ParentHistoryEntryId;
			if( topLevel != null)
			{
				if( keyValue != null && keyValue.Equals( currentTopLevelKey))
				{
					return topLevel;
				}
				else
				{
					topLevel = null;
					currentTopLevelKey = keyValue;
				}
			}
			PlannerDatabase myDatabase = (PlannerDatabase)Database;
			if( myDatabase != null)
			{
				topLevel = myDatabase.RecordOperations.ContactHistory.SelectOneRecordFromDatabase( keyValue);
				currentTopLevelKey = keyValue;
			}

			return topLevel;
		}
	}

	public virtual ContactHistoryChildren Children
	{
		get
		{
			if( cachedSiblings == null)
			{
				cachedSiblings = CreateChildrenCollection();
			}
			return cachedSiblings;
		}
	}

	protected virtual ContactHistoryChildren CreateChildrenCollection()
	{
		return new ContactHistoryChildren( this);
	}

	[PropertyMapping("Subject")]
	public virtual ContactHistorySubjectCombo NameLevelExpansionCombo
	{
		get
		{
			return new ContactHistorySubjectCombo ( this);
		}
		set
		{
			if( value != null)
			{
				Subject = value.Name;	
				IsExpanded = value.IsExpanded; 	
			}
			else
			{
				Subject = System.String.Empty;	
				IsExpanded = true; 	
			}
		}
	}

	#region Base Implementation
	#region Properties
	/// <summary>
	///  Get the constant record type.
	/// </summary>
	public override int RecordType
	{
		get { return ContactHistoryRecordTypeCode(); }
	}
	#endregion //Properties
	#endregion //Base Implementation

	/// <summary>
	///  Get the constant record type code.
	/// </summary>
	public static int ContactHistoryRecordTypeCode()
	{
		return 54;
	}

	/// <summary>
	///  Get the type specific collection for this record.
	/// </summary>
	public virtual ContactHistoryCollection Collection
	{
		get
		{
			return (ContactHistoryCollection)ParentCollection;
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
			return "";
		}
	}

	public override string RecordDisplayName
	{
		get
		{
			return NameLevelExpansionCombo.Name;
		}
	}
	#endregion //Properties
	#endregion //Base Implementation

	#region Subclasses
	/// <summary>
	///  Save parent state.
	/// </summary>
	public class ContactHistoryParentState : ParentStateBase
	{
		private System.Guid contactId;

		public ContactHistoryParentState( object keyValue, ContactHistory record) : base( keyValue)
		{
			SaveState( record);
		}

		public virtual void SaveState( ContactHistory record)
		{
			base.SetKeyValue( record.ParentHistoryEntryId);
			contactId = record.ContactId;
		}

		public virtual void RestoreState( ContactHistory record)
		{
			record.ParentHistoryEntryId = (System.Guid)base.GetKeyValue();
			record.ContactId = contactId;
		}
	}// End Subclass ContactHistoryParentState
	#endregion
}// End Class ContactHistory

/// <summary>
///	<para>
/// 		The purpose of this class is to encapsulate the concrete contact history entry
///		and the way it is opened in the UI.
///	</para>
/// </summary>
public class ContactHistoryEntry : ContactHistory, IInformationFormHost
{

	public ContactHistoryEntry( PlannerDatabase database ) : 
			base( database ) 
	{
		InitializeSpecific();
	}

	public ContactHistoryEntry( ContactHistoryEntry source ) : base( source ) 
	{
		InitializeSpecific();
	}

	public ContactHistoryEntry( System.Data.DataRow row ) : base( row ) 
	{
	}


	/// <summary>
	///  Do some more initialization.
	/// </summary>
	private void InitializeSpecific()
	{
	}

	/// <summary>
	/// Gets a value indicating whether ContactHistory can be displayed in External MainForm.
	/// </summary>
	public bool CanDisplayInMainForm
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Gets the Id for the FindDisplay view this object belongs.
	/// </summary>
	public int FindDisplayViewContainerId
	{
		get
		{
			return 8;
		}
	}

	/// <summary>
	/// Gets a value indicating whether ContactHistory can open IForm.
	/// </summary>
	public bool CanOpenInformationForm
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Gets InformationFormDetails for ContactHistory.
	/// </summary>
	/// <param name="recordId">This Object's RecordId.</param>
	/// <param name="infoFormTypeId">This Object's InformationForm Type Id.</param>
	/// <param name="infoFormType">This Object's InformationForm Type.</param>
	public void GetInformationFormDetails(out object recordId, out int infoFormTypeId, out Type infoFormType)
	{
		recordId = RecordId;
		infoFormTypeId = 140;
		infoFormType = typeof(ContactHistoryForm);
	}
}// End Class ContactHistoryEntry
