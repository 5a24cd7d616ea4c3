/*
 * Presents a ResultArea record as an outline row in the same way as ProjectNode, with five
 * editable columns and tighter rules. A result area's parent is searched only among result areas,
 * by ParentResultAreaId, and SetParent accepts only another result area or null. It cannot be
 * converted or scheduled. GetOutlineFieldValue and SetOutlineFieldValueImp cover the same five
 * columns. Other record access casts through GetResultArea.
 */
using System;

public class ResultAreaNode : InformationRecord
{
	public ResultAreaNode( RecordNode node, ResultArea resultArea ) : base( node, resultArea )
	{
	}

	#region Public methods
	/// <summary>
	/// The ParentResultAreaId node is looked up only when the record reports a potential parent.
	/// Failure is flagged only then, so a top-level area returns null without failure.
	/// </summary>
	public override RecordNode FindNodeMatchingParentRecord( OutlineModel model, out bool failedToFindNeededParent )
	{
		failedToFindNeededParent = false;
		if ( ((OutlineItem)this).GetRecord().HasPotentialParentInCollection() )
		{
			RecordNode parentNode = model.FindFirstNodeForRecord( this.GetResultArea().ParentResultAreaId );
			if ( parentNode == null )
				failedToFindNeededParent = true;
			return parentNode;
		}
		return null;
	}

	/// <summary>
	/// Only another ResultAreaNode or null changes the record's parent; any other node kind is
	/// silently ignored.
	/// </summary>
	public override void SetParent( RecordBase value )
	{
		ResultAreaNode parent = value as ResultAreaNode;
		if ( parent != null )
			(( RecordBase ) this.GetResultArea()).SetParent( parent.GetResultArea() );
		else if ( value == null )
			(( RecordBase ) this.GetResultArea()).SetParent( ( RecordBase ) null );
	}

	public override void SetParentRecordId( object nId )
	{
	}

	/// <summary>
	/// A move onto a project or a result area offers only Project, and onto a task only Task. Every
	/// other case offers all four kinds.
	/// </summary>
	public override int[] GetAvailableChildTypes( OutlineItem target, bool forMove )
	{
		if ( forMove )
		{
			if ( target as ProjectNode != null )
			{
				return new int[] { ( int ) FieldDefinition.AchieveRecordType.Project };
			}

			if ( target as ResultAreaNode != null )
			{
				return new int[] { ( int ) FieldDefinition.AchieveRecordType.Project };
			}

			if ( target as TaskOutlineRecord != null )
			{
				return new int[] { ( int ) FieldDefinition.AchieveRecordType.Task };
			}
		}

		return new int[] { ( int ) FieldDefinition.AchieveRecordType.Dream, ( int ) FieldDefinition.AchieveRecordType.Goal, ( int ) FieldDefinition.AchieveRecordType.Project, ( int ) FieldDefinition.AchieveRecordType.Task };
	}

	public override void ViewDetailItem( MainForm2 view)
	{
		view.ShowResultAreaItem( this.GetResultArea().ResultAreaId );
	}

	/// <summary>
	/// The same detail form is used for every result area.
	/// </summary>
	public override RecordInformationForm CreateInformationForm( ViewContext model, Guid nId, bool allowDelete)
	{
		return new RecordDetailForm( model, nId, allowDelete );
	}

	#endregion

	/// <summary>The cells of the result area's row: the fields SetOutlineFieldValueImp writes.</summary>
	public override object GetOutlineFieldValue( FieldDefinition column )
	{
		switch ( (FieldDefinition.ColumnType)column.OutlineColumnId )
		{
			case FieldDefinition.ColumnType.PriorityVal:
				return this.GetResultArea().Priority;
			case FieldDefinition.ColumnType.PriorityText:
				return this.GetResultArea().PriorityText;
			case FieldDefinition.ColumnType.Name:
				return new OutlineNode( this.GetResultArea().IsExpanded, this.GetResultArea().Name, this );
			case FieldDefinition.ColumnType.Importance:
				return this.GetResultArea().Importance;
			case FieldDefinition.ColumnType.Notes:
				return this.GetResultArea().Description;
		}
		return DBNull.Value;
	}

	#region Protected methods

	/// <summary>
	/// PriorityVal maps null to 100000 as ProjectNode does. Importance must be a boxed int. A
	/// non-OutlineNode name clears the name and expands the row.
	/// </summary>
	protected override void SetOutlineFieldValueImp( FieldDefinition column, object value)
	{
		switch ( (FieldDefinition.ColumnType)column.OutlineColumnId )
		{
			case FieldDefinition.ColumnType.PriorityVal:
				this.GetResultArea().Priority = (value != null) ? (int)value : 100000;
				break;
			case FieldDefinition.ColumnType.PriorityText:
				this.GetResultArea().PriorityText = (string)value;
				break;
			case FieldDefinition.ColumnType.Name:
				ResultArea ri = this.GetResultArea();
				OutlineNode nameData = value as OutlineNode;
				if ( nameData == null )
				{
					ri.Name = string.Empty;
					ri.IsExpanded = true;
					break;
				}

				ri.Name = nameData.Name;
				ri.IsExpanded = nameData.IsExpanded;
				break;
			case FieldDefinition.ColumnType.Importance:
				this.GetResultArea().Importance = (int)value;
				break;
			case FieldDefinition.ColumnType.Notes:
				this.GetResultArea().Description = (string)value;
				break;
		}
	}

	/// <summary>
	/// Exact runtime types are compared, so only an item of this node's own class may be dropped
	/// here, and a subclass instance does not match. For a move, otherParent must also be null or
	/// of that class. A null item passes the first test. Example: dropping a ProjectNode here fails
	/// because its type differs.
	/// </summary>
	protected override bool CanMakeParentForDrop( RecordBase oItem, RecordBase otherParent, bool moveOnly )
	{
		Type t = this.GetType();

		if ( oItem != null && t != oItem.GetType() )
			return false;

		return ( ( ! moveOnly ) || ( otherParent == null ) || ( t == otherParent.GetType() ) );
	}

	#endregion

	#region Public properties

	public override bool IsResultArea
	{
		get { return true; }
	}
	public override int OutlineRecordTypeSortValue
	{
		get
		{
			return 0;
		}
	}

	public ResultArea GetResultArea()
	{
		return ( ResultArea ) ((OutlineItem)this).GetRecord();
	}

	public override string ZoomRootTitle
	{
		get { return TextFormatter.Format( StringDecoder.DecodeString( "\u0008\u001B\n(5\"#\u0005\0557\u000855.\u000E3.6?" ), "'{0}' Outline", new object[] { this.GetResultArea().Name } ); }
	}

	public override string Title
	{
		get { return this.GetResultArea().Name; }
	}

	public override bool CanConvertToGoal
	{
		get { return false; }
	}

	public override bool CanConvertToProject
	{
		get { return false; }
	}

	public override bool CanConvertToTask
	{
		get { return false; }
	}

	public override bool CanScheduleBlock
	{
		get { return false; }
	}

	public override bool KnowsResultAreaCategory
	{
		get { return true; }
	}

	/// <summary>
	/// KnowsResultAreaCategory is true because the category comes directly from the record's
	/// CategoryName.
	/// </summary>
	public override string ResultAreaCategory
	{
		get { return this.GetResultArea().CategoryName; }
	}
	/// <summary>
	/// Unlike ProjectNode, the form id is the same for every result area.
	/// </summary>
	public override int InformationFormId
	{
		get { return 40; }
	}

	#endregion
}
