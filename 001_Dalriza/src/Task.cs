/*
 * Defines the record classes for tasks and task contacts in a planner data set, each wrapping one
 * row of its table. A record can be built from a data set, from a prototype record or from a raw
 * DataRow, and each constructor clears the lookup caches and makes sure the record has a GUID key.
 * Related rows such as the parent, project, result area and contact are fetched lazily through
 * cached properties, which reload when the foreign key changes. Nested collection classes select
 * child rows with a foreign-key filter and write the owner's id onto records added to them. Deep
 * copy walks the same relationships, copies each child table and rewires its key to the new copy,
 * while parent-state snapshots capture the parent key and related foreign keys so they can be
 * written back later.
 */
using System;
using System.Data;

public partial class Task : TaskRecord {
	
	/// <summary>
	/// Builds a new task in the data set's tasks table. The caches are cleared, then the table
	/// initializes the row. A fresh GUID is assigned only when the initialized key fails
	/// RecordBase.IsRecordId, so a valid key set by InitializeRecord is kept.
	/// </summary>
	public Task( DataSetBase ds ) {
		
		// Clearing the caches makes the first read of Project, DirectResultArea or
		// MasterParentTask do a table lookup.
		cachedProject = null;
		cachedDirectResultArea = null;
		cachedMasterParentTask = null;
		
		ds.TableOf(DataSetBase.RecordType.TasksTable).InitializeRecord( this );
		
		if ( ! RecordBase.IsRecordId( TaskId ) ) {
			TaskId = System.Guid.NewGuid();
		}
	}
	
	/// <summary>
	/// Copy constructor. The prototype must belong to a database, otherwise an ArgumentException
	/// with a localized message is thrown. The tasks table then duplicates the prototype into this
	/// record, and a new GUID is assigned if the duplicated key is not a valid record id.
	/// </summary>
	public Task( Task prototype ) /* throws ArgumentException */ {
		
		cachedProject = null;
		cachedDirectResultArea = null;
		cachedMasterParentTask = null;
		
		PlannerDatabase ds = prototype.Database;
		if ( ds == null )
			throw new System.ArgumentException( Localizer.GetString( Localizer.RecordDefaultConstructorCalled ) );
		else {
			ds.TableOf(DataSetBase.RecordType.TasksTable).DuplicateRecord( prototype, this );
		
			if ( ! RecordBase.IsRecordId( TaskId ) ) {
				TaskId = System.Guid.NewGuid();
			}
		}
	}
	
	/// <summary>
	/// Wraps an existing DataRow through the base constructor. If the row's key is not a valid
	/// record id, a new GUID is written into it.
	/// </summary>
	public Task( DataRow row ) : base( row ) {

		cachedProject = null;
		cachedDirectResultArea = null;
		cachedMasterParentTask = null;

		if ( ! RecordBase.IsRecordId( TaskId ) ) {
			TaskId = System.Guid.NewGuid();
		}
	}
	
	/// <summary>
	/// Goes through the copy constructor, so only this row's fields are duplicated and no related
	/// rows are copied.
	/// </summary>
	public override RecordBase CopyShallow() {
		return new Task( (Task) this );
	}

	/// <summary>
	/// The shallow copy is made first so that PropagateChildren has the new record's id to point
	/// the copied children at. A null tracker is replaced with a new Hashtable, so every nested
	/// CopyDeep call made for this copy receives the same tracker instance.
	/// </summary>
	public override RecordBase CopyDeep( System.Collections.Hashtable recordStateTracker) {
		
		if ( recordStateTracker == null ) {
			recordStateTracker = new System.Collections.Hashtable();
		}
		
		RecordBase copy = CopyShallow();
		
		PropagateChildren( (Task) copy, recordStateTracker );
		
		return copy;
	}

	// Saves and restores the state of the foreign key members for ParentTask
	// that refer to this task - TaskId.
	
	public override object SaveParentState() {

		// ParentTaskId is given to the snapshot both as the base parent key and through SaveState,
		// which also records ProjectId and ResultAreaId.
		return new ParentStateSnapshot( ParentTaskId, this );
	}
	
	/// <summary>
	/// Only snapshots of type ParentStateSnapshot are restored here. Any other saver object,
	/// including null, is passed to the base implementation.
	/// </summary>
	public override void RestoreParentState( object saver ) {
		ParentStateSnapshot stateSaver = saver as ParentStateSnapshot;
		if ( stateSaver != null ) {
			stateSaver.RestoreState( this );
		} else {
			base.RestoreParentState( saver );
		}
	}
	
	/// <summary>
	/// Holds a task's parent key together with its project id and result-area id, so that
	/// RestoreState writes all three back at the same time.
	/// </summary>
	public class ParentStateSnapshot : ParentStateBase {
		public ParentStateSnapshot( object parentKey, Task task ) : base( parentKey ) {
			SaveState( task );
		}
		
		public virtual void SaveState( Task task ) {
			
			SaveParentKey( task.ParentTaskId );
								
			projectId = task.ProjectId;
			resultAreaId = task.ResultAreaId;
		}

		public virtual void RestoreState( Task task ) {
			
			// The saved key is unboxed as a Guid, so the snapshot must have been built from a Guid
			// parent key or this cast throws InvalidCastException.
			task.ParentTaskId = (System.Guid) GetSavedParentKey();
				
			task.ProjectId = projectId;
			task.ResultAreaId = resultAreaId;
		}

		private System.Guid projectId;
		private System.Guid resultAreaId;
	}
	
	public class TaskTypeMarker {
	}
	
	/// <summary>
	/// Looks up a task by GUID through the tasks table indexer and casts the result to Task.
	/// </summary>
	public static Task LoadTask( DataSetBase ds, System.Guid key ) {
		return (Task) ds.TableOf(DataSetBase.RecordType.TasksTable)[ key ];
	}
	
	/// <summary>
	/// Returns the matching tasks as an untyped ArrayList taken directly from the table's Select.
	/// </summary>
	public static System.Collections.ArrayList SelectTasks( DataSetBase ds, Dalriza.Record.RecordSelectCriteria criteria ) {
		return ds.TableOf(DataSetBase.RecordType.TasksTable).Select( criteria );
	}

	/// <summary>
	/// Reads the key column from a raw DataRow without creating a record. DBNull is turned into
	/// null, so callers need only one null check.
	/// </summary>
	public static object ReadTaskIdColumn( DataRow source ) {
		object result = source[ StringDecoder.DecodeString( "\u000E;)1\u0013>" ) ];
		if ( result is DBNull ) {
			return null;
		}
		return result;
	}

