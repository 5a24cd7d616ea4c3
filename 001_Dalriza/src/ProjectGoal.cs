using System;
using System.Collections;
using System.Data;
using System.Text;

using Dalriza.Record;
using Dalriza.Achieve;
using Dalriza.Achieve.BRANOLIO;



/// <summary>
/// Represents a Goal in Achieve! that is connected to a Project.
/// </summary>
public class ProjectGoal : GoalRecord
{
	private bool useBaseValues = false;



	/// <summary>
	/// Constructs a new Goal instance.
	/// </summary>
	/// <param name="database">The Database in which to create the Goal.</param>
	protected ProjectGoal( PlannerDatabase database ) : base( (DataSetBase)database )
	{
	}	//	ProjectGoal()



	/// <summary>
	/// Constructs a copy of the specifed Goal.
	/// </summary>
	/// <param name="copy">The Goal to be copied.</param>
	public ProjectGoal( ProjectGoal copy ) : base( copy )
	{
	}	//	ProjectGoal()



	/// <summary>
	/// Constructs a new Goal object for the specified
	/// row in the intialization dataset.
	/// </summary>
	public ProjectGoal( DataRow row ) : base( row )
	{
	}	//	ProjectGoal()



	/// <summary>
	/// Creates a new Goal connected to the specified Project.
	/// </summary>
	/// <param name="project">The Project to which the Goal is connected.</param>
	/// <returns>The new Goal.</returns>
	public static ProjectGoal FromProject( Project3 project )
	{
		ProjectGoal goal = new ProjectGoal( project.Database );
		goal.BeginEdit();
		goal.Project = project;
		goal.EndEdit( true );
		return goal;
	}	//	FromProject()



	/// <summary>
	/// Performs no consistency check.
	/// </summary>
	public override void PerformConsistencyCheck()
	{
	}	//	PerformConsistencyCheck()



	/// <summary>
	/// Sets the values for the Name, Purpose, Priority and result area of the Project,
	/// and the Definition of the Goal.
	/// </summary>
	/// <param name="settings">The instance from which to read the Priority and result area.</param>
	public void UpdateProjectDetails( ResultAreaWish settings, string name, string definition, string purpose )
	{
		Project3 project = Project;
		if( project != null )
		{
			project.BeginEdit();
			try
			{
				project.Name = name;
				project.Purpose = purpose;
				project.Priority = settings.Priority;
				project.ResultAreaId = settings.ResultAreaId;
			}	//	try
			finally
			{
				project.EndEdit();
			}	//	finally
		}	//	if( project != null )

		Definition = definition;
	}	//	UpdateProjectDetails()



	/// <summary>
	/// Adds information to the progress text table
	/// </summary>
	public void CollectProgressScores( bool all, DateTime start, DateTime end, Hashtable dates, Hashtable progressEntriesHashtable )
	{
		foreach( GoalProgressEntry entry in ProgressEntries )
		{
			if( entry.Score > 0 )
			{
				DateTime Date = entry.Date;
				if( all || ( !( Date < start ) && !( Date > end ) ) )
				{
					dates[ Date ] = true;
					progressEntriesHashtable[ Date ] = entry.Score;
				}	//	if( all  ||  ( ( ! ( date < start ) )  &&  ( ! ( date > end ) ) ) )
			}	//	if( entry.Score > 0 )
		}	//	foreach( GoalProgressEntry entry in ProgressEntries )
	}	//	CollectProgressScores()



