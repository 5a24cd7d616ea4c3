using System;
using System.Collections;
using System.Data;
using System.Text;

using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;



/// <summary>
/// Represents a Goal in Achieve!
/// </summary>
public partial class GoalRecord : RecordBase
{
	/// <summary>
	/// Empty base class.
	/// </summary>
	public class GoalRecordBase
	{
		public GoalRecordBase()
		{
		}
	}	//	class GoalRecordBase



	private Project3 Project_cachedRecord = null;
	private object Project_priorCachedRecordId;
	private ObstacleCollection _Obstacles;
	private GoalResourceCollection _GoalResources;
	private GoalTeamCollection _GoalTeam;
	private EnvironmentChangeCollection _GoalEnvironmentChanges;
	private StepCollection _Steps;
	private ActionCollection _Actions;
	private EmpoweringBeliefCollection _EmpoweringBeliefs;
	private LimitingBeliefCollection _LimitingBeliefs;
	private RewardCollection _Rewards;
	private BenefitCollection _Benefits;
	private ProgressEntryCollection _ProgressEntries;



	/// <summary>
	/// Constructs a new Goal instance.
	/// </summary>
	/// <param name="database">The Database in which to create the Goal.</param>
	public GoalRecord( DataSetBase database )
	{
		database.TableOf(DataSetBase.RecordType.GoalsTable).InitializeRecord( this );

		if( GoalId == Guid.Empty )
		{
			GoalId = Guid.NewGuid();
		}	//	if( GoalId == Guid.Empty )
	}	//	GoalRecord()



	/// <summary>
	/// Constructs a copy of the specifed Goal.
	/// </summary>
	/// <param name="copy">The Goal to be copied.</param>
	public GoalRecord( GoalRecord copy )
	{
		PlannerDatabase database = copy.Database;
		if( database == null )
		{
			throw( new ArgumentException( AchieveText.GetString( AchieveText.TextId.NotSupportedRecordDoesNotBelongToDatabaseError ) ) );
		}	//	if( database == null )

		((DataSetBase)database).TableOf(DataSetBase.RecordType.GoalsTable).DuplicateRecord( copy, this );

		if( GoalId == Guid.Empty )
		{
			GoalId = Guid.NewGuid();
		}	//	if( GoalId == Guid.Empty )
	}	//	GoalRecord()



	/// <summary>
	/// Constructs a new Goal object for the specified
	/// row in the intialization dataset.
	/// </summary>
	public GoalRecord( DataRow row ) : base( row )
	{
		if( GoalId == Guid.Empty )
		{
			GoalId = Guid.NewGuid();
		}	//	if( GoalId == Guid.Empty )
	}	//	GoalRecord()



	/// <summary>
	/// Creates a shallow copy of the Record.
	/// </summary>
	/// <returns>A shallow copy of the Record.</returns>
	public override RecordBase CopyShallow()
	{
		ProjectGoal clone = new ProjectGoal( (ProjectGoal)this );
		return clone;
	}	//	CopyShallow()



	/// <summary>
	/// Creates a deep copy of the Record.
	/// </summary>
	/// <param name="initializedObjects">A Hashtable used to track records that
	/// correspond to each other in the original and copied Records.</param>
	/// <returns>A deep copy of the Record.</returns>
	public override RecordBase CopyDeep( Hashtable initializedObjects )
	{
		// Check if there is not initializedObjects hashtable.
		// If there is no hashtable, create one.
		// This hashtable is used to make sure records are only created once if there
		//	are multiple references with the Record tree to that record.
		if( initializedObjects == null )
		{
			initializedObjects = new Hashtable();
		}	//	if( initializedObjects == null )

		// Make a shallow copy of this Record.
		RecordBase newRecord = CopyShallow();

		// Copy all of the child records.
		CopyChildrenDeep( (ProjectGoal)newRecord, initializedObjects );

		return newRecord;
	}	//	CopyDeep()



