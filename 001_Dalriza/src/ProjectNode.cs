/*
 * Presents a Project3 record as a row of the outline grid. It reads and writes cells by switching
 * on the column's OutlineColumnId, and finds the node in an OutlineModel that should be its
 * parent. It also decides which record kinds may be added, dropped or outdented under it. Nearly
 * all record access goes through GetProjectRecord, so the node must wrap a Project3. Keyword
 * edits, detail views, scheduling and recurrence are handed straight to the record or to the
 * MainForm2 view. The record's ProjectType chooses the display type number, the detail form and
 * InformationFormId.
 */
using System;
using System.Windows.Forms;
using Dalriza.Achieve.PTA;

public class ProjectNode: InformationRecord, IKeywordsEditor
{
	public ProjectNode( RecordNode node, Project3 project ) : base( node, project )
	{
	}

	#region Public methods

	#region IKeywordsEditor Members

	/// <summary>
	/// IKeywordsEditor is served by forwarding both keyword calls to the project record.
	/// </summary>
	public virtual string GetKeywords()
	{
		return this.GetProjectRecord().GetKeywords();
	}

	public virtual void SetKeywords( string keywords )
	{
		this.GetProjectRecord().SetKeywords( keywords );
	}

	#endregion

	/// <summary>
	/// Returns the node to place this project under, or null for a top-level row.
	/// failedToFindNeededParent is set when the parent is expected but has no node in the model.
	/// </summary>
	public override RecordNode FindNodeMatchingParentRecord( OutlineModel model, out bool failedToFindNeededParent )
	{
		failedToFindNeededParent = false;
		// A record with a potential parent in the collection is looked up by ParentProjectId;
		// otherwise its result area serves as the parent.
		if ( ((OutlineItem)this).GetRecord().HasPotentialParentInCollection() == true )
		{
			Guid parentProjectId = this.GetProjectRecord().ParentProjectId; // current parent project
			RecordNode parentNode = model.FindFirstNodeForRecord( parentProjectId );
			if ( parentNode == null )
			{
				failedToFindNeededParent = true;

				DocumentOutlineModel documentModel = model as DocumentOutlineModel;
				// With ShowGoals false, the search climbs the ParentProject chain past ancestors
				// that are not of type Project. It tries each next ancestor's ProjectId in the
				// model. Example: project under goal G under dream D under nothing. G has no node,
				// D is tried next, and then the chain ends, so the result area is tried.
				if ( documentModel != null && !documentModel.ShowGoals )
				{
					Project3 parentProject = this.GetProjectRecord().ParentProject;
					// The failure flag is cleared as soon as the direct parent is not a Project.
					// From then on, a parent that stays unfound is not reported, even if the walk
					// below finds nothing.
					if ( parentProject != null && parentProject.ProjectType != ProjectGoalType.Project )
						failedToFindNeededParent = false;
					while ( parentNode == null && parentProject != null && parentProject.ProjectType != ProjectGoalType.Project )
					{
						parentProject = parentProject.ParentProject;
						if ( parentProject == null )
							break;
						parentNode = model.FindFirstNodeForRecord( parentProject.ProjectId );
					}
					// The result area is tried only when the ancestor chain ran out without a node
					// being found. Stopping at a Project-type ancestor skips this step.
					if ( parentNode == null && parentProject == null )
					{
						// try finding parent result area
						Guid resultAreaId = this.GetProjectRecord().ResultAreaId;
						// Only an id that RecordBase.IsValidId accepts is looked up; otherwise
						// null is returned.
						if ( RecordBase.IsValidId( resultAreaId ) )
							parentNode = model.FindFirstNodeForRecord( resultAreaId );
					}
				}
			}
			return parentNode;
		}
		else
		{
			// Here failure is flagged only for a valid result area id with no node. An invalid id
			// falls through to null with no failure.
			Guid resultAreaId = this.GetProjectRecord().ResultAreaId;
			if ( RecordBase.IsValidId( resultAreaId ) )
			{
				RecordNode parentNode = model.FindFirstNodeForRecord( resultAreaId );
				if ( parentNode == null )
					failedToFindNeededParent = true;
				return parentNode;
			}
		}
		return null;
	}

	public override void SetParentRecordId( object nId )
	{
	}