	/// <summary>
	/// Outputs progress review entry notes to a StringBuilder, in an XML format
	/// suitable for display in a word processor.
	/// </summary>
	/// <param name="output">StringBuilder to which to output XML text.</param>
	public void AppendProgressReport( StringBuilder output )
	{
		//	Create a criteria to select the progress entries.
		RecordSelectCriteria criteria = new RecordSelectCriteria( true );

		//	However, select only those entries with a value greater than zero.
		criteria.AddFilter( StringDecoder.DecodeString( "\t95(?" ), RecordFilterOperator.GT, 0 );

		//  Order the records.
		criteria.AddSort( StringDecoder.DecodeString( "\u001E;.?" ), true );


		//	Read the records.
		ArrayList Entries = ProgressEntries.SelectRecords( criteria );

		//	Check if there are any entries to display.
		//	No sense in displaying a header
		//	if there are no notes.
		bool anyEntries = false;
		foreach( GoalProgressEntry entry in Entries )
		{
		    if( entry.HasValues() )
			{
				anyEntries = true;
				break;
			}	//	if( entry.HasValues() )
		}	//	foreach( GoalProgressEntry entry in Entries )


		//	Check if the goal has any progress review notes.
		if( anyEntries )
		{
			//	Output a line header.
			output.AppendFormat( "<w:p><w:r><w:t xml:space=\"preserve\">{0}{1}</w:t></w:r></w:p>",
				System.Security.SecurityElement.Escape( Title ), System.Security.SecurityElement.Escape( System.Environment.NewLine ) );

			//	Output all of the note text.
			foreach( GoalProgressEntry entry in Entries )
			{
				if( entry.HasValues() )
				{
					output.AppendFormat( "<w:p><w:r><w:t xml:space=\"preserve\">{0} {1}{2}</w:t></w:r></w:p>",
						entry.Date.ToShortDateString(), System.Security.SecurityElement.Escape( entry.Text ), System.Security.SecurityElement.Escape( System.Environment.NewLine ) );
				}	//	if( entry.HasValues() )
			}	//	foreach( GoalProgressEntry entry in Entries )

			//	Add blank lines after the entries.
			output.Append( System.Security.SecurityElement.Escape( System.Environment.NewLine ) );
			output.Append( System.Security.SecurityElement.Escape( System.Environment.NewLine ) );
		}	//	if( anyEntries )
	}	//	AppendProgressReport()



	/// <summary>
	/// Gets or sets the universal foreign key ResultAreaId.
	/// This property can only be set when the base values are used.
	/// </summary>
	public override System.Guid ResultAreaId
	{
		set
		{
			if( useBaseValues )
			{
				base.ResultAreaId = value;
			}	//	if( useBaseValues )
			else
			{
				throw( new NotSupportedException( AchieveText.GetString( AchieveText.TextId.OperationNotSupported ) ) );
			}	//	else
		}
	}	//	ResultAreaId



