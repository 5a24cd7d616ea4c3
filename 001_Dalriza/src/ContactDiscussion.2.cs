/*
 * Models contact discussions as a tree: each discussion points to its parent through
 * ParentContactDiscussionId and belongs to a contact through ContactId. Every constructor ends
 * with a valid DiscussionId, generating a new Guid when needed. When a record's parent changes,
 * the parent's ContactId is copied down, and SaveParentState/RestoreParentState keep and put back
 * both the parent link and the contact. The contact and the record named by the parent id are
 * loaded lazily and cached against the key they were loaded for. Deep copies and searches walk
 * child discussions found by parent id, and the nested prioritizer groups discussions sharing a
 * contact and a parent.
 */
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
/// 		The purpose of this class is to encapsulate the contact discussion specific 
///		behaviors of the record.
///		These behaviors are related to special object accessors used by the UI models.
///	</para>
/// </summary>
public partial class ContactDiscussion : RecordBase
{
	/// <summary>
	/// Cached contact and the key it was loaded for; the Contact getter compares the current
	/// ContactId with currentContactKey and reloads when they differ.
	/// </summary>
	private PersonContact contactLazyLoad = null;
	private object currentContactKey;
	/// <summary>
	/// Same caching pair for the record named by ParentContactDiscussionId, used by
	/// MasterParentDiscussion.
	/// </summary>
	private ContactDiscussionRecord topLevel = null;
	private object currentTopLevelKey;
	/// <summary>
	/// Built on the first read of Children and reused for the rest of this object's life.
	/// </summary>
	private ContactDiscussionChildren cachedSiblings;

	/// <summary>
	/// The database's discussion operations set up the new record first; if DiscussionId is still
	/// not a valid key afterwards, a fresh Guid is assigned.
	/// </summary>
	public ContactDiscussion( DataSetBase database )
	{
		database.RecordOperations.ContactDiscussion.InitializeBase( this );
		if( !RecordBase.IsKeyValueValid( DiscussionId ) )
		{
			DiscussionId = Guid.NewGuid();
		}
	}

	/// <summary>
	/// The copy needs the source's database, so a source whose Database is null throws
	/// ArgumentException before anything is duplicated.
	/// </summary>
	public ContactDiscussion( ContactDiscussion source )
	{
		PlannerDatabase database = (PlannerDatabase)source.Database;
		if( database == null )
		{
			throw new System.ArgumentException( Dalriza.Achieve.Framework.EncodingLookup.LookupText( Dalriza.Achieve.Framework.IdEncoding.Class_Called_On_Deleted_Record));
		}
		database.RecordOperations.ContactDiscussion.DuplicateBase( source, this );	   
		// Only an invalid key is replaced here; whether the copy keeps the source's DiscussionId
		// depends on DuplicateBase.
		if( !RecordBase.IsKeyValueValid( DiscussionId ) )
		{
			DiscussionId = Guid.NewGuid();
		}
	}

	/// <summary>
	/// Wraps an existing row; a row whose key is not valid gets a new Guid written into it during
	/// construction.
	/// </summary>
	public ContactDiscussion( System.Data.DataRow row ) : base( row ) 
	{
		if( !RecordBase.IsKeyValueValid( DiscussionId ) )
		{
			DiscussionId = Guid.NewGuid();
		}
	}

	public override RecordBase CopyShallow()
	{
		// Goes through the concrete copy constructor, so calling this on an instance that is not a
		// ContactDiscussionRecord throws InvalidCastException.
		ContactDiscussionRecord newRecord = new ContactDiscussionRecord( (ContactDiscussionRecord)this );
		return newRecord;
	}

	public override RecordBase CopyDeep( System.Collections.Hashtable copyDictionary )
	{
		// A null dictionary is replaced so HierarchyFix always has a table of records already
		// copied; the shallow copy is made first so it can become the parent of the copied
		// children.
		if ( copyDictionary == null)
		{
			copyDictionary = new System.Collections.Hashtable();
		}
		RecordBase newThis = CopyShallow();
		HierarchyFix( (ContactDiscussionRecord)newThis, copyDictionary );
		return newThis;
	}