	/// <summary>
	/// Each listed column maps to one project property. Unlisted columns and TreePath read as
	/// DBNull.Value.
	/// </summary>
	public override object GetOutlineFieldValue( FieldDefinition column )
	{
		switch ( (FieldDefinition.ColumnType)column.OutlineColumnId )
		{
			case FieldDefinition.ColumnType.PriorityVal:
				return GetProjectRecord().Priority;
			case FieldDefinition.ColumnType.PriorityText:
				return GetProjectRecord().PriorityText;
			case FieldDefinition.ColumnType.Name:
				// The Name cell bundles the expanded state, the name and this node in an
				// OutlineNode, which SetOutlineFieldValueImp unpacks again.
				return new OutlineNode( GetProjectRecord().Expanded, GetProjectRecord().Name, this );
			case FieldDefinition.ColumnType.DisplayType:
				// ProjectType becomes a number: Goal 3, Dream 4, and Project or any other type 1.
				switch ( GetProjectRecord().ProjectType )
				{
					case ProjectGoalType.Project: return 1;
					case ProjectGoalType.Goal: return 3;
					case ProjectGoalType.Dream: return 4;
					default: return 1;
				}
			case FieldDefinition.ColumnType.Complete:
				return GetProjectRecord().CompletionBox;
			case FieldDefinition.ColumnType.AbbreviatedStatus:
				return GetProjectRecord().IsFinished;
			case FieldDefinition.ColumnType.StatusText:
				return GetProjectRecord().AbbreviatedStatusText;
			case FieldDefinition.ColumnType.Deadline:
				return GetProjectRecord().Deadline;
			case FieldDefinition.ColumnType.ScheduleStatus:
				return GetProjectRecord().ScheduleStatusText;
			case FieldDefinition.ColumnType.Keywords:
				return GetProjectRecord().Keywords;
			case FieldDefinition.ColumnType.ExpectedEffort:
				return GetProjectRecord().ExpectedEffortText;
			case FieldDefinition.ColumnType.EffortLeft:
				return GetProjectRecord().EffortLeftText;
			case FieldDefinition.ColumnType.AssignedTo:
				return GetProjectRecord().AssignedTo;
			// StartDate and ProjectDate both read TargetStartDate.
			case FieldDefinition.ColumnType.StartDate:
				return GetProjectRecord().TargetStartDate;
			case FieldDefinition.ColumnType.ProjectDate:
				return GetProjectRecord().TargetStartDate;
			case FieldDefinition.ColumnType.TargetDate:
				return GetProjectRecord().TargetEndDate;
			case FieldDefinition.ColumnType.Notes:
				return GetProjectRecord().Description;
			case FieldDefinition.ColumnType.ResultAreaName:
				return ResultAreaCategory;
			case FieldDefinition.ColumnType.TreePath:
				return DBNull.Value;
			case FieldDefinition.ColumnType.EffectivePriority:
				// Effective priority is taken with both flags false, unlike
				// GetDisplayAppearancePriority, and converted by RecordBase.PriorityToCellValue.
				return RecordBase.PriorityToCellValue( GetProjectRecord().GetEffectivePriority( false, false ) );
			case FieldDefinition.ColumnType.EffortDriven:
				return GetProjectRecord().EffortDriven;
			case FieldDefinition.ColumnType.LeadTime:
				return GetProjectRecord().LeadTimeText;
			case FieldDefinition.ColumnType.CompletedDate:
				return GetProjectRecord().CompletedDate;
			case FieldDefinition.ColumnType.InFocus:
				return GetProjectRecord().Focus;
			case FieldDefinition.ColumnType.ActualEffort:
				return GetProjectRecord().ActualEffortText;
			case FieldDefinition.ColumnType.DateCreated:
				return GetProjectRecord().DateCreated;
			case FieldDefinition.ColumnType.Context:
				// Context always reads as an empty string for a project.
				return string.Empty;
			case FieldDefinition.ColumnType.FreeText1:
				return GetProjectRecord().UserText1;
			case FieldDefinition.ColumnType.FreeText2:
				return GetProjectRecord().UserText2;
			case FieldDefinition.ColumnType.FreeText3:
				return GetProjectRecord().UserText3;
			case FieldDefinition.ColumnType.FreeNum1:
				return GetProjectRecord().UserNum1;
			case FieldDefinition.ColumnType.FreeNum2:
				return GetProjectRecord().UserNum2;
			case FieldDefinition.ColumnType.FreeFlag1:
				return GetProjectRecord().UserBool1;
			case FieldDefinition.ColumnType.FreeDate1:
				return GetProjectRecord().UserDate1;
			case FieldDefinition.ColumnType.AppearancePriorityVal:
				return RecordBase.PriorityToCellValue( this.CalculatedAppearancePriority );
		}
		return DBNull.Value;
	}