	/// <summary>
	/// Gets or sets the string value of Title
	/// </summary>
	public override string Title
	{
		get
		{
			if( useBaseValues )
			{
				return base.Title;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.Name;
				}	//	if( project != null )
			}	//	else

			return String.Empty;
		}	//	get
		set
		{
			if( useBaseValues )
			{
				base.Title = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.Name = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	Title



	/// <summary>
	/// Gets or sets the string value of Priority
	/// The Project object to which this instance is connected is considered
	///	the master.
	/// </summary>
	public override int Priority
	{
		get
		{
			if( useBaseValues )
			{
				return base.Priority;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.Priority;
				}	//	if( project != null )
			}	//	else

			return ( 100000 );
		}
		set
		{
			if( useBaseValues )
			{
				base.Priority = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.Priority = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	Priority



	/// <summary>
	/// Returns true if the deadline date value has an assigned value
	/// </summary>
	public override bool HasDeadline
	{
		get
		{
			return RecordBase.IsValidDate( Deadline );
		}
	}	//	HasDeadline



	/// <summary>
	/// Gets or sets the string value of Deadline
	/// </summary>
	public override DateTime Deadline
	{
		get
		{
			if( useBaseValues )
			{
				return base.Deadline;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.Deadline;
				}	//	if( project != null )
			}	//	else

			return DateTime.MinValue;
		}	//	get
		set
		{
			if( useBaseValues )
			{
				base.Deadline = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.Deadline = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	Deadline



	/// <summary>
	/// Returns true if the target start date value has an assigned value
	/// </summary>
	public override bool HasTargetStartDate
	{
		get
		{
			return RecordBase.IsValidDate( TargetStartDate );
		}
	}	//	HasTargetStartDate



	/// <summary>
	/// Gets or sets the string value of TargetStartDate
	/// </summary>
	public override DateTime TargetStartDate
	{
		get
		{
			if( useBaseValues )
			{
				return base.TargetStartDate;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.TargetStartDate;
				}	//	if( project != null )
			}	//	else

			return DateTime.MinValue;
		}	//	get
		set
		{
			if( useBaseValues )
			{
				base.TargetStartDate = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.TargetStartDate = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	TargetStartDate



	/// <summary>
	/// Returns true if the actual start date value has an assigned value
	/// </summary>
	public override bool HasActualStartDate
	{
		get
		{
			return RecordBase.IsValidDate( ActualStartDate );
		}
	}	//	HasActualStartDate



	/// <summary>
	/// Gets or sets the actual start date value
	/// </summary>
	public override DateTime ActualStartDate
	{
		get
		{
			if( useBaseValues )
			{
				return base.ActualStartDate;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.ActualStartDate;
				}	//	if( project != null )
			}	//	else

			return DateTime.MinValue;
		}	//	get
		set
		{
			if( useBaseValues )
			{
				base.ActualStartDate = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.ActualStartDate = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	ActualStartDate



	/// <summary>
	/// Gets or sets the string value of Purpose.
	/// The Project object to which this instance is connected is considered
	///	the master.
	/// </summary>
	public override string Purpose
	{
		get
		{
			if( useBaseValues )
			{
				return base.Purpose;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.Purpose;
				}	//	if( project != null )
			}	//	else

			return String.Empty;
		}
		set
		{
			if( useBaseValues )
			{
				base.Purpose = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.Purpose = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	Purpose



	/// <summary>
	/// Gets or sets the string value of Strategy.
	/// The Project object to which this instance is connected is considered
	///	the master.
	/// </summary>
	public override string Strategy
	{
		get
		{
			if( useBaseValues )
			{
				return base.Strategy;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.Strategy;
				}	//	if( project != null )
			}	//	else

			return String.Empty;
		}
		set
		{
			if( useBaseValues )
			{
				base.Strategy = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.Strategy = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	Strategy



	/// <summary>
	/// Returns true if the date completed has an assigned value
	/// </summary>
	public override bool HasDateCompleted
	{
		get
		{
			return RecordBase.IsValidDate( DateCompleted );
		}
	}	//	HasDateCompleted



	/// <summary>
	/// Gets or sets the date completed
	/// </summary>
	public override DateTime DateCompleted
	{
		get
		{
			if( useBaseValues )
			{
				return base.DateCompleted;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.CompletedDate;
				}	//	if( project != null )
			}	//	else

			return DateTime.MinValue;
		}	//	get
		set
		{
			if( useBaseValues )
			{
				base.DateCompleted = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.CompletedDate = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	DateCompleted



	/// <summary>
	/// Gets or sets the bool value of IsCompleted
	/// </summary>
	public override bool IsCompleted
	{
		get
		{
			if( useBaseValues )
			{
				return base.IsCompleted;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.IsCompleted;
				}	//	if( project != null )
			}	//	else

			return false;
		}	//	get
		set
		{
			if( useBaseValues )
			{
				base.IsCompleted = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
				    project.IsCompleted = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	IsCompleted



	/// <summary>
	/// Gets or sets the string value of Vision.
	/// The Project object to which this instance is connected is considered
	///	the master.
	/// </summary>
	public override string Vision
	{
		get
		{
			if( useBaseValues )
			{
				return base.Vision;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					return project.IdealVision;
				}	//	if( project != null )
			}	//	else

			return String.Empty;
		}
		set
		{
			if( useBaseValues )
			{
				base.Vision = value;
			}	//	if( useBaseValues )
			else
			{
				Project3 project = Project;
				if( project != null )
				{
					project.IdealVision = value;
				}	//	if( project != null )
			}	//	else
		}	//	set
	}	//	Vision



	/// <summary>
	/// Gets whether the Goal's own values are used instead of the Project's.
	/// </summary>
	public bool UseBaseValues
	{
		get
		{
			return useBaseValues;
		}
	}	//	UseBaseValues



	/// <summary>
	/// Sets whether the Goal's own values are used instead of the Project's.
	/// </summary>
	public void SetUseBaseValues( bool value )
	{
		useBaseValues = value;
	}	//	SetUseBaseValues()



	/// <summary>
	/// Gets whether the Goal is always editable.
	/// </summary>
	public bool AlwaysEditable
	{
		get
		{
			return true;
		}
	}	//	AlwaysEditable



	/// <summary>
	/// Gets the type id of the record.
	/// </summary>
	public new int RecordTypeId
	{
		get
		{
			return 1;
		}
	}	//	RecordTypeId



	/// <summary>
	/// Empty base class.
	/// </summary>
	public class ProjectGoalBase : GoalRecord.GoalRecordBase
	{
		public ProjectGoalBase()
		{
		}
	}	//	class ProjectGoalBase
}	//	class ProjectGoal