	public override void PerformSearch( ISearchCriteria dataStore, System.Collections.ArrayList propertiesToFind, string label, string recordType, string recordCategory, object returnedRecord, object parentRecord, object parentDataGridRecord )
	{
		if ( label == null )
		{
			// A null label falls back to the title, and the record type is always overwritten with
			// RecordTypeDisplayName, whatever the caller passed.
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
		// The parent key goes to the base and is set again by SaveState, which also captures
		// ContactId, so a restore puts back both the parent link and the contact.
		return new ContactDiscussionParentState( ParentContactDiscussionId, this);
	}

	/// <summary>
	///  Restore parent state.
	/// </summary>
	public override void RestoreParentState( object state )
	{
		// Only state made by SaveParentState restores both fields; any other object is handled by
		// the base implementation.
		ContactDiscussionParentState s = state as ContactDiscussionParentState;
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
	public static ContactDiscussionRecord FindContactDiscussionById( DataSetBase database, System.Guid myId)
	{
		return database.RecordOperations.ContactDiscussion.SelectOneRecordFromDatabase( myId);
	}

	/// <summary>
	/// <para>
	///		Retrieve a collection of the ContactDiscussion Data Elements from the database
	/// </para>
	/// </summary>
	/// <returns>An array list of the manufactured ContactDiscussion data elements</returns>
	public static System.Collections.ArrayList SelectContactDiscussions( DataSetBase database, RecordSelectCriteria queryFilter)
	{
		return database.RecordOperations.ContactDiscussion.SelectRecordsFromDatabase( queryFilter);
	}

	public static object GetContactDiscussionRowValue( System.Data.DataRow row )
	{
		// DBNull is mapped to null so callers can detect a missing key with a plain null check.
		object temp = row[ContactDiscussion.Columns.ContactDiscussionId];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}

	public static object GetContactDiscussionRowValueVersion( System.Data.DataRow row, System.Data.DataRowVersion version )
	{
		// Same lookup for a chosen row version, for example DataRowVersion.Original to read the
		// key as it was before an edit.
		object temp = row[ContactDiscussion.Columns.ContactDiscussionId, version];
		if( temp is System.DBNull)
		{
			return null;
		}
		return temp;			
	}
	public override bool HasPotentialParentInCollection()
	{
		// ParentContactDiscussion performs no lookup and returns null unless this check passes.
		return RecordBase.IsKeyValueValid(ParentContactDiscussionId);
	}

	/// <summary>
	/// Copies the child discussions of this record and attaches them to the new parent.
	/// </summary>
	/// <param name="newParent">The copy that becomes the parent of the copied children.</param>
	/// <param name="propagationDictionary">The records already copied.</param>
	private void HierarchyFix( ContactDiscussionRecord newParent, System.Collections.Hashtable propagationDictionary)
	{
		PlannerDatabase myDatabase = (PlannerDatabase)Database;
		if( myDatabase != null)
		{	
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true);
			criteria.AddFilter( ContactDiscussion.Columns.ParentContactDiscussionId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
			// Children are read from the database, not from Collection, so children not loaded
			// into any collection are still found; each one is copied through CopyDeepHelper with
			// the dictionary passed along.
			foreach( ContactDiscussionRecord walker in myDatabase.RecordOperations.ContactDiscussion.SelectRecordsFromDatabase( criteria))
			{
				ContactDiscussionRecord myClone =  (ContactDiscussionRecord)CopyDeepHelper( walker, ContactDiscussion.Columns.ParentContactDiscussionId, propagationDictionary);
				if( myClone != null)
				{
					// Links each copied child to the new parent, so the copied subtree hangs under
					// the copy rather than under the original.
					myClone.MasterParentDiscussion = newParent;
				}
			}
		}
	}

	protected override void DeepSearchHelper( ISearchCriteria searchProperty, string searchId, object returnedRecord, object parentRecord)
	{
		PlannerDatabase database = (PlannerDatabase)Database;
		if ( database != null)
		{
			// Descends only while the search wants to continue and the discussion table is not the
			// top searchable table; this record is passed as the parent of any matches found among
			// its children.
			if ( searchProperty.ContinueSearch && database.IsNotTopSearchableTable( database.ContactDiscussionTableData))
			{
				Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria( true);
				selectCriteria.AddFilter( ContactDiscussion.Columns.ParentContactDiscussionId, Dalriza.Record.RecordFilterOperator.Equal, RecordId);
				database.ContactDiscussionTableData.Search( selectCriteria, searchProperty, searchId, this, returnedRecord, parentRecord);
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
		ContactDiscussion myRow = newParent as ContactDiscussion;
		if( myRow != null)
		{
			// Writes only when the ids differ, so an unchanged ContactId is not assigned again; a
			// parent of another type is ignored.
			if( !this.ContactId.Equals( myRow.ContactId))
			{
				this.ContactId = myRow.ContactId;
			}

		}
	}

	public override void PropagateRelatedProperties( RecordBase relatedRecord)
	{
		if( relatedRecord != null)
		{
			// Unlike PropagateValues, this casts directly, so a related record that is not a
			// discussion throws InvalidCastException, and it assigns even when the ids already
			// match.
			ContactId = ((ContactDiscussion)relatedRecord).ContactId;
		}
	}
	/// <summary>
	///  Get the priority of the record
	/// </summary>
	public override int GetPriority()
	{
		return Priority;
	}

	/// <summary>
	///  Determine if a priority is completed
	/// </summary>
	public override bool GetPriorityCompleted()
	{
		// A discussion counts as completed once Resolved is true; GetPrioritizationSelectCriteria
		// likewise keeps only unresolved discussions.
		return Resolved;
	}

	public override System.Collections.ArrayList GetChildRecords()
	{
		if( DatabaseTable != null)
		{
			// Children are the rows whose parent id equals this DiscussionId; without a table, the
			// base result is returned instead.
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true);
			criteria.AddFilter( ContactDiscussion.Columns.ParentContactDiscussionId, Dalriza.Record.RecordFilterOperator.Equal, DiscussionId);
			return DatabaseTable.SelectBase( criteria);
		}

		return base.GetChildRecords();
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if( dataSet != null)
		{
			// The owning database is found through the DataSet's extended properties; with no
			// DataSet or no entry, no table is set.
			PlannerDatabase temp = (PlannerDatabase)dataSet.ExtendedProperties[Partition.DatabaseTag];
			if ( temp != null )
			{
				SetDatabaseTable( temp.ContactDiscussionTableData);
			}
		}
	}

	protected override void ParentChanged()
	{
		// The base runs first; reading ParentRecord can query the database when no collection
		// holds the parent.
		base.ParentChanged();

		// If we've got a parent, we can propagate the contactId.
		ContactDiscussion newParent = (ContactDiscussion)ParentRecord;
		if( newParent != null)
		{
			PropagateValues( newParent);
		}
	}

	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		// Related records share the contact and the parent, resolved or not.
		RecordSelectCriteria selectCriteria = new RecordSelectCriteria( true);   
		selectCriteria.AddFilter( ColumnKeys.ContactId, RecordFilterOperator.Equal, ContactId);   
		selectCriteria.AddFilter( ContactDiscussion.Columns.ParentContactDiscussionId, RecordFilterOperator.Equal, ParentContactDiscussionId);	
		return selectCriteria;
	}

	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria( bool uniqueParentId)
	{
		RecordSelectCriteria selectCriteria = new RecordSelectCriteria( true);  
		selectCriteria.AddFilter( ColumnKeys.ContactId, RecordFilterOperator.Equal, ContactId);  
		// With uniqueParentId true the parent filter is dropped: for a contact with unresolved
		// discussions under parents A and B, both sets are selected, while false keeps only those
		// under this record's own parent.
		if ( !uniqueParentId )
		{
			selectCriteria.AddFilter( ContactDiscussion.Columns.ParentContactDiscussionId, RecordFilterOperator.Equal, ParentContactDiscussionId);	
		}
		selectCriteria.AddFilter( ContactDiscussion.Columns.Resolved, RecordFilterOperator.Equal, false);	
		return selectCriteria;
	}

	#region Base Implementation
	#region Properties
	/// <summary>
	///  the  Parent Id
	/// </summary>
	public virtual ContactDiscussionRecord ParentContactDiscussion
	{
		get
		{
			RecordBase parent = null;
			if( HasPotentialParentInCollection())
			{
				// The loaded collection is tried first, and the database is queried only when the
				// collection is absent or does not return the parent.
				if ( Collection != null )
				{
					parent = Collection.GetParentRecord( this);
				}

				DataSetBase myDatabase = Database;
				if ( parent == null && myDatabase != null)
				{
					parent = myDatabase.RecordOperations.ContactDiscussion.SelectOneRecordFromDatabase( ParentId);
				}
			}

			return (ContactDiscussionRecord)parent;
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
			return ParentContactDiscussion;
		}
	}

	/// <summary>
	///  Get the parent key value.
	/// </summary>
	public override object ParentId
	{
		get
		{
			return ParentContactDiscussionId;
		}
	}

	/// <summary>
	/// Exposes the enum as an int under the "Type" mapping; the setter casts back without checking
	/// that the value is a defined member.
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
			Type = (Dalriza.Achieve.CRM.ContactDiscussType)value;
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
			Context = (Dalriza.Achieve.CRM.ContactDiscussContext)value;
		}
	}
	#endregion //Properties
	#endregion //Base Implementation