	/// <summary>
	/// For a move, a ProjectNode target offers only Project and a TaskOutlineRecord target only
	/// Task. Otherwise, a target whose record is a Project3 of type Project offers Project and
	/// Task. Anything else, including a null target or a goal or dream record, gets all four kinds.
	/// </summary>
	public override int[] GetAvailableChildTypes( OutlineItem target, bool forMove )
	{
		if ( forMove)
		{
			if ( target as ProjectNode != null )
			{
				return new int[] { ( int ) FieldDefinition.AchieveRecordType.Project };
			}

			if ( target as TaskOutlineRecord != null )
			{
				return new int[] { ( int ) FieldDefinition.AchieveRecordType.Task };
			}
		}

		if ( target != null )
		{
			Project3 item = target.GetRecord() as Project3;

			// Example: a Goal target that is not a move fails this test, so all four kinds are
			// returned.
			if ( item != null && item.ProjectType == ProjectGoalType.Project )
			{
				return new int[]
					{
						( int ) FieldDefinition.AchieveRecordType.Project,
						( int ) FieldDefinition.AchieveRecordType.Task
					};
			}
		}

		return new int[] { ( int ) FieldDefinition.AchieveRecordType.Dream, ( int ) FieldDefinition.AchieveRecordType.Goal, ( int ) FieldDefinition.AchieveRecordType.Project, ( int ) FieldDefinition.AchieveRecordType.Task };
	}

	public override void InitializeDefaultsForNewRecord( ViewContext modelData)
	{
		CellColorApplier.SetInitialValues( modelData, this.GetProjectRecord(), true );
	}

	public override void ViewDetailItem( MainForm2 view)
	{
		view.ShowProjectItem( this.GetProjectRecord().ProjectId );
	}

	public override void ViewTasks( MainForm2 view)
	{
		view.ShowItem( this.GetProjectRecord() );
	}

	public override void ScheduleBlock( MainForm2 view)
	{
		view.ShowWeekScheduleItem( this.GetProjectRecord() );
	}

	/// <summary>
	/// Goals and dreams get a GoalDetailForm only when EditionManager reports the standard edition.
	/// Otherwise the reference is released and control breaks out to the RecordDetailForm4
	/// fallback, which also covers a null record.
	/// </summary>
	public override RecordInformationForm CreateInformationForm( ViewContext model, Guid nId, bool allowDelete)
	{
		if ( this.GetProjectRecord() != null )
		{
			switch ( this.GetProjectRecord().ProjectType )
			{
				case ProjectGoalType.Project:
					return new RecordDetailForm4( model, nId, allowDelete );
				case ProjectGoalType.Goal:
				case ProjectGoalType.Dream:
					EditionManager pm = EditionManager.Get();
					if ( pm.IsStandardEdition() )
						return new GoalDetailForm( model, nId, allowDelete );
					else
						EditionManager.ReleaseReference();
					break;
			}
		}
		return new RecordDetailForm4( model, nId, allowDelete );
	}

	public override void SetRecurrence( ViewContext modelData)
	{
		this.GetProjectRecord().SetRecurrence( modelData );
	}

	/// <summary>
	/// A child row shows the effective priority, computed with the isQueue flag; a row on its own
	/// shows the record's stored Priority.
	/// </summary>
	public override int GetDisplayAppearancePriority(bool child, bool isQueue)
	{
		if (child)
		{
			return GetProjectRecord().GetEffectivePriority(true, isQueue);
		}
		return GetProjectRecord().Priority;
	}

	public override void SetDefaultChildPriority(ViewContext model)
	{
		this.GetProjectRecord().ApplyPriorityText(model);
	}

	public override bool ViewAttachments()
	{
		return this.GetProjectRecord().ConfirmDeleteAttachments();
	}

	public override int GetNonCompletedChildCount()
	{
		return this.GetProjectRecord().CountIncompleteItems( true );
	}

	public override bool IsDeferred( ViewContext model)
	{
		return this.GetProjectRecord().IsDeferredNow( model );
	}

	#endregion

	#region Protected methods