	/// <summary>
	/// Reads the goal with the specified id.
	/// </summary>
	public static ProjectGoal LoadGoal( DataSetBase database, Guid goalId )
	{
		return (ProjectGoal)database.TableOf(DataSetBase.RecordType.GoalsTable)[ goalId ];
	}	//	LoadGoal()



	/// <summary>
	/// Selects the goals that match the specified criteria.
	/// </summary>
	public static ArrayList SelectGoals( DataSetBase database, RecordSelectCriteria criteria )
	{
		return database.TableOf(DataSetBase.RecordType.GoalsTable).Select( criteria );
	}	//	SelectGoals()



	/// <summary>
	/// Reads the column value from the row, or null if the value is DBNull.
	/// </summary>
	public static object ReadNullableColumn( DataRow row )
	{
		object value = row[ StringDecoder.DecodeString( "\u001D5;6\u0013>" ) ];
		if( value is DBNull )
		{
			return null;
		}	//	if( value is DBNull )

		return value;
	}	//	ReadNullableColumn()



	/// <summary>
	/// Reads the column value from the specified version of the row, or null if the value is DBNull.
	/// </summary>
	public static object ReadNullableColumnVersion( DataRow row, DataRowVersion version )
	{
		object value = row[ StringDecoder.DecodeString( "\u001D5;6\u0013>" ), version ];
		if( value is DBNull )
		{
			return null;
		}	//	if( value is DBNull )

		return value;
	}	//	ReadNullableColumnVersion()



	/// <summary>
	/// Copies the child records in this Goal object to the specified goal.
	/// </summary>
	/// <param name="copy">The Goal to receive the copied children records.</param>
	/// <param name="initializedObjects">A hashtable of records that have already been copied.
	/// Children records in this Goal object that have already been copied will not
	/// be copied again, the copied version that is already created will be used.</param>