	public virtual PersonContact Contact
	{
		get
		{	
			// Trace: the first read loads the contact; later reads with the same ContactId return
			// the cache; after ContactId changes, the cache is cleared and reloaded. With no
			// Database the result is null.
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

	public virtual ContactDiscussionRecord MasterParentDiscussion
	{
		get
		{	
			// Same caching as Contact, keyed on ParentContactDiscussionId and loading from the
			// discussion operations.
			System.Guid keyValue = ParentContactDiscussionId;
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
				topLevel = myDatabase.RecordOperations.ContactDiscussion.SelectOneRecordFromDatabase( keyValue);
				currentTopLevelKey = keyValue;
			}

			return topLevel;
		}
	}

	public virtual ContactDiscussionChildren Children
	{
		get
		{
			if( cachedSiblings == null)
			{
				// Created once and reused, so later changes to the record do not rebuild this
				// collection.
				cachedSiblings = CreateChildrenCollection();
			}
			return cachedSiblings;
		}
	}

	protected virtual ContactDiscussionChildren CreateChildrenCollection()
	{
		return new ContactDiscussionChildren( this);
	}

	[PropertyMapping("Title")]
	public virtual ContactDiscussionNameCombo NameLevelExpansionCombo
	{
		get
		{
			// Each read builds a new combo from this record; assigning null resets the title to
			// empty and marks the record expanded.
			return new ContactDiscussionNameCombo ( this);
		}
		set
		{
			if( value != null)
			{
				Title = value.Name;	
				IsExpanded = value.IsExpanded; 	
			}
			else
			{
				Title = System.String.Empty;	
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
		get { return ContactDiscussionRecordTypeCode(); }
	}
	#endregion //Properties
	#endregion //Base Implementation

	/// <summary>
	///  Get the constant record type code.
	/// </summary>
	public static int ContactDiscussionRecordTypeCode()
	{
		return 53;
	}

	/// <summary>
	///  Get the type specific collection for this record.
	/// </summary>
	public virtual ContactDiscussionCollection Collection
	{
		get
		{
			return (ContactDiscussionCollection)ParentCollection;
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

	public override IRecordPrioritizer RecordPrioritizer
	{
		get 
		{
			// A new prioritizer is returned on every read; it carries no state of its own.
			return new ContactDiscussionPrioritizer();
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
			// Empty, so PerformSearch always reports an empty record type for discussions.
			return "";
		}
	}

	public override string RecordDisplayName
	{
		get
		{
			// Builds a fresh combo on every read just to take its Name.
			return NameLevelExpansionCombo.Name;
		}
	}
	#endregion //Properties
	#endregion //Base Implementation

	#region Subclasses
	/// <summary>
	///  Save parent state.
	/// </summary>
	public class ContactDiscussionParentState : ParentStateBase
	{
		/// <summary>
		/// Kept alongside the parent key held by the base so RestoreState can put the contact back
		/// too.
		/// </summary>
		private System.Guid contactId;

		public ContactDiscussionParentState( object keyValue, ContactDiscussion record) : base( keyValue)
		{
			SaveState( record);
		}

		public virtual void SaveState( ContactDiscussion record)
		{
			base.SetKeyValue( record.ParentContactDiscussionId);
			contactId = record.ContactId;
		}

		public virtual void RestoreState( ContactDiscussion record)
		{
			// Unboxes the stored key, so the saved key value must be a Guid or the cast throws.
			record.ParentContactDiscussionId = (System.Guid)base.GetKeyValue();
			record.ContactId = contactId;
		}
	}// End Subclass ContactDiscussionParentState

	/// <summary>
	///  Relates discussions of the same contact and parent for prioritization.
	/// </summary>
	protected class ContactDiscussionPrioritizer : RecordPrioritizerBase
	{
		public override bool AreRelated( RecordBase left, RecordBase right)
		{
			// Example: two discussions of the same contact under the same parent are related; a
			// different contact, a different parent, or an argument that is not a discussion gives
			// false.
			ContactDiscussion leftCasted = left as ContactDiscussion;
			ContactDiscussion rightCasted = right as ContactDiscussion;
			if( leftCasted == null || rightCasted == null)
			{
				return false;
			}

			if ( !leftCasted.ContactId.Equals( rightCasted.ContactId))
			{
				return false;
			}

			if ( !leftCasted.ParentContactDiscussionId.Equals( rightCasted.ParentContactDiscussionId))
			{
				return false; 
			}

			return true;
		}

		protected override RecordSelectCriteria GetRelatedRecordCriteria ( RecordBase record)
		{
			// Delegates to the record's protected virtual methods so a subclass can change the
			// criteria without replacing the prioritizer.
			return ((ContactDiscussion)record).GetPrioritizationRelatedRecordCriteria();
		}

		public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria( RecordBase record, bool uniqueParentId)
		{
			return ((ContactDiscussion)record).GetPrioritizationSelectCriteria( uniqueParentId);
		}
	}
	// End Subclass ContactDiscussionPrioritizer
	#endregion
}// End Class ContactDiscussion

/// <summary>
///	<para>
/// 		The purpose of this class is to encapsulate the concrete contact discussion record.
///	</para>
/// </summary>
public class ContactDiscussionRecord : ContactDiscussion
{

	public ContactDiscussionRecord( PlannerDatabase database ) : 
			base( database ) 
	{
		InitializeSpecific();
	}

	public ContactDiscussionRecord( ContactDiscussionRecord source ) : base( source ) 
	{
		InitializeSpecific();
	}

	/// <summary>
	/// Unlike the other two constructors, wrapping an existing row does not call
	/// InitializeSpecific.
	/// </summary>
	public ContactDiscussionRecord( System.Data.DataRow row ) : base( row ) 
	{
	}


	/// <summary>
	///  Do some more initialization.
	/// </summary>
	private void InitializeSpecific()
	{
	}
}// End Class ContactDiscussionRecord