	/// <summary>
	/// Writes a cell edit back to the project. Computed columns such as EffectivePriority,
	/// ScheduleStatus, CompletedDate and DisplayType are ignored. Only PriorityVal, Name and
	/// Complete cope with null or non-typed input. In every other case the value must already be of
	/// the cast type, or the cast throws.
	/// </summary>
	protected override void SetOutlineFieldValueImp( FieldDefinition column, object value)
	{
		switch ( (FieldDefinition.ColumnType)column.OutlineColumnId )
		{
			case FieldDefinition.ColumnType.PriorityVal:
				// Only a null reference maps to 100000. Any other value must be a boxed int, so
				// DBNull would fail the cast.
				this.GetProjectRecord().Priority = ( value != null ) ? ( int ) value : 100000;
				break;
			case FieldDefinition.ColumnType.PriorityText:
				this.GetProjectRecord().PriorityText = ( string ) value;
				break;
			case FieldDefinition.ColumnType.Name:
				Project3 pi = this.GetProjectRecord();
				OutlineNode nameData = value as OutlineNode;
				// A value that is not an OutlineNode clears the name and leaves the row expanded.
				if ( nameData == null )
				{
					pi.Name = string.Empty;
					pi.Expanded = true;
					break;
				}

				pi.Name = nameData.Name;
				pi.Expanded = nameData.IsExpanded;
				break;
			case FieldDefinition.ColumnType.Complete:
				// DBNull in the checkbox column counts as unchecked.
				if ( value is DBNull )
					value = false;
				this.GetProjectRecord().CompletionBox = ( bool ) value;
				break;
			case FieldDefinition.ColumnType.StatusText:
				this.GetProjectRecord().AbbreviatedStatusText = ( string ) value;
				break;
			case FieldDefinition.ColumnType.Deadline:
				this.GetProjectRecord().Deadline = ( DateTime ) value;
				break;
			case FieldDefinition.ColumnType.Keywords:
				this.GetProjectRecord().Keywords = ( string ) value;
				break;
			case FieldDefinition.ColumnType.ExpectedEffort:
				this.GetProjectRecord().ExpectedEffortText = (string)value;
				break;
			case FieldDefinition.ColumnType.EffortLeft:
				this.GetProjectRecord().EffortLeftText = (string)value;
				break;
			case FieldDefinition.ColumnType.AssignedTo:
				this.GetProjectRecord().AssignedTo = (string)value;
				break;
			case FieldDefinition.ColumnType.StartDate:
				this.GetProjectRecord().TargetStartDate = (DateTime)value;
				break;
			case FieldDefinition.ColumnType.ProjectDate:
				this.GetProjectRecord().TargetStartDate = (DateTime)value;
				break;
			case FieldDefinition.ColumnType.TargetDate:
				this.GetProjectRecord().TargetEndDate = (DateTime)value;
				break;
			case FieldDefinition.ColumnType.Notes:
				this.GetProjectRecord().Description = (string)value;
				break;
			case FieldDefinition.ColumnType.EffortDriven:
				this.GetProjectRecord().EffortDriven = (bool)value;
				break;
			case FieldDefinition.ColumnType.LeadTime:
				this.GetProjectRecord().LeadTimeText = (string)value;
				break;
			case FieldDefinition.ColumnType.InFocus:
				this.GetProjectRecord().Focus = (bool)value;
				break;
			case FieldDefinition.ColumnType.ActualEffort:
				this.GetProjectRecord().ActualEffortText = (string)value;
				break;
			case FieldDefinition.ColumnType.DateCreated:
				this.GetProjectRecord().DateCreated = (DateTime)value;
				break;
			case FieldDefinition.ColumnType.FreeText1:
				this.GetProjectRecord().UserText1 = (string)value;
				break;
			case FieldDefinition.ColumnType.FreeText2:
				this.GetProjectRecord().UserText2 = (string)value;
				break;
			case FieldDefinition.ColumnType.FreeText3:
				this.GetProjectRecord().UserText3 = (string)value;
				break;
			case FieldDefinition.ColumnType.FreeNum1:
				// FreeNum1 must arrive as a boxed int and FreeNum2 as a boxed double; a boxed int
				// does not unbox to double.
				this.GetProjectRecord().UserNum1 = (int)value;
				break;
			case FieldDefinition.ColumnType.FreeNum2:
				this.GetProjectRecord().UserNum2 = (double)value;
				break;
			case FieldDefinition.ColumnType.FreeFlag1:
				this.GetProjectRecord().UserBool1 = (bool)value;
				break;
			case FieldDefinition.ColumnType.FreeDate1:
				this.GetProjectRecord().UserDate1 = (DateTime)value;
				break;
		}
	}

	/// <summary>
	/// Only project, result area and task nodes may be dropped here. For a move with a non-null
	/// otherParent, the answer depends only on whether otherParent is a project or task node.
	/// </summary>
	protected override bool CanMakeParentForDrop( RecordBase oItem, RecordBase otherParent, bool moveOnly )
	{
		if ( !( oItem is ProjectNode ) && !( oItem is ResultAreaNode ) && !( oItem is TaskOutlineRecord ) )
			return false;

		if ( moveOnly && otherParent != null )
			return ( ( otherParent is ProjectNode ) ||
				( otherParent is TaskOutlineRecord ) );

		return true;
	}