	private void CopyChildrenDeep( ProjectGoal copy, Hashtable initializedObjects )
	{
		//	Get the Database to which this Record belongs.
		PlannerDatabase database = Database;

		//	Check if the Goal doesn't belong to a database.
		//	If that's so, there will be no children records.
		if( database == null )
		{
			return;
		}	//	if( database == null )



		//	Create a RecordSelectCriteria to select all of the child Records.
		RecordSelectCriteria criteria = new RecordSelectCriteria( true );

		//	Select all obstacles that belong to this record.
		Guid recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated ChildObstacle objects.
		foreach( ChildObstacle sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalObstaclesTable).Select( criteria ) )
		{
			//	Copy the child record.
			ChildObstacle destinationNavigationProperty =
				(ChildObstacle)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty.Goal = copy;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( ChildObstacle sourceChild in database.TableOf(DataSetBase.RecordType.GoalObstaclesTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all resources that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated GoalResource objects.
		foreach( GoalResource sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalResourcesTable).Select( criteria ) )
		{
			//	Copy the child record.
			GoalResource destinationNavigationProperty =
				(GoalResource)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty.Goal = copy;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( GoalResource sourceChild in database.TableOf(DataSetBase.RecordType.GoalResourcesTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all team roles that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated TeamRole2 objects.
		foreach( TeamRole2 sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalTeamTable).Select( criteria ) )
		{
			//	Copy the child record.
			TeamRole2 destinationNavigationProperty =
				(TeamRole2)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty.Goal = copy;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( TeamRole2 sourceChild in database.TableOf(DataSetBase.RecordType.GoalTeamTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all environment changes that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated ChildEnvironment objects.
		foreach( ChildEnvironment sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalEnvironmentTable).Select( criteria ) )
		{
			//	Copy the child record.
			ChildEnvironment destinationNavigationProperty =
				(ChildEnvironment)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty.Goal = copy;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( ChildEnvironment sourceChild in database.TableOf(DataSetBase.RecordType.GoalEnvironmentTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all steps that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated GoalStep objects.
		foreach( GoalStep sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalStepsTable).Select( criteria ) )
		{
			//	Copy the child record.
			GoalStep destinationNavigationProperty =
				(GoalStep)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty[StringDecoder.DecodeString( "\u001D5;6\u0013>" )] = copy.RecordId;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( GoalStep sourceChild in database.TableOf(DataSetBase.RecordType.GoalStepsTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all actions that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated GoalAction objects.
		foreach( GoalAction sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalActionsTable).Select( criteria ) )
		{
			//	Copy the child record.
			GoalAction destinationNavigationProperty =
				(GoalAction)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty.Goal = copy;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( GoalAction sourceChild in database.TableOf(DataSetBase.RecordType.GoalActionsTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all empowering beliefs that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated EmpoweringBelief objects.
		foreach( EmpoweringBelief sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).Select( criteria ) )
		{
			//	Copy the child record.
			EmpoweringBelief destinationNavigationProperty =
				(EmpoweringBelief)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty.ParentGoal = copy;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( EmpoweringBelief sourceChild in database.TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all limiting beliefs that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated ChildIntention objects.
		foreach( ChildIntention sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalLimitingBeliefsTable).Select( criteria ) )
		{
			//	Copy the child record.
			ChildIntention destinationNavigationProperty =
				(ChildIntention)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty.ParentGoal = copy;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( ChildIntention sourceChild in database.TableOf(DataSetBase.RecordType.GoalLimitingBeliefsTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all rewards that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated RewardRecord objects.
		foreach( RewardRecord sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalRewardsTable).Select( criteria ) )
		{
			//	Copy the child record.
			RewardRecord destinationNavigationProperty =
				(RewardRecord)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty.MasterGoal = copy;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( RewardRecord sourceChild in database.TableOf(DataSetBase.RecordType.GoalRewardsTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all benefits that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated BenefitRecord objects.
		foreach( BenefitRecord sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalBenefitsTable).Select( criteria ) )
		{
			//	Copy the child record.
			BenefitRecord destinationNavigationProperty =
				(BenefitRecord)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty[StringDecoder.DecodeString( "\u001D5;6\u0013>" )] = copy.RecordId;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( BenefitRecord sourceChild in database.TableOf(DataSetBase.RecordType.GoalBenefitsTable).Select( criteria ) )



		//	Reinitialize the RecordSelectCriteria to select all of the child records.
		criteria = new RecordSelectCriteria( true );

		//	Select all progress entries that belong to this record.
		recordId = (Guid)this.RecordId;
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, recordId );


		//	Copy all the associated Assessment objects.
		foreach( GoalProgressEntry sourceNavigationProperty in database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable).Select( criteria ) )
		{
			//	Copy the child record.
			GoalProgressEntry destinationNavigationProperty =
				(GoalProgressEntry)CopyDeep( sourceNavigationProperty, StringDecoder.DecodeString( "\u001D5;6\u0013>" ), initializedObjects );

			//	If the copy isn't null, set the destination record's navigation property.
			if( destinationNavigationProperty != null )
			{
				destinationNavigationProperty[StringDecoder.DecodeString( "\u001D5;6\u0013>" )] = copy.RecordId;
			}	//	if( destinationNavigationProperty != null )
		}	//	foreach( GoalProgressEntry sourceChild in database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable).Select( criteria ) )
	}	//	CopyChildrenDeep()



	/// <summary>
	/// Initializes the TableBase member in the aggregate base class.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if( dataSet != null )
		{
			PlannerDatabase database =
				(PlannerDatabase)dataSet.ExtendedProperties[ StringDecoder.DecodeString( "\u001E;.;8;)?" ) ];
			if( database != null )
			{
				SetDatabaseTable( database.TableOf(DataSetBase.RecordType.GoalsTable) );
			}	//	if( database != null )
		}	//	if( dataSet != null )
	}	//	InitializeDatabaseTable()



	/// <summary>
	/// Gets or sets the primary key value of the Goal.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return GoalId;
		}
		set
		{
			GoalId = (Guid)value;
		}
	}	//	RecordId



	/// <summary>
	/// Gets the integer-enum value of Status.
	/// </summary>
	[PropertyMapping("Status")]
	public virtual int StatusAsint
	{
		get
		{
			return (int)this.Status;
		}
		set
		{
			this.Status = (DreamGoalStatus)value;
		}
	}


	/// <summary>
	/// Gets the integer-enum value of ProgressReviewSchedule.
	/// </summary>
	[PropertyMapping("ProgressReviewSchedule")]
	public virtual int ProgressReviewScheduleAsint
	{
		get
		{
			return (int)this.ProgressReviewSchedule;
		}
		set
		{
			this.ProgressReviewSchedule = (GoalReviewSchedule)value;
		}
	}



	/// <summary>
	/// Gets the associated Project object..
	/// </summary>
	public virtual Project3 Project
	{
		get
		{
			// Get the primary key value of the associated record.
			object primaryKeyValue = ProjectId;


			//	Validate the cached navigation property value by checking that the current value of the foreign key
			//	is equal to the value that was read for the cache. If they are not equal, just clear the cache.
			if( Project_cachedRecord != null )
			{
				if( ( primaryKeyValue != null )  &&
					primaryKeyValue.Equals( Project_priorCachedRecordId ) )
				{
					return Project_cachedRecord;
				}	//	if( primaryKeyValue != null  &&  primaryKeyValue.Equals( Project_priorCachedRecordId ) )

				Project_cachedRecord = null;

				//	Cache the current primary key value,
				//	so the next time we can check and make sure
				//	that the value is unchanged.
				Project_priorCachedRecordId = primaryKeyValue;
			}	//	if( Project_cachedRecord != null )



			// Get the Database to which this Record belongs.
			PlannerDatabase database = Database;

			// Check if the Record doesn't belong to a database.
			if( database != null )
			{
				// Use the select method to read the associated record.
				Project_cachedRecord = (Project3)database.TableOf(DataSetBase.RecordType.ProjectsTable)[ primaryKeyValue ];

				//	Cache the current primary key value,
				//	so the next time we can check and make sure
				//	that the value is unchanged.
				Project_priorCachedRecordId = primaryKeyValue;
			}	//	if( database != null )



			// Return the associated record.
			return Project_cachedRecord;
		}	//	get
		set
		{
			if( value != null )
				ProjectId = value.ProjectId;
			Project_cachedRecord = value;
			Project_priorCachedRecordId = ProjectId;
		}	//	set
	}	//	Project



	/// <summary>
	/// Gets the associated Obstacles collection.
	/// </summary>
	public virtual ObstacleCollection Obstacles
	{
		get
		{
			if( _Obstacles == null )
			{
				_Obstacles = CreateObstaclesCollection();
			}	//	if( _Obstacles == null )

			return _Obstacles;
		}
	}	//	Obstacles



	/// <summary>
	/// Creates the Obstacles collection for the Obstacles property.
	/// </summary>
	/// <returns>The Obstacles collection instance.</returns>
	protected virtual ObstacleCollection CreateObstaclesCollection()
	{
		return new ObstacleCollection( this );
	}	//	CreateObstaclesCollection()



	/// <summary>
	/// Gets the associated GoalResources collection.
	/// </summary>
	public virtual GoalResourceCollection GoalResources
	{
		get
		{
			if( _GoalResources == null )
			{
				_GoalResources = CreateGoalResourcesCollection();
			}	//	if( _GoalResources == null )

			return _GoalResources;
		}
	}	//	GoalResources



	/// <summary>
	/// Creates the GoalResources collection for the GoalResources property.
	/// </summary>
	/// <returns>The GoalResources collection instance.</returns>
	protected virtual GoalResourceCollection CreateGoalResourcesCollection()
	{
		return new GoalResourceCollection( this );
	}	//	CreateGoalResourcesCollection()



	/// <summary>
	/// Gets the associated GoalTeam collection.
	/// </summary>
	public virtual GoalTeamCollection GoalTeam
	{
		get
		{
			if( _GoalTeam == null )
			{
				_GoalTeam = CreateGoalTeamCollection();
			}	//	if( _GoalTeam == null )

			return _GoalTeam;
		}
	}	//	GoalTeam



	/// <summary>
	/// Creates the GoalTeam collection for the GoalTeam property.
	/// </summary>
	/// <returns>The GoalTeam collection instance.</returns>
	protected virtual GoalTeamCollection CreateGoalTeamCollection()
	{
		return new GoalTeamCollection( this );
	}	//	CreateGoalTeamCollection()



	/// <summary>
	/// Gets the associated GoalEnvironmentChanges collection.
	/// </summary>
	public virtual EnvironmentChangeCollection GoalEnvironmentChanges
	{
		get
		{
			if( _GoalEnvironmentChanges == null )
			{
				_GoalEnvironmentChanges = CreateGoalEnvironmentChangesCollection();
			}	//	if( _GoalEnvironmentChanges == null )

			return _GoalEnvironmentChanges;
		}
	}	//	GoalEnvironmentChanges



	/// <summary>
	/// Creates the GoalEnvironmentChanges collection for the GoalEnvironmentChanges property.
	/// </summary>
	/// <returns>The GoalEnvironmentChanges collection instance.</returns>
	protected virtual EnvironmentChangeCollection CreateGoalEnvironmentChangesCollection()
	{
		return new EnvironmentChangeCollection( this );
	}	//	CreateGoalEnvironmentChangesCollection()



	/// <summary>
	/// Gets the associated Steps collection.
	/// </summary>
	public virtual StepCollection Steps
	{
		get
		{
			if( _Steps == null )
			{
				_Steps = CreateStepsCollection();
			}	//	if( _Steps == null )

			return _Steps;
		}
	}	//	Steps



	/// <summary>
	/// Creates the Steps collection for the Steps property.
	/// </summary>
	/// <returns>The Steps collection instance.</returns>
	protected virtual StepCollection CreateStepsCollection()
	{
		return new StepCollection( this );
	}	//	CreateStepsCollection()



	/// <summary>
	/// Gets the associated Actions collection.
	/// </summary>
	public virtual ActionCollection Actions
	{
		get
		{
			if( _Actions == null )
			{
				_Actions = CreateActionsCollection();
			}	//	if( _Actions == null )

			return _Actions;
		}
	}	//	Actions



	/// <summary>
	/// Creates the Actions collection for the Actions property.
	/// </summary>
	/// <returns>The Actions collection instance.</returns>
	protected virtual ActionCollection CreateActionsCollection()
	{
		return new ActionCollection( this );
	}	//	CreateActionsCollection()



	/// <summary>
	/// Gets the associated EmpoweringBeliefs collection.
	/// </summary>
	public virtual EmpoweringBeliefCollection EmpoweringBeliefs
	{
		get
		{
			if( _EmpoweringBeliefs == null )
			{
				_EmpoweringBeliefs = CreateEmpoweringBeliefsCollection();
			}	//	if( _EmpoweringBeliefs == null )

			return _EmpoweringBeliefs;
		}
	}	//	EmpoweringBeliefs



	/// <summary>
	/// Creates the EmpoweringBeliefs collection for the EmpoweringBeliefs property.
	/// </summary>
	/// <returns>The EmpoweringBeliefs collection instance.</returns>
	protected virtual EmpoweringBeliefCollection CreateEmpoweringBeliefsCollection()
	{
		return new EmpoweringBeliefCollection( this );
	}	//	CreateEmpoweringBeliefsCollection()



	/// <summary>
	/// Gets the associated LimitingBeliefs collection.
	/// </summary>
	public virtual LimitingBeliefCollection LimitingBeliefs
	{
		get
		{
			if( _LimitingBeliefs == null )
			{
				_LimitingBeliefs = CreateLimitingBeliefsCollection();
			}	//	if( _LimitingBeliefs == null )

			return _LimitingBeliefs;
		}
	}	//	LimitingBeliefs



	/// <summary>
	/// Creates the LimitingBeliefs collection for the LimitingBeliefs property.
	/// </summary>
	/// <returns>The LimitingBeliefs collection instance.</returns>
	protected virtual LimitingBeliefCollection CreateLimitingBeliefsCollection()
	{
		return new LimitingBeliefCollection( this );
	}	//	CreateLimitingBeliefsCollection()



	/// <summary>
	/// Gets the associated Rewards collection.
	/// </summary>
	public virtual RewardCollection Rewards
	{
		get
		{
			if( _Rewards == null )
			{
				_Rewards = CreateRewardsCollection();
			}	//	if( _Rewards == null )

			return _Rewards;
		}
	}	//	Rewards



	/// <summary>
	/// Creates the Rewards collection for the Rewards property.
	/// </summary>
	/// <returns>The Rewards collection instance.</returns>
	protected virtual RewardCollection CreateRewardsCollection()
	{
		return new RewardCollection( this );
	}	//	CreateRewardsCollection()



	/// <summary>
	/// Gets the associated Benefits collection.
	/// </summary>
	public virtual BenefitCollection Benefits
	{
		get
		{
			if( _Benefits == null )
			{
				_Benefits = CreateBenefitsCollection();
			}	//	if( _Benefits == null )

			return _Benefits;
		}
	}	//	Benefits



	/// <summary>
	/// Creates the Benefits collection for the Benefits property.
	/// </summary>
	/// <returns>The Benefits collection instance.</returns>
	protected virtual BenefitCollection CreateBenefitsCollection()
	{
		return new BenefitCollection( this );
	}	//	CreateBenefitsCollection()



	/// <summary>
	/// Gets the associated ProgressEntries collection.
	/// </summary>
	public virtual ProgressEntryCollection ProgressEntries
	{
		get
		{
			if( _ProgressEntries == null )
			{
				_ProgressEntries = CreateProgressEntriesCollection();
			}	//	if( _ProgressEntries == null )

			return _ProgressEntries;
		}
	}	//	ProgressEntries



	/// <summary>
	/// Creates the ProgressEntries collection for the ProgressEntries property.
	/// </summary>
	/// <returns>The ProgressEntries collection instance.</returns>
	protected virtual ProgressEntryCollection CreateProgressEntriesCollection()
	{
		return new ProgressEntryCollection( this );
	}	//	CreateProgressEntriesCollection()



	/// <summary>
	/// Gets the type of the record.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return RecordTypeId;
		}
	}	//	RecordType


    /// <summary>
    /// Gets the type id of the record.
    /// </summary>
    public static int RecordTypeId
    {
        get
        {
            return 33;
        }
    }   //  RecordTypeId



    /// <summary>
    /// The collection that this record belongs to, or null if it is not in
    /// a collection.
    /// </summary>
    public virtual RecordCollection2 Collection
	{
		get
		{
			return (RecordCollection2)ParentCollection;
		}
		set
		{
			ParentCollection = value;
		}
	}	//	Collection



	/// <summary>
	/// Gets the Database to which this record belongs.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase)DatabaseBase;
		}
	}	//	Database



	/// <summary>
	/// Returns the record type display name, as displayed in the user interface.
	/// </summary>
	public override String RecordTypeDisplayName
	{
		get
		{
			return StringDecoder.DecodeString( "\u001D5;6" );
		}
	}	//	RecordTypeDisplayName



	/// <summary>
	/// Gets a description of the specific record.
	/// </summary>
	public override String RecordDisplayName
	{
		get
		{
			return String.Empty;
		}
	}	//	RecordDisplayName



	/// <summary>
	/// A navigation collection used to read the obstacles that belong to a Goal.
	/// </summary>
	public class ObstacleCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a ObstacleCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public ObstacleCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	ObstacleCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalObstaclesTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			ChildObstacle child = (ChildObstacle)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class ObstacleCollection



	/// <summary>
	/// A navigation collection used to read the resources that belong to a Goal.
	/// </summary>
	public class GoalResourceCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a GoalResourceCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public GoalResourceCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	GoalResourceCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalResourcesTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			GoalResource child = (GoalResource)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class GoalResourceCollection



	/// <summary>
	/// A navigation collection used to read the team roles that belong to a Goal.
	/// </summary>
	public class GoalTeamCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a GoalTeamCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public GoalTeamCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	GoalTeamCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalTeamTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			TeamRole2 child = (TeamRole2)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class GoalTeamCollection



	/// <summary>
	/// A navigation collection used to read the environment changes that belong to a Goal.
	/// </summary>
	public class EnvironmentChangeCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a EnvironmentChangeCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public EnvironmentChangeCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	EnvironmentChangeCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalEnvironmentTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			ChildEnvironment child = (ChildEnvironment)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class EnvironmentChangeCollection



	/// <summary>
	/// A navigation collection used to read the steps that belong to a Goal.
	/// </summary>
	public class StepCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a StepCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public StepCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	StepCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalStepsTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			GoalStep child = (GoalStep)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class StepCollection



	/// <summary>
	/// A navigation collection used to read the actions that belong to a Goal.
	/// </summary>
	public class ActionCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a ActionCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public ActionCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	ActionCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalActionsTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			GoalAction child = (GoalAction)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class ActionCollection



	/// <summary>
	/// A navigation collection used to read the empowering beliefs that belong to a Goal.
	/// </summary>
	public class EmpoweringBeliefCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a EmpoweringBeliefCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public EmpoweringBeliefCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	EmpoweringBeliefCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			EmpoweringBelief child = (EmpoweringBelief)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class EmpoweringBeliefCollection



	/// <summary>
	/// A navigation collection used to read the limiting beliefs that belong to a Goal.
	/// </summary>
	public class LimitingBeliefCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a LimitingBeliefCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public LimitingBeliefCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	LimitingBeliefCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalLimitingBeliefsTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			ChildIntention child = (ChildIntention)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class LimitingBeliefCollection



	/// <summary>
	/// A navigation collection used to read the rewards that belong to a Goal.
	/// </summary>
	public class RewardCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a RewardCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public RewardCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	RewardCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalRewardsTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			RewardRecord child = (RewardRecord)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class RewardCollection



	/// <summary>
	/// A navigation collection used to read the benefits that belong to a Goal.
	/// </summary>
	public class BenefitCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a BenefitCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public BenefitCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	BenefitCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalBenefitsTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			BenefitRecord child = (BenefitRecord)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class BenefitCollection



	/// <summary>
	/// A navigation collection used to read the progress entries that belong to a Goal.
	/// </summary>
	public class ProgressEntryCollection : RecordCollectionBase
	{
		private GoalRecord parent;

        /// <summary>
		/// Constructs a ProgressEntryCollection, to read the records that belong to this Goal.
		/// </summary>
		/// <param name="parent">The Goal whose records are to be selected.</param>
		public ProgressEntryCollection( GoalRecord parent )
		{
			Database = parent.Database;
            this.parent = parent;
		}	//	ProgressEntryCollection()



		/// <summary>
		/// Creates the RecordSelectCriteria for selecting the records.
		/// </summary>
		/// <returns>The RecordSelectCriteria instance.</returns>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ), RecordFilterOperator.Equal, parent.RecordId );

			return criteria;
		}	//	GetSelectCriteria()



        /// <summary>
		/// Returns the table from which to read the records for the collection.
		/// </summary>
		/// <returns>The table where the records are created.</returns>
		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable);
		}	//	GetTable()



		/// <summary>
		/// Associates the specified record with the parent Goal.
		/// </summary>
		protected override void AssociateRecord( GridRecord record )
		{
			GoalProgressEntry child = (GoalProgressEntry)record;
			child.GoalId = parent.GoalId;
			InvalidateCache();
		}	//	AssociateRecord()
	}	//	class ProgressEntryCollection

	public class GoalRecordMarker
	{
		public GoalRecordMarker(){}
	}
}	//	class GoalRecord
