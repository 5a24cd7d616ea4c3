/*
 * Maps rows of the goal-obstacles table to obstacle records that belong to a goal through GoalId
 * and may nest under another obstacle through ParentObstacleId. It follows the same pattern as
 * Belief: constructors ensure an id, a deep copy clones the children and re-parents them under the
 * clone, and goal and parent are looked up and cached. A child collection writes the owner's id
 * into records it gains. Selection for prioritization also requires one more column to be false.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;

public partial class Obstacle : RecordBase
{
	/// <summary>The table of the records of this kind.</summary>
	public const DataSetBase.RecordType TableName = DataSetBase.RecordType.GoalObstaclesTable;

	/// <summary>
	/// Goal last loaded by Goal, reused only while GoalId equals fieldGoalKey.
	/// </summary>
	private ProjectGoal fieldGoal = null;
	private object fieldGoalKey;
	/// <summary>
	/// Parent obstacle last loaded by ParentObstacle; its key is kept in parentIdCacheKey.
	/// </summary>
	private ChildObstacle fieldParentObstacle = null;
	/// <summary>
	/// Created on first access to ChildObstacles and reused after that.
	/// </summary>
	private ObstacleChildCollection fieldChildObstacles;

	/// <summary>
	/// If the table's initialization leaves ObstacleId without a value, a new Guid is assigned.
	/// </summary>
	public Obstacle( DataSetBase db )
	{
		db.TableOf( TableName ).InitializeRecord( this );

		if( ! RecordBase.HasValue( ObstacleId ) )
			ObstacleId = Guid.NewGuid();
	}
	/// <summary>
	/// Duplication needs the source's database; without one the constructor throws
	/// ArgumentException.
	/// </summary>
	public Obstacle( Obstacle copy )
	{
		PlannerDatabase db = copy.Database;
		if( db != null )
		{
			db.TableOf( TableName ).DuplicateRecord( copy , this );

			if( ! RecordBase.HasValue( ObstacleId ) )
				ObstacleId = Guid.NewGuid();
		}
		else
			throw new ArgumentException( "GoalObstacleBase" );
	}

	public Obstacle( DataRow row  ) : base( row )
	{
		if( ! RecordBase.HasValue( ObstacleId ) )
			ObstacleId = Guid.NewGuid();
	}

	public override RecordBase CopyShallow()
	{
		// The cast requires this instance to be a ChildObstacle; children are copied only by
		// CopyDeep.
		ChildObstacle newObject = new ChildObstacle( (ChildObstacle) this );
		return newObject;
	}

	public override RecordBase CopyDeep( Hashtable replacements )
	{
		// A null replacements table becomes an empty one, shared by every child copied in
		// doCopyDeep.
		if( replacements == null )
			replacements = new Hashtable();

		RecordBase clone = CopyShallow();

		doCopyDeep( (ChildObstacle) clone, replacements );

		return clone;
	}

	public static ChildObstacle FindObstacleById( DataSetBase db, Guid key )
	{
		return (ChildObstacle) db.TableOf( TableName )[ key ];
	}

	public static ArrayList FindObstaclesByCriteria( DataSetBase db, RecordSelectCriteria criteria )
	{
		return db.TableOf( TableName ).SelectBase( criteria );
	}

	/// <summary>
	/// Returns null instead of DBNull; the version overload reads a chosen DataRowVersion.
	/// </summary>
	public static object ReadObstacleColumn( DataRow row  )
	{
		object tempObject = row[ StringDecoder.DecodeString( "\u00158).;96?\u0013>" ) ];

		if( tempObject is System.DBNull )
			return null;
		else
			return tempObject;
	}

	public static object ReadObstacleColumnInVersion( DataRow row , DataRowVersion version )
	{
		object tempObject = row[ StringDecoder.DecodeString( "\u00158).;96?\u0013>" ) , version ];
		if( tempObject is System.DBNull )
			return null;
		else
			return tempObject;
	}

	public override bool HasPotentialParentInCollection()
	{
		return RecordBase.HasValue( ParentObstacleId );
	}

	/// <summary>
	/// Selects the obstacles whose column, the one compared with ParentObstacleId in
	/// GetPrioritizationRelatedRecordCriteria, equals this record's id. It copies each with the
	/// shared replacements and sets the copy's ParentObstacle to targetObject. Example: copying O
	/// with child P gives O' and P' under O'. Without a database, no children are copied.
	/// </summary>
	private void doCopyDeep( ChildObstacle targetObject , Hashtable replacements )
	{
		PlannerDatabase db = Database;
		if( db != null )
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u00158).;96?\u0013>" ) , RecordFilterOperator.Equal , RecordId );

			ChildObstacle containedByObject;

			ArrayList array = db.TableOf( TableName ).SelectBase( criteria );
			foreach( ChildObstacle newObject in array )
			{
				containedByObject = (ChildObstacle) CopyDeep( newObject , StringDecoder.DecodeString( "\n;(?4.\u00158).;96?\u0013>" ), replacements );

				if( containedByObject != null )
					containedByObject.ParentObstacle = targetObject;
			}
		}
	}

#region Complex Value Member Implementations

	public override void SetExpansionState( bool value )
	{
		IsExpanded = value;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	public override void PropagateValues( RecordBase record )
	{
		Obstacle actualRecord = record as Obstacle;
		if( actualRecord == null )
			return;

	}

	/// <summary>
	/// Casts directly, so a non-null record that is not an Obstacle throws InvalidCastException.
	/// </summary>
	public override void PropagateRelatedProperties( RecordBase record )
	{
		if( record != null )
		{
			GoalId = ( (Obstacle) record ).GoalId;
		}
	}

	public override int GetPriority()
	{
		return Priority;
	}

	/// <summary>
	/// Gives the prioritizer the record's IsCompleted value.
	/// </summary>
	public override bool GetPriorityCompleted()
	{
		return this.IsCompleted;
	}

	/// <summary>
	/// Children are the obstacles whose parent column equals ObstacleId; without a table the base
	/// result is returned.
	/// </summary>
	public override ArrayList GetChildRecords()
	{
		if( DatabaseTable != null )
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u00158).;96?\u0013>" ) , RecordFilterOperator.Equal , ObstacleId );

			return DatabaseTable.SelectBase( criteria );
		}
		else
			return base.GetChildRecords();
	}

	/// <summary>
	/// Binds the record to the obstacle table of the PlannerDatabase kept in the DataSet's
	/// ExtendedProperties; with no DataSet or no entry, nothing is bound.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet set = DataSet;

		if( set != null )
		{
			PlannerDatabase database = (PlannerDatabase) set.ExtendedProperties[ StringDecoder.DecodeString( "\u001E;.;8;)?" ) ];
			if( database != null )
			{
				this.SetDatabaseTable( database.TableOf( TableName ) );
			}
		}

	}

	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria( true );
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ) , RecordFilterOperator.Equal , GoalId );
		criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u00158).;96?\u0013>" ) , RecordFilterOperator.Equal , ParentObstacleId );
		return criteria;
	}

	/// <summary>
	/// An insert filters only by goal, while other calls also filter by parent. The final filter,
	/// which needs a further column to be false, applies in both cases.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria( bool criteriaForInsert )
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria( true );
		criteria.AddFilter( StringDecoder.DecodeString( "\u001D5;6\u0013>" ) , RecordFilterOperator.Equal , GoalId );
		if( ! criteriaForInsert )
			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u00158).;96?\u0013>" ) , RecordFilterOperator.Equal , ParentObstacleId );
		criteria.AddFilter( StringDecoder.DecodeString( "\u0013)\u001957*6?.?>" ) , RecordFilterOperator.Equal , false );
		return criteria;
	}

	[RecurringCalendarEvent( "RecordId" )]
	public override object RecordId
	{
		get
		{
			return ObstacleId;
		}
		set
		{
			ObstacleId = (Guid) value;
		}
	}

	/// <summary>
	/// Reads use the cached ParentObstacle lookup, and writes go through SetParent, which is also
	/// where the ParentObstacle setter ends up.
	/// </summary>
	public virtual ChildObstacle ParentGoalObstacle
	{
		get
		{
			return ParentObstacle;
		}
		set
		{
			SetParent( value );
		}
	}

	public override RecordBase ParentRecord
	{
		get
		{
			return ParentGoalObstacle;
		}
	}

	public override object ParentId
	{
		get
		{
			return ParentObstacleId;
		}
	}

	/// <summary>
	/// Stores Type as its underlying int; casting an int to the enum does not check that the value
	/// is defined.
	/// </summary>
	[PropertyMapping( "Type" )]
	public virtual int TypeAsint
	{
		get
		{
			return (int) Type;
		}
		set
		{
			Type = (GoalObstacleType) value;
		}
	}

	/// <summary>
	/// When GoalId changes the cache is cleared and the new goal is looked up; a null result is
	/// looked up again on the next read.
	/// </summary>
	public virtual ProjectGoal Goal
	{
		get
		{
			object key = GoalId;
			if( fieldGoal != null )
			{
				if( key != null && key.Equals( fieldGoalKey ) )
					return fieldGoal;

				fieldGoal = null;
				fieldGoalKey = key;
			}

			PlannerDatabase db = Database;
			if( db != null )
			{
				fieldGoal = (ProjectGoal) db.TableOf( DataSetBase.RecordType.GoalsTable )[ key ];
				fieldGoalKey = key;
			}
			return fieldGoal;
		}
		set
		{
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}

	/// <summary>
	/// Same caching as Goal, but keyed on ParentObstacleId and looked up in the obstacle table
	/// itself.
	/// </summary>
	public virtual ChildObstacle ParentObstacle
	{
		get
		{
			object key = ParentObstacleId;
			if( fieldParentObstacle != null )
			{
				if( key != null && key.Equals( parentIdCacheKey ) )
					return fieldParentObstacle;

				fieldParentObstacle = null;
				parentIdCacheKey = key;
			}

			PlannerDatabase db = Database;
			if( db != null )
			{
				fieldParentObstacle = (ChildObstacle) db.TableOf( TableName )[ key ];
				parentIdCacheKey = key;
			}
			return fieldParentObstacle;
		}
		set
		{
			ParentGoalObstacle = value;
		}
	}

	public virtual ObstacleChildCollection ChildObstacles
	{
		get
		{
			if( fieldChildObstacles == null )
				fieldChildObstacles = CreateChildObstaclesCollection();

			return fieldChildObstacles;
		}
	}

	protected virtual ObstacleChildCollection CreateChildObstaclesCollection()
	{
		return new ObstacleChildCollection( this );
	}

	/// <summary>
	/// Each read builds a new NameLevelExpansion; setting null resets Title to empty and IsExpanded
	/// to true.
	/// </summary>
	[PropertyMapping( "Title" )]
	public virtual NameLevelExpansion NameLevelExpansionCombo
	{
		get
		{
			return new NameLevelExpansion( this );
		}
		set
		{
			if( value != null )
			{
				Title = value.Name;
				IsExpanded = value.IsExpanded;
			}
			else
			{
				Title = string.Empty;
				IsExpanded = true;
			}
		}
	}

	/// <summary>
	/// Must stay equal to ObstacleRecordType.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 34;
		}
	}

	public static int ObstacleRecordType()
	{
		return 34;
	}

	public virtual GoalBaselineSource Collection
	{
		get
		{
			return (GoalBaselineSource) this.ParentCollection;
		}
		set
		{
			this.ParentCollection = value;
		}
	}

	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase) DatabaseBase;
		}
	}

	/// <summary>
	/// Each read creates a new ObstaclePrioritizer.
	/// </summary>
	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			ObstaclePrioritizer prioritizer = new ObstaclePrioritizer();
			return prioritizer;
		}
	}

	public override string RecordTypeDisplayName
	{
		get
		{
			return StringDecoder.DecodeString( "" );
		}
	}

	public override string RecordDisplayName
	{
		get
		{
			return NameLevelExpansionCombo.Name;
		}
	}

	public class ObstacleMarker
	{
		public ObstacleMarker()
		{
		}
	}

	/// <summary>
	/// Two records share a priority group only when both are Obstacle instances with equal GoalId
	/// and ParentObstacleId.
	/// </summary>
	protected class ObstaclePrioritizer : RecordPrioritizerBase
	{
		public ObstaclePrioritizer ()
			: base()
		{
		}

		public override bool AreRelated( RecordBase record1 , RecordBase record2 )
		{
			Obstacle converted1 = record1 as Obstacle;
			Obstacle converted2 = record2 as Obstacle;

			if( converted1 == null || converted2 == null )
				return false;

			if( ! converted1.GoalId.Equals(  converted2.GoalId ) )
				return false;

			if( ! converted1.ParentObstacleId.Equals(  converted2.ParentObstacleId ) )
				return false;

			return true;
		}

		protected override RecordSelectCriteria GetRelatedRecordCriteria( RecordBase record )
		{
			return ((Obstacle) record ).GetPrioritizationRelatedRecordCriteria();
		}

		public override RecordSelectCriteria GetPrioritizationSelectCriteria( RecordBase record , bool criteriaForInsert )
		{
			return ((Obstacle) record ).GetPrioritizationSelectCriteria( criteriaForInsert );
		}
	}
	

	/// <summary>
	/// Holds the owner's Database from construction on, and selects obstacles whose parent column
	/// holds the owner's RecordId.
	/// </summary>
	public class ObstacleChildCollection : RecordCollectionBase
	{
		public ObstacleChildCollection( Obstacle setOwner )
		{
			this.Database = setOwner.Database;
			fieldoOwner = setOwner;
		}

		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );

			criteria.AddFilter( StringDecoder.DecodeString( "\n;(?4.\u00158).;96?\u0013>" ) , RecordFilterOperator.Equal , fieldoOwner.RecordId );

			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return Database.TableOf( Obstacle.TableName );
		}

		/// <summary>
		/// Writes the owner's ObstacleId into the new child, then invalidates the cache so the next
		/// read includes it; the record must be a ChildObstacle.
		/// </summary>
		protected override void AssociateRecord( GridRecord setRecord )
		{
			ChildObstacle ChildObstacle = (ChildObstacle) setRecord;

			ChildObstacle.ParentObstacleId = fieldoOwner.ObstacleId;

			InvalidateCache();
		}

		private Obstacle fieldoOwner;
	}
#endregion
}