	/// <summary>
	/// Only projects and result areas can become this node's parent by outdenting.
	/// </summary>
	protected override bool CanMakeParentForOutdent( RecordBase oItem )
	{
		return ( ( oItem is ProjectNode ) || ( oItem is ResultAreaNode ) );
	}

	/// <summary>
	/// Promotion is required when the item is a task, or when a move's otherParent is a task.
	/// </summary>
	protected override bool RequiresPromotion( RecordBase oItem, RecordBase otherParent, bool moveOnly )
	{
		if ( oItem is TaskOutlineRecord || ( moveOnly && otherParent is TaskOutlineRecord ) )
			return true;

		return false;
	}
	#endregion

	#region Private methods

	/// <summary>
	/// Asks a Yes/No question with Yes as the default button. The drop's promotion goes ahead only
	/// when the user answers Yes.
	/// </summary>
	protected override bool CheckPerformPromotionForDrop( RecordBase item, RecordBase otherParent, bool moveOnly )
	{
		DialogResult result = MessageBox.Show(
			TextFormatter.Format( StringDecoder.DecodeString( "\n(50?9.\n(5\"#\u0005\n(575.?" ),
				"There are tasks associated with this project. " ),
			TextFormatter.Format( StringDecoder.DecodeString( "\n(50?9.\n(5\"#\u0005\n(575.?\u000E3.6?" ), string.Empty ),
			MessageBoxButtons.YesNo,
			MessageBoxIcon.Question,
			MessageBoxDefaultButton.Button1 );

		return ( result == DialogResult.Yes );
	}

	#endregion

	#region Public properties

	/// <summary>
	/// Unlike most members, this one is guarded against a null record and then reports IsGoalForm.
	/// </summary>
	public override bool IsDreamOrGoal
	{
		get
		{
			if ( this.GetProjectRecord() == null )
				return false;
			return this.GetProjectRecord().IsGoalForm;
		}
	}

	public override bool IsProject
	{
		get { return true; }
	}

	/// <summary>
	/// Casting a null record gives null, which IsDreamOrGoal, CreateInformationForm and
	/// InformationFormId check for; a record of another type throws InvalidCastException.
	/// </summary>
	public Project3 GetProjectRecord()
	{
		return ( Project3 ) ((OutlineItem)this).GetRecord();
	}

	/// <summary>
	/// ResultAreaNode returns 0 for this property.
	/// </summary>
	public override int OutlineRecordTypeSortValue
	{
		get
		{
			return 10;
		}
	}

	public override bool HasRecordGridCellNotifications
	{
		get
		{
			return this.GetProjectRecord().HasRecordGridCellNotifications;
		}
	}
	public override short[] RecordGridCellNotifications
	{
		get { return this.GetProjectRecord().RecordGridCellNotifications; }
	}
	public override string ZoomRootTitle
	{
		// The project name fills the {0} placeholder of the "'{0}' Outline" text.
		get { return TextFormatter.Format( StringDecoder.DecodeString( "\n(50?9.\n(5\"#\u0005\0557\u000855.\u000E3.6?" ), "'{0}' Outline", new object[] { this.GetProjectRecord().Name } ); }
	}

	public override string Title
	{
		get { return this.GetProjectRecord().Name; }
	}

	public override bool CanConvertToGoal
	{
		get { return true; }
	}

	public override bool CanConvertToProject
	{
		get { return true; }
	}

	public override bool CanConvertToTask
	{
		get { return true; }
	}

	public override bool CanScheduleBlock
	{
		get { return true; }
	}

	/// <summary>
	/// Follows the same ProjectType split as CreateInformationForm: Goal and Dream give 80, while
	/// Project, other types and a null record give 20.
	/// </summary>
	public override int InformationFormId
	{
		get
		{
			if ( this.GetProjectRecord() != null )
			{
				switch ( this.GetProjectRecord().ProjectType )
				{
					case ProjectGoalType.Project:
						return 20;
					case ProjectGoalType.Goal:
					case ProjectGoalType.Dream:
						return 80;
				}
			}
			return 20;
		}
	}

	public override bool CanSetRecurrence
	{
		get { return true; }
	}

	public override bool IsRecurring
	{
		get	{ return this.GetProjectRecord().IsRecurring; }
	}

	public override bool IsCompleted
	{
		get { return this.GetProjectRecord().IsCompleted; }
	}

	public override bool IsCancelled
	{
		get
		{
			return this.GetProjectRecord().IsCancelled;
		}
	}

	#endregion
}