	/// <summary>
	/// Works like ReadTaskIdColumn but reads the requested DataRowVersion. For example,
	/// DataRowVersion.Original gives the value as it was before any edit that has not been
	/// accepted.
	/// </summary>
	public static object ReadTaskIdColumnVersion( DataRow source, DataRowVersion version ) {
		object result = source[ StringDecoder.DecodeString( "\u000E;)1\u0013>" ), version ];
		if ( result is DBNull ) {
			return null;
		}
		return result;
	}

	/// <summary>
	/// True only when ParentTaskId passes RecordBase.IsRecordId. A task whose parent key fails that
	/// check is treated as having no parent in the collection.
	/// </summary>
	public override bool HasPotentialParentInCollection() {
		return RecordBase.IsRecordId( ParentTaskId );
	}
	
	/// <summary>
	/// Copies six related sets in turn: child tasks, dependencies where this task is the dependent,
	/// dependencies where it is the provider, work resources, contacts and attachments. For each
	/// set, the rows whose foreign-key column equals this record's id are selected and deep-copied
	/// through the base CopyDeep overload, using that column name and the shared tracker. The
	/// copy's foreign key is then set to copy.RecordId. Nothing is copied when the record has no
	/// Database.
	/// </summary>
	private void PropagateChildren( Task copy, System.Collections.Hashtable recordStateTracker ) {
		
		PlannerDatabase ds = Database;
		if ( ds != null ) {
			// Propagate ChildTask
			Dalriza.Record.RecordSelectCriteria ChildTaskFilter = new Dalriza.Record.RecordSelectCriteria( true );
			ChildTaskFilter.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			foreach ( Task childTask in ds.TableOf(DataSetBase.RecordType.TasksTable).Select( ChildTaskFilter ) ) {
				// A null result means no copy was produced for that row, so no key is rewritten
				// for it.
				Task ChildTask = (Task) CopyDeep( childTask, StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u0013>" ), recordStateTracker );
				if ( ChildTask != null ) {
					ChildTask[StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u0013>" )] = copy.RecordId;
				}
			}
							
			// Propagate DependentTaskDependency
			Dalriza.Record.RecordSelectCriteria TaskDependencyFilter = new Dalriza.Record.RecordSelectCriteria( true );
			// The two dependency passes filter on two different column keys in the same
			// dependencies table, one for each side of the dependency.
			TaskDependencyFilter.AddFilter( StringDecoder.DecodeString( "\u001E?*?4>?4.\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			foreach ( TaskDependency taskDependency in ds.TableOf(DataSetBase.RecordType.TaskDependenciesTable).Select( TaskDependencyFilter ) ) {
				TaskDependency TaskDependency = (TaskDependency) CopyDeep( taskDependency, StringDecoder.DecodeString( "\u001E?*?4>?4.\u000E;)1\u0013>" ), recordStateTracker );
				if ( TaskDependency != null ) {
					TaskDependency[StringDecoder.DecodeString( "\u001E?*?4>?4.\u000E;)1\u0013>" )] = copy.RecordId;
				}
			}
							
			// Propagate ProviderTaskDependency
			Dalriza.Record.RecordSelectCriteria TaskDependency1Filter = new Dalriza.Record.RecordSelectCriteria( true );
			TaskDependency1Filter.AddFilter( StringDecoder.DecodeString( "\n(5,3>?(\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			foreach ( TaskDependency taskDependency1 in ds.TableOf(DataSetBase.RecordType.TaskDependenciesTable).Select( TaskDependency1Filter ) ) {
				TaskDependency TaskDependency1 = (TaskDependency) CopyDeep( taskDependency1, StringDecoder.DecodeString( "\n(5,3>?(\u000E;)1\u0013>" ), recordStateTracker );
				if ( TaskDependency1 != null ) {
					TaskDependency1[StringDecoder.DecodeString( "\n(5,3>?(\u000E;)1\u0013>" )] = copy.RecordId;
				}
			}
							
			// Propagate TaskWorkResource
			Dalriza.Record.RecordSelectCriteria TaskWorkResourceFilter = new Dalriza.Record.RecordSelectCriteria( true );
			// Work resources, contacts and attachments are all matched on the same encoded column
			// key that ReadTaskIdColumn reads.
			TaskWorkResourceFilter.AddFilter( StringDecoder.DecodeString( "\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			foreach ( ResourceAssignment taskWorkResource in ds.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).Select( TaskWorkResourceFilter ) ) {
				ResourceAssignment TaskWorkResource = (ResourceAssignment) CopyDeep( taskWorkResource, StringDecoder.DecodeString( "\u000E;)1\u0013>" ), recordStateTracker );
				if ( TaskWorkResource != null ) {
					TaskWorkResource[StringDecoder.DecodeString( "\u000E;)1\u0013>" )] = copy.RecordId;
				}
			}
							
			// Propagate TaskContact
			Dalriza.Record.RecordSelectCriteria TaskContactFilter = new Dalriza.Record.RecordSelectCriteria( true );
			TaskContactFilter.AddFilter( StringDecoder.DecodeString( "\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			foreach ( ProjectContact2 taskContact in ds.TableOf(DataSetBase.RecordType.TaskContactsTable).Select( TaskContactFilter ) ) {
				ProjectContact2 TaskContact = (ProjectContact2) CopyDeep( taskContact, StringDecoder.DecodeString( "\u000E;)1\u0013>" ), recordStateTracker );
				if ( TaskContact != null ) {
					TaskContact[StringDecoder.DecodeString( "\u000E;)1\u0013>" )] = copy.RecordId;
				}
			}
							
			// Propagate Attachment
			Dalriza.Record.RecordSelectCriteria AttachmentFilter = new Dalriza.Record.RecordSelectCriteria( true );
			AttachmentFilter.AddFilter( StringDecoder.DecodeString( "\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			foreach ( WebLink attachment in ds.TableOf(DataSetBase.RecordType.TaskAttachmentsTable).Select( AttachmentFilter ) ) {
				WebLink Attachment = (WebLink) CopyDeep( attachment, StringDecoder.DecodeString( "\u000E;)1\u0013>" ), recordStateTracker );
				if ( Attachment != null ) {
					Attachment[StringDecoder.DecodeString( "\u000E;)1\u0013>" )] = copy.RecordId;
				}
			}
		}
	}

	/// <summary>
	/// The expansion state is stored in the Expanded field.
	/// </summary>
	public override void SetExpansionState( bool expanded ) {
		Expanded = expanded;
	}
	
	public override bool GetExpansionState() {
		return Expanded;
	}

	/// <summary>
	/// Copies ProjectId and ResultAreaId from a parent task, writing each one only when it differs.
	/// A parent that is not a Task is ignored. Example: if the parent is in project P2 and this
	/// task is in P1 with the same result area, ProjectId becomes P2 and ResultAreaId is not
	/// assigned.
	/// </summary>
	public override void PropagateValues( RecordBase parent ) {
	
		Task task = parent as Task;

		if ( task == null ) {
		
			return;
		}

		if ( ! ProjectId.Equals( task.ProjectId ) ) {
			ProjectId = task.ProjectId;
		}
		if ( ! ResultAreaId.Equals( task.ResultAreaId ) ) {
			ResultAreaId = task.ResultAreaId;
		}
	}

	/// <summary>
	/// The parent is cast directly to Task, so a non-null parent must be a Task. Only ProjectId is
	/// copied here.
	/// </summary>
	public override void PropagateRelatedProperties( RecordBase parent ) {
		if (parent != null) {
			ProjectId = ((Task)parent).ProjectId;
		}
	}

	/// <summary>
	/// Ranks tasks by taking its criteria from the task's own protected virtual methods, so a Task
	/// subclass that overrides them changes which tasks are ranked together.
	/// </summary>
	protected class TaskPrioritizer : RecordPrioritizerBase {
		protected override Dalriza.Record.RecordSelectCriteria GetRelatedRecordCriteria( RecordBase record ) {
		 	return ((Task)record).GetPrioritizationRelatedRecordCriteria();
		}
		
		public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria( RecordBase record, bool priorityCompleted ) {
			return ((Task)record).GetPrioritizationSelectCriteria(priorityCompleted);
		}

		/// <summary>
		/// Two records are related only when both are Tasks with equal ProjectId and equal
		/// ParentTaskId, meaning sibling tasks in one project. Example: same project P but parents
		/// A and B gives false.
		/// </summary>
		public override bool AreRelated( RecordBase value, RecordBase candidate ) {

			Task valueT = value as Task;
			Task candidateT = candidate as Task;
			
			if ( valueT == null || candidateT == null ) {
				return false;
			}
			
			if ( ! valueT.ProjectId.Equals( candidateT.ProjectId ) ) {
				return false;
			}
			if ( ! valueT.ParentTaskId.Equals( candidateT.ParentTaskId ) ) {
				return false;
			}
			
			return true;
		}
	}
	
	/// <summary>
	/// Child tasks of the owner, selected where the parent-task column equals owner.RecordId, which
	/// is the owner's TaskId.
	/// </summary>
	public class ChildTasksCollection : RecordCollectionBase {
		public ChildTasksCollection( Task owner ) {
			database = owner.Database;
			this.owner = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, owner.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() {
			return database.TableOf(DataSetBase.RecordType.TasksTable);
		}

		/// <summary>
		/// Setting ParentTaskId to the owner's TaskId is what makes the added record match
		/// GetSelectCriteria. InvalidateCache is called only after the key has changed.
		/// </summary>
		protected override void AssociateRecord( GridRecord record ) {
			Task childTask = (Task) record;
			childTask.ParentTaskId = owner.TaskId;
			InvalidateCache();
		}

		private Task owner;
	}

	/// <summary>
	/// Dependencies in which the owner is the dependent side. AssociateRecord sets DependentTaskId
	/// so that an added dependency matches the filter.
	/// </summary>
	public class DependentTaskDependenciesCollection : RecordCollectionBase {
		public DependentTaskDependenciesCollection( Task owner ) {
			database = owner.Database;
			this.owner = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\u001E?*?4>?4.\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, owner.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() {
			return database.TableOf(DataSetBase.RecordType.TaskDependenciesTable);
		}

		protected override void AssociateRecord( GridRecord record ) {
			TaskDependency dependency = (TaskDependency) record;
			dependency.DependentTaskId = owner.TaskId;
			InvalidateCache();
		}

		private Task owner;
	}

	/// <summary>
	/// Dependencies in which the owner is the provider side. AssociateRecord sets ProviderTaskId so
	/// that an added dependency matches the filter.
	/// </summary>
	public class ProviderTaskDependenciesCollection : RecordCollectionBase {
		public ProviderTaskDependenciesCollection( Task owner ) {
			database = owner.Database;
			this.owner = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\n(5,3>?(\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, owner.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() {
			return database.TableOf(DataSetBase.RecordType.TaskDependenciesTable);
		}

		protected override void AssociateRecord( GridRecord record ) {
			TaskDependency dependency = (TaskDependency) record;
			dependency.ProviderTaskId = owner.TaskId;
			InvalidateCache();
		}

		private Task owner;
	}

	/// <summary>
	/// Work-resource assignments filtered by the owner's id. Adding an assignment sets its TaskId
	/// to the owner.
	/// </summary>
	public class TaskWorkResourcesCollection : RecordCollectionBase {
		public TaskWorkResourcesCollection( Task owner ) {
			database = owner.Database;
			this.owner = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, owner.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() {
			return database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable);
		}

		protected override void AssociateRecord( GridRecord record ) {
			ResourceAssignment assignment = (ResourceAssignment) record;
			assignment.TaskId = owner.TaskId;
			InvalidateCache();
		}

		private Task owner;
	}

	/// <summary>
	/// Task contacts filtered by the owner's id. Adding a contact sets its TaskId to the owner.
	/// </summary>
	public class TaskContactsCollection : RecordCollectionBase {
		public TaskContactsCollection( Task owner ) {
			database = owner.Database;
			this.owner = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, owner.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() {
			return database.TableOf(DataSetBase.RecordType.TaskContactsTable);
		}

		protected override void AssociateRecord( GridRecord record ) {
			ProjectContact2 contact = (ProjectContact2) record;
			contact.TaskId = owner.TaskId;
			InvalidateCache();
		}

		private Task owner;
	}

	/// <summary>
	/// Attachments, typed as WebLink, filtered by the owner's id. Adding one sets its TaskId to the
	/// owner.
	/// </summary>
	public class AttachmentsCollection : RecordCollectionBase {
		public AttachmentsCollection( Task owner ) {
			database = owner.Database;
			this.owner = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, owner.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() {
			return database.TableOf(DataSetBase.RecordType.TaskAttachmentsTable);
		}

		protected override void AssociateRecord( GridRecord record ) {
			WebLink attachment = (WebLink) record;
			attachment.TaskId = owner.TaskId;
			InvalidateCache();
		}

		private Task owner;
	}
	
	/// <summary>
	/// The prioritization priority is the task's Priority field.
	/// </summary>
	public override int GetPriority() {
		return Priority;
	}
	
	/// <summary>
	/// A task counts as priority-completed when IsCompleted is set.
	/// </summary>
	public override bool GetPriorityCompleted() {
		return IsCompleted;
	}

	/// <summary>
	/// Selects child tasks from the bound table by TaskId, on the same column that
	/// ChildTasksCollection filters. When no table is bound (see InitializeDatabaseTable), the base
	/// implementation is used instead.
	/// </summary>
	public override System.Collections.ArrayList GetChildRecords() {
		if ( DatabaseTable != null ) {
			Dalriza.Record.RecordSelectCriteria  criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, TaskId );
			return DatabaseTable.SelectBase( criteria );
		} else {
			return base.GetChildRecords();
		}
	}

	/// <summary>
	/// The related set is all tasks in the same project with the same parent, which matches the
	/// test in TaskPrioritizer.AreRelated.
	/// </summary>
	protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria() {
	 	Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
		criteria.AddFilter( StringDecoder.DecodeString( "\n(50?9.\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, ProjectId );
		criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, ParentTaskId );
		return criteria;
	}
	
	/// <summary>
	/// The owning PlannerDatabase is read from the DataSet's ExtendedProperties under an encoded
	/// key. The record is bound to the tasks table only when both the DataSet and that entry exist;
	/// otherwise SetDatabaseTable is not called.
	/// </summary>
	protected override void InitializeDatabaseTable() {
		
		System.Data.DataSet databaseDataSet = DataSet;
		if ( databaseDataSet != null ) {
			PlannerDatabase ds = (PlannerDatabase) databaseDataSet.ExtendedProperties[StringDecoder.DecodeString( "\u001E;.;8;)?" )];
			if ( ds != null ) {
				SetDatabaseTable( ds.TableOf(DataSetBase.RecordType.TasksTable) );
			}
		}
	}
	
	/// <summary>
	/// After the base handling runs, the new parent's project and result area are pushed into this
	/// task. When no parent resolves, nothing is copied and the old values stay.
	/// </summary>
	protected override void ParentChanged() {
		base.ParentChanged();
		
		Task parent = (Task) ParentRecord;
		if ( parent != null ) {
			PropagateValues( parent );
		}
	}

	/// <summary>
	/// The project filter and a filter requiring a boolean column to be false are always added. The
	/// parent filter is added only when completedPriorities is false. Example: true gives two
	/// filters covering every parent in the project, while false gives three filters and so only
	/// siblings.
	/// </summary>
	protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria( bool completedPriorities ) {
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
		criteria.AddFilter( StringDecoder.DecodeString( "\n(50?9.\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, ProjectId );
		if ( ! completedPriorities ) {
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, ParentTaskId );
		}
		criteria.AddFilter( StringDecoder.DecodeString( "\u0013)\u001957*6?.?>" ), Dalriza.Record.RecordFilterOperator.Equal, false );
		return criteria;
	}

	/// <summary>
	/// The generic record id is the task's GUID. Assigning a value that is not a boxed Guid throws
	/// InvalidCastException when it is unboxed.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
	
		get {
			return TaskId;
		}
		
		set {
			TaskId = (System.Guid)value;
		}
	}

	/// <summary>
	/// Reads resolve through the cached MasterParentTask lookup. Writes go through SetParent rather
	/// than assigning ParentTaskId directly.
	/// </summary>
	public virtual Task ParentTask {
		get {
			return MasterParentTask;
		}
		set {
			SetParent(value);
		}
	}

	public override RecordBase ParentRecord {
		get {
			return ParentTask;
		}
	}

	/// <summary>
	/// Returns the raw parent key, whereas ParentRecord resolves that key to a record.
	/// </summary>
	public override object ParentId {
		get {
			return ParentTaskId;
		}
	}

	/// <summary>
	/// The unit is stored in a byte column. DBNull reads as Hours; otherwise the byte is cast to
	/// the enum, so a stored 2 reads as the member whose value is 2. The setter writes the enum
	/// back as a byte.
	/// </summary>
	public virtual Dalriza.TimeDurationUnits DurationUnits {

		get {
			object result = this[ StringDecoder.DecodeString( "\u001E/(;.354\u000F43.)" ) ];
			if ( result is DBNull ) {
				return Dalriza.TimeDurationUnits.Hours;
			}
			return (Dalriza.TimeDurationUnits)(byte)result;
		}

		set {
			this[ StringDecoder.DecodeString( "\u001E/(;.354\u000F43.)" ) ] = (byte)value;
		}
	}

	/// <summary>
	/// Uses the same byte storage and DBNull-to-Hours default as DurationUnits, applied to its own
	/// column.
	/// </summary>
	public virtual Dalriza.TimeDurationUnits ExpectedEffortLowUnits {

		get {
			object result = this[ StringDecoder.DecodeString( "\u001F\"*?9.?>\u001F<<5(.\u00165-\u000F43.)" ) ];
			if ( result is DBNull ) {
				return Dalriza.TimeDurationUnits.Hours;
			}
			return (Dalriza.TimeDurationUnits)(byte)result;
		}

		set {
			this[ StringDecoder.DecodeString( "\u001F\"*?9.?>\u001F<<5(.\u00165-\u000F43.)" ) ] = (byte)value;
		}
	}

	/// <summary>
	/// Same byte storage and Hours default as DurationUnits, on a separate column.
	/// </summary>
	public virtual Dalriza.TimeDurationUnits ExpectedEffortHighUnits {

		get {
			object result = this[ StringDecoder.DecodeString( "\u001F\"*?9.?>\u001F<<5(.\u00123=2\u000F43.)" ) ];
			if ( result is DBNull ) {
				return Dalriza.TimeDurationUnits.Hours;
			}
			return (Dalriza.TimeDurationUnits)(byte)result;
		}

		set {
			this[ StringDecoder.DecodeString( "\u001F\"*?9.?>\u001F<<5(.\u00123=2\u000F43.)" ) ] = (byte)value;
		}
	}

	/// <summary>
	/// Same byte storage and Hours default as DurationUnits, on a separate column.
	/// </summary>
	public virtual Dalriza.TimeDurationUnits ExpectedEffortBestUnits {

		get {
			object result = this[ StringDecoder.DecodeString( "\u001F\"*?9.?>\u001F<<5(.\u0018?).\u000F43.)" ) ];
			if ( result is DBNull ) {
				return Dalriza.TimeDurationUnits.Hours;
			}
			return (Dalriza.TimeDurationUnits)(byte)result;
		}

		set {
			this[ StringDecoder.DecodeString( "\u001F\"*?9.?>\u001F<<5(.\u0018?).\u000F43.)" ) ] = (byte)value;
		}
	}

	/// <summary>
	/// Same byte storage and Hours default as DurationUnits, on a separate column.
	/// </summary>
	public virtual Dalriza.TimeDurationUnits ActualEffortUnits {

		get {
			object result = this[ StringDecoder.DecodeString( "\u001B9./;6\u001F<<5(.\u000F43.)" ) ];
			if ( result is DBNull ) {
				return Dalriza.TimeDurationUnits.Hours;
			}
			return (Dalriza.TimeDurationUnits)(byte)result;
		}

		set {
			this[ StringDecoder.DecodeString( "\u001B9./;6\u001F<<5(.\u000F43.)" ) ] = (byte)value;
		}
	}

	/// <summary>
	/// Same byte storage and Hours default as DurationUnits, on a separate column.
	/// </summary>
	public virtual Dalriza.TimeDurationUnits EffortLeftUnits {

		get {
			object result = this[ StringDecoder.DecodeString( "\u001F<<5(.\u0016?<.\u000F43.)" ) ];
			if ( result is DBNull ) {
				return Dalriza.TimeDurationUnits.Hours;
			}
			return (Dalriza.TimeDurationUnits)(byte)result;
		}

		set {
			this[ StringDecoder.DecodeString( "\u001F<<5(.\u0016?<.\u000F43.)" ) ] = (byte)value;
		}
	}

	/// <summary>
	/// Integer view of Sensitivity, mapped to it by PropertyMapping. The three *Asint properties
	/// below follow the same pattern, using enum casts.
	/// </summary>
	[PropertyMapping("Sensitivity")]
	public virtual int SensitivityAsint {
	
		get {
			return (int)Sensitivity;
		}
		
		set {
			Sensitivity = value;
		}
	}

	[PropertyMapping("Status")]
	public virtual int StatusAsint {
	
		get {
			return (int)Status;
		}
		
		set {
			// The int is cast without a range check, so any value becomes a TaskStatus, even one
			// with no named member.
			Status = (Dalriza.Achieve.PTA.TaskStatus)value;
		}
	}

	[PropertyMapping("ConstraintType")]
	public virtual int ConstraintTypeAsint {
	
		get {
			return (int)ConstraintType;
		}
		
		set {
			ConstraintType = (Dalriza.Achieve.PTA.TaskConstraintType)value;
		}
	}

	[PropertyMapping("DeadlineLeadTimeSource")]
	public virtual int DeadlineLeadTimeSourceAsint {
	
		get {
			return (int)DeadlineLeadTimeSource;
		}
		
		set {
			DeadlineLeadTimeSource = (Dalriza.Achieve.PTA.DeadlineLeadTimeSource)value;
		}
	}

	/// <summary>
	/// Cached project lookup. The cache is reused only while ProjectId still equals lProjectId, the
	/// key it was loaded with. Example: if the cache was loaded for P1 and ProjectId becomes P2,
	/// the cache is cleared and P2 is looked up. With no Database, null is returned. A lookup that
	/// finds nothing leaves the cache null, so the next read tries again.
	/// </summary>
	public virtual Project3 Project {
	
		get {
			object key = ProjectId;
			if ( cachedProject != null ) {
				if ( key != null && key.Equals( lProjectId ) ) {
					return cachedProject;
				} else {
					cachedProject = null;
					lProjectId = key;
				}
			}
			
			PlannerDatabase source = Database;
			if ( source != null ) {
				cachedProject = (Project3) source.TableOf(DataSetBase.RecordType.ProjectsTable)[ key ];
				lProjectId = key;
			}
			
			return cachedProject;
		}
	}

	/// <summary>
	/// Uses the same caching scheme as Project, keyed by ResultAreaId and checked against
	/// lResultAreaId.
	/// </summary>
	public virtual ResultArea DirectResultArea {
	
		get {
			object key = ResultAreaId;
			if ( cachedDirectResultArea != null ) {
				if ( key != null && key.Equals( lResultAreaId ) ) {
					return cachedDirectResultArea;
				} else {
					cachedDirectResultArea = null;
					lResultAreaId = key;
				}
			}
			
			PlannerDatabase source = Database;
			if ( source != null ) {
				cachedDirectResultArea = (ResultArea) source.TableOf(DataSetBase.RecordType.ResultAreasTable)[ key ];
				lResultAreaId = key;
			}
			
			return cachedDirectResultArea;
		}
	}

	/// <summary>
	/// Uses the same caching scheme as Project, keyed by ParentTaskId. This lookup backs both
	/// ParentTask and ParentRecord.
	/// </summary>
	public virtual Task MasterParentTask {
	
		get {
			object key = ParentTaskId;
			if ( cachedMasterParentTask != null ) {
				if ( key != null && key.Equals( lParentTaskId ) ) {
					return cachedMasterParentTask;
				} else {
					cachedMasterParentTask = null;
					lParentTaskId = key;
				}
			}
			
			PlannerDatabase source = Database;
			if ( source != null ) {
				cachedMasterParentTask = (Task) source.TableOf(DataSetBase.RecordType.TasksTable)[ key ];
				lParentTaskId = key;
			}
			
			return cachedMasterParentTask;
		}
	}

	/// <summary>
	/// Created on first access through the virtual factory, then reused for as long as
	/// ChildTasksProp stays set.
	/// </summary>
	public virtual ChildTasksCollection ChildTasks {
		get {
			if ( ChildTasksProp == null ) {
				ChildTasksProp = CreateChildTasksCollection();
			}
			return ChildTasksProp;
		}
	}

	/// <summary>
	/// Subclasses can override this to supply a derived collection type. The other
	/// Create*Collection methods below serve the same purpose.
	/// </summary>
	protected virtual ChildTasksCollection CreateChildTasksCollection() {
		return new ChildTasksCollection( this );
	}

	public virtual DependentTaskDependenciesCollection DependentTaskDependencies {
		get {
			if ( DependentTaskDependenciesProp == null ) {
				DependentTaskDependenciesProp = CreateDependentTaskDependenciesCollection();
			}
			return DependentTaskDependenciesProp;
		}
	}

	protected virtual DependentTaskDependenciesCollection CreateDependentTaskDependenciesCollection() {
		return new DependentTaskDependenciesCollection( this );
	}

	public virtual ProviderTaskDependenciesCollection ProviderTaskDependencies {
		get {
			if ( ProviderTaskDependenciesProp == null ) {
				ProviderTaskDependenciesProp = CreateProviderTaskDependenciesCollection();
			}
			return ProviderTaskDependenciesProp;
		}
	}

	protected virtual ProviderTaskDependenciesCollection CreateProviderTaskDependenciesCollection() {
		return new ProviderTaskDependenciesCollection( this );
	}

	public virtual TaskWorkResourcesCollection TaskWorkResources {
		get {
			if ( TaskWorkResourcesProp == null ) {
				TaskWorkResourcesProp = CreateTaskWorkResourcesCollection();
			}
			return TaskWorkResourcesProp;
		}
	}

	protected virtual TaskWorkResourcesCollection CreateTaskWorkResourcesCollection() {
		return new TaskWorkResourcesCollection( this );
	}

	public virtual TaskContactsCollection TaskContacts {
		get {
			if ( TaskContactsProp == null ) {
				TaskContactsProp = CreateTaskContactsCollection();
			}
			return TaskContactsProp;
		}
	}

	protected virtual TaskContactsCollection CreateTaskContactsCollection() {
		return new TaskContactsCollection( this );
	}

	public virtual AttachmentsCollection Attachments {
		get {
			if ( AttachmentsProp == null ) {
				AttachmentsProp = CreateAttachmentsCollection();
			}
			return AttachmentsProp;
		}
	}

	protected virtual AttachmentsCollection CreateAttachmentsCollection() {
		return new AttachmentsCollection( this );
	}

	/// <summary>
	/// The getter builds a new combo on every read. Setting null resets Name to empty and Expanded
	/// to true; otherwise the name and expansion state are copied from the combo.
	/// </summary>
	[PropertyMapping("Name")]
	public virtual TaskNameLevelCombo NameLevelExpansionCombo {

		get {
			return new TaskNameLevelCombo( this );
		}

		set {
			if ( value != null ) {
				Name = value.Name;
				Expanded = value.IsExpanded;
			} else {
				Name = string.Empty;
				Expanded = true;
			}
		}
	}

	/// <summary>
	/// Returns the fixed type code from TaskRecordTypeId, which can also be read statically without
	/// an instance.
	/// </summary>
	public override int RecordType {
		get {
			return Task.TaskRecordTypeId;
		}
	}
	
	public static int TaskRecordTypeId {
		get {
			return 20;
		}
	}

	/// <summary>
	/// The parent collection must be a TaskRecordList or null, because the cast throws for any
	/// other type.
	/// </summary>
	public virtual TaskRecordList Collection {
		get {
			return (TaskRecordList)ParentCollection;
		}
		
		set {
			ParentCollection = value;
		}
	}

	/// <summary>
	/// Typed view of DatabaseBase. It is null when the record has no database, and the lookups and
	/// deep copy above check for that.
	/// </summary>
	public virtual PlannerDatabase Database {
		get {
			return (PlannerDatabase) DatabaseBase;
		}
	}

	/// <summary>
	/// A new prioritizer is built on every read. TaskPrioritizer has no fields, so the instances
	/// are interchangeable.
	/// </summary>
	public override IRecordPrioritizer RecordPrioritizer {
		get {
			TaskPrioritizer updater = new TaskPrioritizer();
			return updater;
		}
	}

}

public partial class TaskContactRecord : RecordBase {
	
	/// <summary>
	/// Builds a new contact in the task-contacts table. A GUID is assigned only when the
	/// initialized TaskContactId fails RecordBase.IsRecordId.
	/// </summary>
	public TaskContactRecord( DataSetBase ds ) {
		
		cachedTask = null;
		cachedContact = null;
		cachedMasterParentTaskContact = null;
		
		ds.TableOf(DataSetBase.RecordType.TaskContactsTable).InitializeRecord( this );
		
		if ( ! RecordBase.IsRecordId( TaskContactId ) ) {
			TaskContactId = System.Guid.NewGuid();
		}
	}
	
	/// <summary>
	/// The prototype must have a database, otherwise an ArgumentException is thrown. The table
	/// duplicates the prototype, and the key is replaced with a new GUID only if it is not a valid
	/// record id.
	/// </summary>
	public TaskContactRecord( TaskContactRecord prototype ) /* throws ArgumentException */ {
		
		cachedTask = null;
		cachedContact = null;
		cachedMasterParentTaskContact = null;
		
		PlannerDatabase ds = prototype.Database;
		if ( ds == null )
			throw new System.ArgumentException( Localizer.GetString( Localizer.RecordDefaultConstructorCalled ) );
		else {
			ds.TableOf(DataSetBase.RecordType.TaskContactsTable).DuplicateRecord( prototype, this );
		
			if ( ! RecordBase.IsRecordId( TaskContactId ) ) {
				TaskContactId = System.Guid.NewGuid();
			}
		}
	}
	
	/// <summary>
	/// Wraps an existing row. A new GUID is written if the row's key is not a valid record id.
	/// </summary>
	public TaskContactRecord( DataRow row ) : base( row ) {

		cachedTask = null;
		cachedContact = null;
		cachedMasterParentTaskContact = null;

		if ( ! RecordBase.IsRecordId( TaskContactId ) ) {
			TaskContactId = System.Guid.NewGuid();
		}
	}
	
	/// <summary>
	/// The copy is created as a ProjectContact2 through its copy constructor, so this record must
	/// actually be a ProjectContact2 or the cast throws.
	/// </summary>
	public override RecordBase CopyShallow() {
		return new ProjectContact2( (ProjectContact2) this );
	}

	/// <summary>
	/// Follows the same order as Task.CopyDeep. Here PropagateChildren copies only child task
	/// contacts.
	/// </summary>
	public override RecordBase CopyDeep( System.Collections.Hashtable recordStateTracker) {
		
		if ( recordStateTracker == null ) {
			recordStateTracker = new System.Collections.Hashtable();
		}
		
		RecordBase copy = CopyShallow();
		
		PropagateChildren( (ProjectContact2) copy, recordStateTracker );
		
		return copy;
	}

	// Saves and restores the state of the foreign key members for ParentTaskContact
	// that refer to this taskContact - TaskContactId.
	
	public override object SaveParentState() {

		// The snapshot captures ParentTaskContactId as the parent key and also records TaskId.
		return new ContactParentStateSnapshot( ParentTaskContactId, this );
	}
	
	/// <summary>
	/// Only ContactParentStateSnapshot instances are restored here. Any other saver is passed to
	/// the base implementation.
	/// </summary>
	public override void RestoreParentState( object saver ) {
		ContactParentStateSnapshot stateSaver = saver as ContactParentStateSnapshot;
		if ( stateSaver != null ) {
			stateSaver.RestoreState( this );
		} else {
			base.RestoreParentState( saver );
		}
	}
	
	/// <summary>
	/// Holds a contact's parent key and its TaskId so that both can be written back together.
	/// </summary>
	public class ContactParentStateSnapshot : ParentStateBase {
		public ContactParentStateSnapshot( object parentKey, TaskContactRecord taskContact ) : base( parentKey ) {
			SaveState( taskContact );
		}
		
		public virtual void SaveState( TaskContactRecord taskContact ) {
			
			SaveParentKey( taskContact.ParentTaskContactId );
								
			taskId = taskContact.TaskId;
		}

		public virtual void RestoreState( TaskContactRecord taskContact ) {
			
			// Unboxes the saved key as a Guid, so the snapshot must hold a Guid parent key or the
			// cast throws.
			taskContact.ParentTaskContactId = (System.Guid) GetSavedParentKey();
				
			taskContact.TaskId = taskId;
		}

		private System.Guid taskId;
	}
	
	public class TaskContactTypeMarker {
	}
	
	/// <summary>
	/// Child contacts whose parent-contact column equals owner.RecordId. Adding one sets its
	/// ParentTaskContactId so that it matches the filter.
	/// </summary>
	public class ChildTaskContactsCollection : RecordCollectionBase {
		public ChildTaskContactsCollection( TaskContactRecord owner ) {
			database = owner.Database;
			this.owner = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() {
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u001954.;9.\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, owner.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() {
			return database.TableOf(DataSetBase.RecordType.TaskContactsTable);
		}

		protected override void AssociateRecord( GridRecord record ) {
			ProjectContact2 childContact = (ProjectContact2) record;
			childContact.ParentTaskContactId = owner.TaskContactId;
			InvalidateCache();
		}

		private TaskContactRecord owner;
	}
	
	/// <summary>
	/// Looks up a contact by GUID through the table indexer and casts the result to
	/// ProjectContact2.
	/// </summary>
	public static ProjectContact2 LoadTaskContact( DataSetBase ds, System.Guid key ) {
		return (ProjectContact2) ds.TableOf(DataSetBase.RecordType.TaskContactsTable)[ key ];
	}
	
	/// <summary>
	/// Returns the matching contacts as an untyped ArrayList taken directly from the table's
	/// Select.
	/// </summary>
	public static System.Collections.ArrayList SelectTaskContacts( DataSetBase ds, Dalriza.Record.RecordSelectCriteria criteria ) {
		return ds.TableOf(DataSetBase.RecordType.TaskContactsTable).Select( criteria );
	}

	/// <summary>
	/// Reads the contact key from a raw DataRow, returning null in place of DBNull.
	/// </summary>
	public static object ReadTaskContactIdColumn( DataRow source ) {
		object result = source[ StringDecoder.DecodeString( "\u000E;)1\u001954.;9.\u0013>" ) ];
		if ( result is DBNull ) {
			return null;
		}
		return result;
	}

	/// <summary>
	/// Works like ReadTaskContactIdColumn but reads the requested DataRowVersion.
	/// </summary>
	public static object ReadTaskContactIdColumnVersion( DataRow source, DataRowVersion version ) {
		object result = source[ StringDecoder.DecodeString( "\u000E;)1\u001954.;9.\u0013>" ), version ];
		if ( result is DBNull ) {
			return null;
		}
		return result;
	}

	/// <summary>
	/// True only when ParentTaskContactId passes RecordBase.IsRecordId.
	/// </summary>
	public override bool HasPotentialParentInCollection() {
		return RecordBase.IsRecordId( ParentTaskContactId );
	}
	
	/// <summary>
	/// Copies only child contacts: each row whose parent-contact column equals this id is
	/// deep-copied with the shared tracker, and the copy's parent key is set to copy.RecordId.
	/// Nothing is copied without a Database.
	/// </summary>
	private void PropagateChildren( ProjectContact2 copy, System.Collections.Hashtable recordStateTracker ) {
		
		PlannerDatabase ds = Database;
		if ( ds != null ) {
			// Propagate ChildTaskContact
			Dalriza.Record.RecordSelectCriteria ChildTaskContactFilter = new Dalriza.Record.RecordSelectCriteria( true );
			ChildTaskContactFilter.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u001954.;9.\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, RecordId );
			foreach ( ProjectContact2 childTaskContact in ds.TableOf(DataSetBase.RecordType.TaskContactsTable).Select( ChildTaskContactFilter ) ) {
				ProjectContact2 ChildTaskContact = (ProjectContact2) CopyDeep( childTaskContact, StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u001954.;9.\u0013>" ), recordStateTracker );
				if ( ChildTaskContact != null ) {
					ChildTaskContact[StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u001954.;9.\u0013>" )] = copy.RecordId;
				}
			}
		}
	}

	public override void SetExpansionState( bool expanded ) {
		IsExpanded = expanded;
	}
	
	public override bool GetExpansionState() {
		return IsExpanded;
	}

	/// <summary>
	/// Copies only TaskId from a parent contact, and only when it differs, so a child contact takes
	/// its parent's task. A parent of another type is ignored.
	/// </summary>
	public override void PropagateValues( RecordBase parent ) {
	
		TaskContactRecord taskContact = parent as TaskContactRecord;

		if ( taskContact == null ) {
		
			return;
		}

		if ( ! TaskId.Equals( taskContact.TaskId ) ) {
			TaskId = taskContact.TaskId;
		}
	}

	/// <summary>
	/// Selects child contacts from the bound table by TaskContactId. The base implementation is
	/// used when no table is bound.
	/// </summary>
	public override System.Collections.ArrayList GetChildRecords() {
		if ( DatabaseTable != null ) {
			Dalriza.Record.RecordSelectCriteria  criteria = new Dalriza.Record.RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u000E;)1\u001954.;9.\u0013>" ), Dalriza.Record.RecordFilterOperator.Equal, TaskContactId );
			return DatabaseTable.SelectBase( criteria );
		} else {
			return base.GetChildRecords();
		}
	}

	/// <summary>
	/// Binds to the task-contacts table using the PlannerDatabase stored in the DataSet's
	/// ExtendedProperties under the same encoded key that Task uses.
	/// </summary>
	protected override void InitializeDatabaseTable() {
		
		System.Data.DataSet databaseDataSet = DataSet;
		if ( databaseDataSet != null ) {
			PlannerDatabase ds = (PlannerDatabase) databaseDataSet.ExtendedProperties[StringDecoder.DecodeString( "\u001E;.;8;)?" )];
			if ( ds != null ) {
				SetDatabaseTable( ds.TableOf(DataSetBase.RecordType.TaskContactsTable) );
			}
		}
	}
	
	/// <summary>
	/// After the base handling runs, a resolved parent contact's TaskId is pushed into this record.
	/// </summary>
	protected override void ParentChanged() {
		base.ParentChanged();
		
		TaskContactRecord parent = (TaskContactRecord) ParentRecord;
		if ( parent != null ) {
			PropagateValues( parent );
		}
	}

	/// <summary>
	/// The generic record id is TaskContactId. Assigned values must be boxed Guids.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
	
		get {
			return TaskContactId;
		}
		
		set {
			TaskContactId = (System.Guid)value;
		}
	}

	/// <summary>
	/// Reads go through the cached MasterParentTaskContact lookup. Writes go through SetParent.
	/// </summary>
	public virtual ProjectContact2 ParentTaskContact {
		get {
			return MasterParentTaskContact;
		}
		set {
			SetParent(value);
		}
	}

	public override RecordBase ParentRecord {
		get {
			return ParentTaskContact;
		}
	}

	public override object ParentId {
		get {
			return ParentTaskContactId;
		}
	}

	/// <summary>
	/// Cached lookup of the owning task in the tasks table by TaskId. The cache is reused only
	/// while TaskId equals lTaskId and is reloaded when it changes.
	/// </summary>
	public virtual Task Task {
	
		get {
			object key = TaskId;
			if ( cachedTask != null ) {
				if ( key != null && key.Equals( lTaskId ) ) {
					return cachedTask;
				} else {
					cachedTask = null;
					lTaskId = key;
				}
			}
			
			PlannerDatabase source = Database;
			if ( source != null ) {
				cachedTask = (Task) source.TableOf(DataSetBase.RecordType.TasksTable)[ key ];
				lTaskId = key;
			}
			
			return cachedTask;
		}
	}

	/// <summary>
	/// Cached lookup in the contacts table by ContactId, using the same reuse rule keyed by
	/// lContactId.
	/// </summary>
	public virtual Contact Contact {
	
		get {
			object key = ContactId;
			if ( cachedContact != null ) {
				if ( key != null && key.Equals( lContactId ) ) {
					return cachedContact;
				} else {
					cachedContact = null;
					lContactId = key;
				}
			}
			
			PlannerDatabase source = Database;
			if ( source != null ) {
				cachedContact = (Contact) source.TableOf(DataSetBase.RecordType.ContactsTable)[ key ];
				lContactId = key;
			}
			
			return cachedContact;
		}
	}

	/// <summary>
	/// Cached lookup of the parent contact in the task-contacts table by ParentTaskContactId. This
	/// lookup backs ParentTaskContact and ParentRecord.
	/// </summary>
	public virtual ProjectContact2 MasterParentTaskContact {
	
		get {
			object key = ParentTaskContactId;
			if ( cachedMasterParentTaskContact != null ) {
				if ( key != null && key.Equals( lParentTaskContactId ) ) {
					return cachedMasterParentTaskContact;
				} else {
					cachedMasterParentTaskContact = null;
					lParentTaskContactId = key;
				}
			}
			
			PlannerDatabase source = Database;
			if ( source != null ) {
				cachedMasterParentTaskContact = (ProjectContact2) source.TableOf(DataSetBase.RecordType.TaskContactsTable)[ key ];
				lParentTaskContactId = key;
			}
			
			return cachedMasterParentTaskContact;
		}
	}

	/// <summary>
	/// Created on first access through the virtual factory and reused while ChildTaskContactsProp
	/// stays set.
	/// </summary>
	public virtual ChildTaskContactsCollection ChildTaskContacts {
		get {
			if ( ChildTaskContactsProp == null ) {
				ChildTaskContactsProp = CreateChildTaskContactsCollection();
			}
			return ChildTaskContactsProp;
		}
	}

	protected virtual ChildTaskContactsCollection CreateChildTaskContactsCollection() {
		return new ChildTaskContactsCollection( this );
	}

	/// <summary>
	/// The getter builds a new combo on every read. Setting null clears Name and sets IsExpanded to
	/// true; otherwise both values are copied from the combo.
	/// </summary>
	[PropertyMapping("Name")]
	public virtual TaskContactNameLevelCombo NameLevelExpansionCombo {

		get {
			return new TaskContactNameLevelCombo( this );
		}

		set {
			if ( value != null ) {
				Name = value.Name;
				IsExpanded = value.IsExpanded;
			} else {
				Name = string.Empty;
				IsExpanded = true;
			}
		}
	}

	/// <summary>
	/// Returns the fixed type code held by TaskContactRecordTypeId.
	/// </summary>
	public override int RecordType {
		get {
			return TaskContactRecord.TaskContactRecordTypeId;
		}
	}
	
	public static int TaskContactRecordTypeId {
		get {
			return 23;
		}
	}

	/// <summary>
	/// The parent collection must be a ContactBase.TaskContactCollection or null for this cast to
	/// succeed.
	/// </summary>
	public virtual ContactBase.TaskContactCollection Collection {
		get {
			return (ContactBase.TaskContactCollection)ParentCollection;
		}
		
		set {
			ParentCollection = value;
		}
	}

	public virtual PlannerDatabase Database {
		get {
			return (PlannerDatabase) DatabaseBase;
		}
	}

	public override string RecordTypeDisplayName {
		get {
			return "";
		}
	}

	/// <summary>
	/// Builds a new combo on every read and returns its Name.
	/// </summary>
	public override string RecordDisplayName {
		get {
			return NameLevelExpansionCombo.Name;
		}
	}
}
