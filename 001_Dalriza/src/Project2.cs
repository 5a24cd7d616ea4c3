using System;
using System.Data;
using System.Collections;
using Dalriza;
using Dalriza.Achieve;
using Dalriza.Achieve.PTA;
using Dalriza.Record;

/// <summary>
/// Represents the Project record in the database and contains information specific to handling Project records. 
/// </summary>
public partial class Project2 : ProjectRecord
{
	#region IConstructable Members
	
	/// <summary>
	/// Constructs a new instance and attaches it to the specified database.
	/// </summary>
	/// <param name="database">The database to attach to.</param>
	public Project2(DataSetBase database)
	{
		database.TableOf(DataSetBase.RecordType.ProjectsTable).InitializeRecord( this );
		
		// Generate project id if not set
		if( ! RecordBase.IsValidKey( ProjectId ) ) 
		{
			ProjectId = System.Guid.NewGuid();
		}
	}

	/// <summary>
	/// Constructs a new instance from the specified project and attaches it to the database
	/// of that project.
	/// </summary>
	/// <param name="source">The project to copy.</param>
	/// <exception cref="ArgumentException">Thrown if the project has no database</exception>
	public Project2(Project2 source)
	{
		PlannerDatabase database = source.Database;

		if( database != null )
		{		
			((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectsTable).DuplicateRecord( source, this );

			// Generate project id if not set
			if( ! RecordBase.IsValidKey( ProjectId ) ) 
			{
				ProjectId = System.Guid.NewGuid();
			}
		}
		else
		{
			throw new ArgumentException( "No database provided");
		}
	}
	
	/// <summary>
	/// Constructs a new instance and attaches it to the specified database row.
	/// </summary>
	/// <param name="row">The database row to attach to.</param>
	public Project2(DataRow row) 
		:
		base (row)
	{ 
		// Generate project id if not set
		if( ! RecordBase.IsValidKey( ProjectId ) ) 
		{
			ProjectId = System.Guid.NewGuid();
		}
	}		
	#endregion

	#region ICopyable Members		
	/// <summary>
	/// Creates a duplicate project business object.
	/// </summary>
	/// <returns>The duplicate.</returns>
	public override RecordBase CopyShallow()
	{
		// Invoke copy constructor
		Project3 	duplicateObject = new Project3( (Project3) this );
	
		return duplicateObject;
	}

	public override RecordBase CopyDeep(System.Collections.Hashtable recordIndex)
	{
		if( recordIndex == null )
		{
			recordIndex = new System.Collections.Hashtable();
		}

		// Create instance of this type in the same database as this record
		RecordBase duplicateMasterRecord = CopyShallow();

		// Duplicate the slave records and sync up the parent reference
		DuplicateProjectRelatedRecords((Project3)duplicateMasterRecord, recordIndex);

		return duplicateMasterRecord;
	}
	public override object SaveParentState()
	{
		return new ParentStateSnapshot(ParentProjectId, this);
	}

	public override void RestoreParentState(object state)
	{
		ParentStateSnapshot	projectState = state as ParentStateSnapshot;
		if( projectState != null )
		{
			projectState.RestoreState(this);
		}
		else
		{
			base.RestoreParentState(state);
		}
	}
	#endregion

	#region Cascades		
	public static Project3 FindRole(DataSetBase database, System.Guid projectId)
	{
		return (Project3)database.TableOf(DataSetBase.RecordType.ProjectsTable)[projectId];
	}

	public static System.Collections.ArrayList SelectRoles(DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf(DataSetBase.RecordType.ProjectsTable).Select(criteria);
	}

	public static object GetNullableColumn(DataRow record)
	{
		object parentIdvar = record[StringDecoder.DecodeString("\n(50?9.\u0013>")];
		
		return ( ! ( parentIdvar is System.DBNull)) ? parentIdvar : null;
	}

	public static object GetNullableVersionedColumn(DataRow record, DataRowVersion dataRowVersion)
	{
		object parentIdvar = record[StringDecoder.DecodeString("\n(50?9.\u0013>"), dataRowVersion];
		
		return ( ! ( parentIdvar is System.DBNull)) ? parentIdvar : null;
	}		

	/// <summary>
	/// Checks whether this project has a parent project.
	/// </summary>
	/// <returns>True if a parent project is set.</returns>
	public override bool HasPotentialParentInCollection()
	{
		return RecordBase.IsValidKey( ParentProjectId );
	}

	/// <summary>
	/// Duplicates the records related to this project.
	/// </summary>
	/// <param name="duplicatedProject">The duplicated project.</param>
	/// <param name="recordIndex">Maps original record ids to duplicated record ids.</param>
	private void DuplicateProjectRelatedRecords(Project3 duplicatedProject, System.Collections.Hashtable recordIndex)
	{
		PlannerDatabase database = Database;
		if( database != null )
		{
			// Sub-Projects
			RecordSelectCriteria criteriaInAnyProject = new RecordSelectCriteria(true);
			criteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( Project3 originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectsTable).Select( criteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				Project3 duplicatedRecord = (Project3) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}


			// Objectives
			RecordSelectCriteria taskCriteriaInAnyProject = new RecordSelectCriteria(true);
			taskCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( Objective originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Select( taskCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				Objective duplicatedRecord = (Objective) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Notes
			RecordSelectCriteria attachmentCriteriaInAnyProject = new RecordSelectCriteria(true);
			attachmentCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( Priority2 originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).Select( attachmentCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				Priority2 duplicatedRecord = (Priority2) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Items
			RecordSelectCriteria contactCriteriaInAnyProject = new RecordSelectCriteria(true);
			contactCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( Risk originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectRisksTable).Select( contactCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				Risk duplicatedRecord = (Risk) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Scheduled periods
			RecordSelectCriteria goalCriteriaInAnyProject = new RecordSelectCriteria(true);
			goalCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ScheduledPeriod originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).Select( goalCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ScheduledPeriod duplicatedRecord = (ScheduledPeriod) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Headers
			RecordSelectCriteria issueCriteriaInAnyProject = new RecordSelectCriteria(true);
			issueCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectStakeholder originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectStakeholdersTable).Select( issueCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ProjectStakeholder duplicatedRecord = (ProjectStakeholder) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Issues
			RecordSelectCriteria objectiveCriteriaInAnyProject = new RecordSelectCriteria(true);
			objectiveCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectIssue originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectIssuesTable).Select( objectiveCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ProjectIssue duplicatedRecord = (ProjectIssue) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Categories
			RecordSelectCriteria priorityCriteriaInAnyProject = new RecordSelectCriteria(true);
			priorityCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectCategory originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectCategoriesTable).Select( priorityCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ProjectCategory duplicatedRecord = (ProjectCategory) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Strategies
			RecordSelectCriteria taskRoleCriteriaInAnyProject = new RecordSelectCriteria(true);
			taskRoleCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectStrategy originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectStrategiesTable).Select( taskRoleCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ProjectStrategy duplicatedRecord = (ProjectStrategy) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Team roles
			RecordSelectCriteria workResourceCriteriaInAnyProject = new RecordSelectCriteria(true);
			workResourceCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectTeamRole originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectTeamRolesTable).Select( workResourceCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ProjectTeamRole duplicatedRecord = (ProjectTeamRole) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Contacts
			RecordSelectCriteria stakeholderCriteriaInAnyProject = new RecordSelectCriteria(true);
			stakeholderCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectContact originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectContactsTable).Select( stakeholderCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ProjectContact duplicatedRecord = (ProjectContact) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Attachments
			RecordSelectCriteria categoryCriteriaInAnyProject = new RecordSelectCriteria(true);
			categoryCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( Attachment2 originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectAttachmentsTable).Select( categoryCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				Attachment2 duplicatedRecord = (Attachment2) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Deliverables
			RecordSelectCriteria strategyCriteriaInAnyProject = new RecordSelectCriteria(true);
			strategyCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectTimeCommitment originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable).Select( strategyCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ProjectTimeCommitment duplicatedRecord = (ProjectTimeCommitment) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Tasks
			RecordSelectCriteria teamRoleCriteriaInAnyProject = new RecordSelectCriteria(true);
			teamRoleCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( TaskRecord originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.TasksTable).Select( teamRoleCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				TaskRecord duplicatedRecord = (TaskRecord) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// Goals
			RecordSelectCriteria riskCriteriaInAnyProject = new RecordSelectCriteria(true);
			riskCriteriaInAnyProject.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, RecordId );
			foreach( ProjectGoal originalRecord in ((DataSetBase) database).TableOf(DataSetBase.RecordType.GoalsTable).Select( riskCriteriaInAnyProject ) )
			{
				// Syncs and returns the duplicated instance
				ProjectGoal duplicatedRecord = (ProjectGoal) this.CopyDeep(originalRecord, StringDecoder.DecodeString("\n(50?9.\u0013>"), recordIndex);
				if( duplicatedRecord != null )
				{
					duplicatedRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = duplicatedProject.RecordId;
				}
			}
			
			// LabelData					
			if( RecordBase.IsValidKey( LabelDataId ) )
			{
				RecordBase labelDataRecord = LabelDataRecord;
				labelDataRecord = labelDataRecord.CopyDeep(recordIndex);
				duplicatedProject.LabelDataId = (System.Guid) labelDataRecord.RecordId;
			}
		}
	}
	#endregion Cascades
	#region Expandable Methods		
	/// <summary>
	/// Sets the tree expansion state of the record.
	/// </summary>
	/// <param name="isExpanded">True for expanded, false for collapsed</param>
	public override void SetExpansionState(bool isExpanded)
	{
		Expanded = isExpanded;
	}

	/// <summary>
	/// Returns the tree expansion state of the record.
	/// </summary>
	public override bool GetExpansionState()
	{
		return Expanded;
	}
	#endregion Expandable methods
	#region VirtualRelatedFields
	
	/// <summary>
	/// Propagates the result area of the parent project to this project.
	/// </summary>
	/// <param name="parentRecord">Reference to the parent record.</param>
	public override void PropagateValues(RecordBase parentRecord)
	{
		if( parentRecord is Project2 )
		{
			Project2 parentPriorityRecord = parentRecord as Project2;
			
			// Propagate match by ResultArea
			if( ! ResultAreaId.Equals(parentPriorityRecord.ResultAreaId) )
			{
				ResultAreaId = parentPriorityRecord.ResultAreaId;
			}
		}
	}

	/// <summary>
	/// Copies the result area from the parent record to this record.
	/// </summary>
	/// <param name="p_parentRecord">A reference to the parent record.</param>
	public override void PropagateRelatedProperties(RecordBase p_parentRecord)
	{
		if( p_parentRecord != null )
		{
			this.ResultAreaId = ((Project2) p_parentRecord ).ResultAreaId;
		}
	}
	#endregion
	#region Prioritization
	/// <summary>
	/// Returns the current priority value of this record.
	/// </summary>
	public override int GetPriority()
	{
		return this.Priority;
	}

	/// <summary>
	/// Returns the current priority completion state of this record (i.e. done or not done).
	/// </summary>
	public override bool GetPriorityCompleted()
	{
		return this.IsCompleted;
	}

	/// <summary>
	/// Returns the child projects of this project.
	/// </summary>
	public override System.Collections.ArrayList GetChildRecords()
	{
		if( this.DatabaseTable != null )
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), RecordFilterOperator.Equal, ProjectId );
			return this.DatabaseTable.SelectBase(criteria);
		}
		return base.GetChildRecords();
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if( dataSet != null )
		{
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if( database != null )
			{
				SetDatabaseTable(((DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectsTable));
			}
		}
	}

	protected override void ParentChanged()
	{
		base.ParentChanged();
		Project2 parentProject = (Project2) ParentRecord;
		if( parentProject != null )
		{
			PropagateValues(parentProject);
		}
	}

	/// <summary>
	/// Builds the criteria selecting the projects that are prioritized together with this project.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter( StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId );
		criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), RecordFilterOperator.Equal, ParentProjectId );
		return criteria;
	}

	/// <summary>
	/// Builds the criteria used to enumerate the incomplete projects prioritized with this project.
	/// </summary>
	/// <param name="sort">If true, projects of all parents within the result area are selected.</param>
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool sort)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter( StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId );
		if( ! sort )
		{
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), RecordFilterOperator.Equal, ParentProjectId );
		}
		criteria.AddFilter( StringDecoder.DecodeString("\u0013)\u001957*6?.?>"), RecordFilterOperator.Equal, false );
		return criteria;
	}

	/// <summary>
	/// Provides prioritization logic for projects.
	/// </summary>
	protected class ProjectPrioritizer : RecordPrioritizerBase
	{
		/// <summary>
		/// Determines whether two projects fall in the same priority group.
		/// </summary>
		/// <returns>True if records fall in same priority group.</returns>
		public override bool AreRelated(RecordBase object1, RecordBase object2)
		{
			Project2 project1 = object1 as Project2;
			Project2	project2 = object2 as Project2;

			if( project1 == null || project2 == null )
			{
				return false;
			}

			// Check 1 - priorities can only be moved within a certain result area
			if( ! project1.ResultAreaId.Equals(project2.ResultAreaId) )
			{
				return false;
			}
			// Check 2 - priorities can only be moved within a certain project
			if( ! project1.ParentProjectId.Equals(project2.ParentProjectId) )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Retrieves the criteria selecting the records related to the specified record.
		/// </summary>
		/// <param name="object1">The object for which to retrieve related records.</param>
		/// <returns>A criteria holding the query to retrieve records related to the specified record.</returns>
		protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase object1)
		{
			return ((Project2) object1).GetPrioritizationRelatedRecordCriteria();
		}
		
		/// <summary>
		/// Builds a criteria used to enumerate the records that are prioritized with the specified record.
		/// </summary>
		/// <param name="object1">The record to prioritize.</param>
		/// <param name="sort">Passed on to the project's selection criteria.</param>
		/// <returns>The selection criteria.</returns>
		public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase object1, bool sort)
		{
			return ((Project2) object1).GetPrioritizationSelectCriteria(sort);
		}
	}
	#endregion
	#region Project-Specific
	/// <summary>
	/// Encapsulates the parent state of a project
	/// </summary>
	public class ParentStateSnapshot : ParentStateBase
	{
		private System.Guid m_resultArea_id_0;

		public ParentStateSnapshot(object oldId, Project2 record)
			:
			base (oldId)
		{
			this.SaveState(record);
		}

		public virtual void SaveState(Project2 record)
		{
			// Save common task/project parent state
			base.SaveState(record.ParentProjectId);

			// Save generic project state
			this.m_resultArea_id_0 = record.ResultAreaId;
		}

		public virtual void RestoreState(Project2 record)
		{
			record.ParentProjectId = (System.Guid) base.GetSavedState();

			// Restore generic project state
			record.ResultAreaId = this.m_resultArea_id_0;
		}
	}

	public class PlaceholderState
	{
	}
	#endregion
	#region Relationships

	/// <summary>
	/// Provides an enumeration of the child projects of a master project.
	/// </summary>
	public class ChildProjectsCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ChildProjectsCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectsTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			Project3 concreteRecord = (Project3) record;

			// Attach to parent
			concreteRecord.ParentProjectId = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the objectives of a master project.
	/// </summary>
	public class ProjectObjectivesCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ProjectObjectivesCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			Objective concreteRecord = (Objective) record;

			// Attach to parent
			concreteRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the notes of a master project.
	/// </summary>
	public class ProjectPrioritiesCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ProjectPrioritiesCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			Priority2 concreteRecord = (Priority2) record;

			// Attach to parent
			concreteRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the items of a master project.
	/// </summary>
	public class ProjectRisksCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ProjectRisksCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectRisksTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			Risk concreteRecord = (Risk) record;

			// Attach to parent
			concreteRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the scheduled periods of a master project.
	/// </summary>
	public class ProjectWorkResourcesCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ProjectWorkResourcesCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			ScheduledPeriod concreteRecord = (ScheduledPeriod) record;

			// Attach to parent
			concreteRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the headers of a master project.
	/// </summary>
	public class ProjectStakeholdersCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ProjectStakeholdersCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectStakeholdersTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			ProjectStakeholder concreteRecord = (ProjectStakeholder) record;

			// Attach to parent
			concreteRecord.ProjectId = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the issues of a master project.
	/// </summary>
	public class ProjectIssuesCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ProjectIssuesCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectIssuesTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			ProjectIssue concreteRecord = (ProjectIssue) record;

			// Attach to parent
			concreteRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the categories of a master project.
	/// </summary>
	public class ProjectCategoriesCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ProjectCategoriesCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectCategoriesTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			ProjectCategory concreteRecord = (ProjectCategory) record;

			// Attach to parent
			concreteRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the strategies of a master project.
	/// </summary>
	public class StrategiesCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public StrategiesCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectStrategiesTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			ProjectStrategy concreteRecord = (ProjectStrategy) record;

			// Attach to parent
			concreteRecord.ProjectId = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the team roles of a master project.
	/// </summary>
	public class TeamRolesCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public TeamRolesCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectTeamRolesTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			ProjectTeamRole concreteRecord = (ProjectTeamRole) record;

			// Attach to parent
			concreteRecord.ProjectId = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the contacts of a master project.
	/// </summary>
	public class ContactsCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public ContactsCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectContactsTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			ProjectContact concreteRecord = (ProjectContact) record;

			// Attach to parent
			concreteRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the attachments of a master project.
	/// </summary>
	public class AttachmentsCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public AttachmentsCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.ProjectAttachmentsTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			Attachment2 concreteRecord = (Attachment2) record;

			// Attach to parent
			concreteRecord.ProjectId = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the tasks of a master project.
	/// </summary>
	public class TasksCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public TasksCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.TasksTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			TaskRecord concreteRecord = (TaskRecord) record;

			// Attach to parent
			concreteRecord.ProjectId = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}

	/// <summary>
	/// Provides an enumeration of the goals of a master project.
	/// </summary>
	public class GoalsCollection : RecordCollectionBase
	{
		private Project2 m_master_0;

		#region ICollectionAccessor Members

		/// <summary>
		/// Creates an attached collection on the database associated with the owner project.
		/// </summary>
		/// <param name="owner">The Project that owns this collection.</param>
		public GoalsCollection( Project2 owner)
		{
			this.database = owner.Database;
	
			m_master_0 = owner;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ((RecordBase) m_master_0).RecordId );
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.database.TableOf(DataSetBase.RecordType.GoalsTable);
		}	
		#endregion

		#region Specialization
		protected override void AssociateRecord(GridRecord record)
		{
			ProjectGoal concreteRecord = (ProjectGoal) record;

			// Attach to parent
			concreteRecord[StringDecoder.DecodeString("\n(50?9.\u0013>")] = m_master_0.ProjectId;

			InvalidateCache();
		}		
		#endregion
	}


	#endregion Relationships

	#region Data Members
	/// <summary>
	/// Gets or sets the raw underlying RecordId value.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return ProjectId;
		}
		set
		{
			ProjectId = (System.Guid) value;
		}
	}
	/// <summary>
	/// Sets the parent project to the specified project.
	/// </summary>
	public virtual Project3 ParentProject
	{
		get
		{
			return MasterParentProject;
		}
		set
		{
			SetParent(value);
		}
	}		

	/// <summary>
	/// Returns the parent record of this project.
	/// </summary>
	public override RecordBase ParentRecord
	{
		get
		{
			return ParentProject;
		}
	}

	/// <summary>
	/// Returns the id of the parent record.
	/// </summary>
	public override object ParentId
	{
		get
		{
			return ParentProjectId;
		}
	}
	
	/// <summary>
	/// Gets or sets the time units in which the project Duration is defined.
	/// </summary>
	public virtual TimeDurationUnits DurationUnits
	{
		get
		{
			object durationUnits = this[StringDecoder.DecodeString("\u001E/(;.354\u000F43.)")];
			return durationUnits is System.DBNull ? TimeDurationUnits.Minutes : (TimeDurationUnits)((byte) durationUnits);
		}
		set
		{
			this[StringDecoder.DecodeString("\u001E/(;.354\u000F43.)")] = (byte) value;
		}
	}
	
	/// <summary>
	/// Gets or sets the time units in which the expected effort is defined.
	/// </summary>
	public virtual TimeDurationUnits ExpectedEffortUnits
	{
		get
		{
			object effortUnits = this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u000F43.)")];
			return effortUnits is System.DBNull ? TimeDurationUnits.Minutes : (TimeDurationUnits)((byte) effortUnits);
		}
		set
		{
			this[StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u000F43.)")] = (byte) value;
		}
	}

	/// <summary>
	/// Gets or sets the time units in which the actual effort is defined.
	/// </summary>
	public virtual TimeDurationUnits ActualEffortUnits
	{
		get
		{
			object effortUnits = this[StringDecoder.DecodeString("\u001B9./;6\u001F<<5(.\u000F43.)")];
			return effortUnits is System.DBNull ? TimeDurationUnits.Minutes : (TimeDurationUnits)((byte) effortUnits);
		}
		set
		{
			this[StringDecoder.DecodeString("\u001B9./;6\u001F<<5(.\u000F43.)")] = (byte) value;
		}
	}

	/// <summary>
	/// Gets or sets the time units in which the remaining effort is defined.
	/// </summary>
	public virtual TimeDurationUnits EffortLeftUnits
	{
		get
		{
			object effortUnits = this[StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000F43.)")];
			return effortUnits is System.DBNull ? TimeDurationUnits.Minutes : (TimeDurationUnits)((byte) effortUnits);
		}
		set
		{
			this[StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000F43.)")] = (byte) value;
		}
	}		
	
	#region Enumeration properties

	/// <summary>
	/// Returns the database integer value representing the <c>Sensitivity</c> enumeration.
	/// </summary>
	[PropertyMapping("Sensitivity")]
	public virtual int SensitivityAsint
	{
		get
		{
			return (int) Sensitivity;
		}
		set
		{
			Sensitivity = (ProjectSensitivity) value;
		}
	}

	/// <summary>
	/// Returns the database integer value representing the <c>Status</c> enumeration.
	/// </summary>
	[PropertyMapping("Status")]
	public virtual int StatusAsint
	{
		get
		{
			return (int) Status;
		}
		set
		{
			Status = (ProjectStatus) value;
		}
	}
	
	/// <summary>
	/// Returns the database integer value representing the <c>ConstraintType</c> enumeration.
	/// </summary>
	[PropertyMapping("ConstraintType")]
	public virtual int ConstraintTypeAsint
	{
		get
		{
			return (int) ConstraintType;
		}
		set
		{
			ConstraintType = (ProjectConstraintType) value;
		}
	}

	/// <summary>
	/// Returns the database integer value representing the <c>ProjectType</c> enumeration.
	/// </summary>
	[PropertyMapping("ProjectType")]
	public virtual int ProjectTypeAsint
	{
		get
		{
			return (int) ProjectType;
		}
		set
		{
			ProjectType = (ProjectGoalType) value;
		}
	}

	/// <summary>
	/// Returns the database integer value representing the <c>GoalRange</c> enumeration.
	/// </summary>
	[PropertyMapping("Range")]
	public virtual int RangeAsint
	{
		get
		{
			return (int) Range;
		}
		set
		{
			Range = (GoalRange) value;
		}
	}
	
	/// <summary>
	/// Returns the database integer value representing the <c>ShowOnlyNextTaskInChooser</c> enumeration.
	/// </summary>
	[PropertyMapping("ShowOnlyNextTaskInChooser")]
	public virtual int ShowOnlyNextTaskInChooserAsint
	{
		get
		{
			return (int) ShowOnlyNextTaskInChooser;
		}
		set
		{
			ShowOnlyNextTaskInChooser = (DefaultableBoolean) value;
		}
	}
	#endregion enumeration properties

	#region Record Properties
	private object m_resultArea_id_0;
	
	private ResultArea m_resultArea_0 = null;
	
	/// <summary>
	/// Returns a reference to the business object that is indexed by the ResultAreaId property.
	/// </summary>
	public virtual ResultArea ResultArea
	{
		get
		{
			object keyvar = ResultAreaId;

			if( this.m_resultArea_0 != null )
			{
				// Check if the key is still valid
				if( keyvar != null && keyvar.Equals(this.m_resultArea_id_0) )
				{
					// No update required - return cached value
					return this.m_resultArea_0;
				}
				// Update is required - kill the cache because the key changed
				this.m_resultArea_0 = null;
				this.m_resultArea_id_0 = keyvar;
			}

			PlannerDatabase database = Database;
			if( database != null )
			{
				this.m_resultArea_0 = (ResultArea)( (DataSetBase) database).TableOf(DataSetBase.RecordType.ResultAreasTable)[keyvar];
				this.m_resultArea_id_0 = keyvar;
			}

			return this.m_resultArea_0;
		}
	}

	private object m_parentProject_id_0;
	
	private Project3 m_parentProject_0 = null;
	
	public virtual Project3 MasterParentProject
	{
		get
		{
			object keyvar = ParentProjectId;

			if( this.m_parentProject_0 != null )
			{
				// Check if the key is still valid
				if( keyvar != null && keyvar.Equals(this.m_parentProject_id_0) )
				{
					// No update required - return cached value
					return this.m_parentProject_0;
				}
				// Update is required - kill the cache because the key changed
				this.m_parentProject_0 = null;
				this.m_parentProject_id_0 = keyvar;
			}

			PlannerDatabase database = Database;
			if( database != null )
			{
				this.m_parentProject_0 = (Project3)( (DataSetBase) database).TableOf(DataSetBase.RecordType.ProjectsTable)[keyvar];
				this.m_parentProject_id_0 = keyvar;
			}

			return this.m_parentProject_0;
		}
	}

	private object m_defaultResourceId_id_0;
	
	private Resource2 m_defaultResourceId_0 = null;
	
	public virtual Resource2 DefaultResourceIdMasterRecord
	{
		get
		{
			object keyvar = DefaultResourceId;

			if( this.m_defaultResourceId_0 != null )
			{
				// Check if the key is still valid
				if( keyvar != null && keyvar.Equals(this.m_defaultResourceId_id_0) )
				{
					// No update required - return cached value
					return this.m_defaultResourceId_0;
				}
				// Update is required - kill the cache because the key changed
				this.m_defaultResourceId_0 = null;
				this.m_defaultResourceId_id_0 = keyvar;
			}

			PlannerDatabase database = Database;
			if( database != null )
			{
				this.m_defaultResourceId_0 = (Resource2)( (DataSetBase) database).TableOf(DataSetBase.RecordType.WorkResourcesTable)[keyvar];
				this.m_defaultResourceId_id_0 = keyvar;
			}

			return this.m_defaultResourceId_0;
		}
	}

	private object m_resourcePoolId_id_0;
	
	private ResourceRecord2 m_resourcePoolId_0 = null;
	
	public virtual ResourceRecord2 ResourcePool
	{
		get
		{
			object keyvar = ResourcePoolId;

			if( this.m_resourcePoolId_0 != null )
			{
				// Check if the key is still valid
				if( keyvar != null && keyvar.Equals(this.m_resourcePoolId_id_0) )
				{
					// No update required - return cached value
					return this.m_resourcePoolId_0;
				}
				// Update is required - kill the cache because the key changed
				this.m_resourcePoolId_0 = null;
				this.m_resourcePoolId_id_0 = keyvar;
			}

			PlannerDatabase database = Database;
			if( database != null )
			{
				this.m_resourcePoolId_0 = (ResourceRecord2)( (DataSetBase) database).TableOf(DataSetBase.RecordType.ResourcePoolsTable)[keyvar];
				this.m_resourcePoolId_id_0 = keyvar;
			}

			return this.m_resourcePoolId_0;
		}
	}
	
	private object m_labelDataId_id_0;
	
	private ColorStyle m_labelDataId_0 = null;
	
	/// <summary>
	/// Returns the label data record of this project.
	/// </summary>
	public virtual ColorStyle LabelDataRecord
	{
		get
		{
			object keyvar = LabelDataId;

			if( this.m_labelDataId_0 != null )
			{
				// Check if the key is still valid
				if( keyvar != null && keyvar.Equals(this.m_labelDataId_id_0) )
				{
					// No update required - return cached value
					return this.m_labelDataId_0;
				}
				// Update is required - kill the cache because the key changed
				this.m_labelDataId_0 = null;
				this.m_labelDataId_id_0 = keyvar;
			}

			PlannerDatabase database = Database;
			if( database != null )
			{
				this.m_labelDataId_0 = (ColorStyle)( (DataSetBase) database).TableOf(DataSetBase.RecordType.LabelDataTable)[keyvar];
				this.m_labelDataId_id_0 = keyvar;
			}

			return this.m_labelDataId_0;
		}
		set
		{
			LabelDataId = value != null && value.RecordId is Guid ? (Guid) value.RecordId : Guid.Empty;
			this.m_labelDataId_0 = value;
			this.m_labelDataId_id_0 = LabelDataId;
		}
	}
	#endregion Record Properties

	protected Project2.ChildProjectsCollection m_childProjects_0;
	
	public virtual Project2.ChildProjectsCollection ChildProjects
	{
		get
		{
			if( m_childProjects_0 == null )
			{
				m_childProjects_0 = CreateChildProjectsCollection();
			}
			return m_childProjects_0;
		}
	}
	
	/// <summary>
	/// Creates a new instance of the child projects collection
	/// </summary>
	/// <returns>A reference to the Project's child projects collection.</returns>
	protected virtual Project2.ChildProjectsCollection CreateChildProjectsCollection()
	{
		return new Project2.ChildProjectsCollection(this);
	}

	protected Project2.ProjectObjectivesCollection m_goals_0;
	
	public virtual Project2.ProjectObjectivesCollection ProjectObjectives
	{
		get
		{
			if( m_goals_0 == null )
			{
				m_goals_0 = CreateProjectObjectivesCollection();
			}
			return m_goals_0;
		}
	}
	
	protected virtual Project2.ProjectObjectivesCollection CreateProjectObjectivesCollection()
	{
		return new Project2.ProjectObjectivesCollection(this);
	}

	protected Project2.ProjectPrioritiesCollection m_priorities_0;
	
	public virtual Project2.ProjectPrioritiesCollection ProjectPriorities
	{
		get
		{
			if( m_priorities_0 == null )
			{
				m_priorities_0 = CreateProjectPrioritiesCollection();
			}
			return m_priorities_0;
		}
	}
	
	protected virtual Project2.ProjectPrioritiesCollection CreateProjectPrioritiesCollection()
	{
		return new Project2.ProjectPrioritiesCollection(this);
	}

	protected Project2.ProjectRisksCollection m_risks_0;
	
	public virtual Project2.ProjectRisksCollection ProjectRisks
	{
		get
		{
			if( m_risks_0 == null )
			{
				m_risks_0 = CreateProjectRisksCollection();
			}
			return m_risks_0;
		}
	}
	
	protected virtual Project2.ProjectRisksCollection CreateProjectRisksCollection()
	{
		return new Project2.ProjectRisksCollection(this);
	}

	protected Project2.ProjectWorkResourcesCollection m_workResources_0;
	
	public virtual Project2.ProjectWorkResourcesCollection ProjectWorkResources
	{
		get
		{
			if( m_workResources_0 == null )
			{
				m_workResources_0 = CreateProjectWorkResourcesCollection();
			}
			return m_workResources_0;
		}
	}
	
	protected virtual Project2.ProjectWorkResourcesCollection CreateProjectWorkResourcesCollection()
	{
		return new Project2.ProjectWorkResourcesCollection(this);
	}

	protected Project2.ProjectStakeholdersCollection m_stakeholders_0;
	
	public virtual Project2.ProjectStakeholdersCollection ProjectStakeholders
	{
		get
		{
			if( m_stakeholders_0 == null )
			{
				m_stakeholders_0 = CreateProjectStakeholdersCollection();
			}
			return m_stakeholders_0;
		}
	}
	
	protected virtual Project2.ProjectStakeholdersCollection CreateProjectStakeholdersCollection()
	{
		return new Project2.ProjectStakeholdersCollection(this);
	}

	protected Project2.ProjectIssuesCollection m_issues_0;
	
	public virtual Project2.ProjectIssuesCollection ProjectIssues
	{
		get
		{
			if( m_issues_0 == null )
			{
				m_issues_0 = CreateProjectIssuesCollection();
			}
			return m_issues_0;
		}
	}
	
	protected virtual Project2.ProjectIssuesCollection CreateProjectIssuesCollection()
	{
		return new Project2.ProjectIssuesCollection(this);
	}

	protected Project2.ProjectCategoriesCollection m_categories_0;
	
	public virtual Project2.ProjectCategoriesCollection ProjectCategories
	{
		get
		{
			if( m_categories_0 == null )
			{
				m_categories_0 = CreateProjectCategoriesCollection();
			}
			return m_categories_0;
		}
	}
	
	protected virtual Project2.ProjectCategoriesCollection CreateProjectCategoriesCollection()
	{
		return new Project2.ProjectCategoriesCollection(this);
	}

	protected Project2.StrategiesCollection m_strategies_0;
	
	public virtual Project2.StrategiesCollection Strategies
	{
		get
		{
			if( m_strategies_0 == null )
			{
				m_strategies_0 = CreateStrategiesCollection();
			}
			return m_strategies_0;
		}
	}
	
	protected virtual Project2.StrategiesCollection CreateStrategiesCollection()
	{
		return new Project2.StrategiesCollection(this);
	}

	protected Project2.TeamRolesCollection m_teamRoles_0;
	
	public virtual Project2.TeamRolesCollection TeamRoles
	{
		get
		{
			if( m_teamRoles_0 == null )
			{
				m_teamRoles_0 = CreateTeamRolesCollection();
			}
			return m_teamRoles_0;
		}
	}
	
	protected virtual Project2.TeamRolesCollection CreateTeamRolesCollection()
	{
		return new Project2.TeamRolesCollection(this);
	}

	protected Project2.ContactsCollection m_contacts_0;
	
	public virtual Project2.ContactsCollection Contacts
	{
		get
		{
			if( m_contacts_0 == null )
			{
				m_contacts_0 = CreateContactsCollection();
			}
			return m_contacts_0;
		}
	}
	
	protected virtual Project2.ContactsCollection CreateContactsCollection()
	{
		return new Project2.ContactsCollection(this);
	}

	protected Project2.AttachmentsCollection m_attachments_0;
	
	public virtual Project2.AttachmentsCollection Attachments
	{
		get
		{
			if( m_attachments_0 == null )
			{
				m_attachments_0 = CreateAttachmentsCollection();
			}
			return m_attachments_0;
		}
	}
	
	protected virtual Project2.AttachmentsCollection CreateAttachmentsCollection()
	{
		return new Project2.AttachmentsCollection(this);
	}

	protected Project2.TasksCollection m_tasks_0;
	
	public virtual Project2.TasksCollection Tasks
	{
		get
		{
			if( m_tasks_0 == null )
			{
				m_tasks_0 = CreateTasksCollection();
			}
			return m_tasks_0;
		}
	}
	
	protected virtual Project2.TasksCollection CreateTasksCollection()
	{
		return new Project2.TasksCollection(this);
	}

	protected Project2.GoalsCollection m_objectives_0;
	
	public virtual Project2.GoalsCollection Goals
	{
		get
		{
			if( m_objectives_0 == null )
			{
				m_objectives_0 = CreateGoalsCollection();
			}
			return m_objectives_0;
		}
	}
	
	protected virtual Project2.GoalsCollection CreateGoalsCollection()
	{
		return new Project2.GoalsCollection(this);
	}
	
	
	#region Data View Properties
	
	/// <summary>
	/// Provides a view of the 'Name' field combined with the expansion state of the project.
	/// </summary>
	[PropertyMapping("Name")]
	public virtual ProjectRecord.NameLevelExpansion NameLevelExpansionCombo
	{
		get
		{
			return new ProjectRecord.NameLevelExpansion(this);
		}
		set
		{
			if( value != null )
			{
				Name = value.Name;
				Expanded = value.IsExpanded;
			}
			else
			{
				Name = System.String.Empty;
				Expanded = true;
			}
		}
	}
	
	#endregion
	#region Metadata enumeration

	/// <summary>
	/// Provides read-only access to this record's <c>RecordType</c> property.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 3;
		}
	}

	/// <summary>
	/// Returns the record type code shared by all instances of this record.
	/// </summary>
	public static int GetRecordTypeCode()
	{
		return 3;
	}		
	#endregion		

	#endregion		

	#region Accessors
	public virtual DeletionCollection Collection
	{
		get
		{
			return (DeletionCollection) ParentCollection;
		}
		set
		{
			ParentCollection = value;
		}
	}

	/// <summary>
	/// Provides access to the database for this project.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase) DatabaseBase;
		}
	}
	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			return new Project2.ProjectPrioritizer();
		}
	}
	public override string RecordTypeDisplayName
	{
		get
		{
			return StringDecoder.DecodeString("\n(50?9.");
		}
	}
	public override string RecordDisplayName
	{
		get
		{
			return NameLevelExpansionCombo.Name;
		}
	}
	#endregion		
}
