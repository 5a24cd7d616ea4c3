/*
 * Obstacle subclass that reopens completed ancestors when an incomplete obstacle gets a parent.
 */
using System.Data;
using Dalriza.Record;

public class ChildObstacle : Obstacle
{
	public ChildObstacle( PlannerDatabase db )
		:base( db )	
	{
		Init();
	}
	public ChildObstacle( ChildObstacle copy )
		: base( copy )
	{
		Init();
	}

	public ChildObstacle( DataRow row  ) : base( row )
	{
	}

	private void Init()
	{
	}
	
	/// <summary>
	/// Walks up to the nearest completed ancestor, marks it incomplete and stops there. Example: A
	/// (done) above B (open); attaching open C runs B, then A, and only A changes.
	/// </summary>
	protected void ResetCompletionUpward( ChildObstacle finishedObstacle )
	{
		if( IsCompleted )
		{
			IsCompleted = false;
			return;
		}

		ChildObstacle parentRecord = ParentGoalObstacle;

		if( parentRecord != null )
			parentRecord.ResetCompletionUpward( finishedObstacle );
	}

	protected override void ParentChanged()
	{
		base.ParentChanged();

		ChildObstacle parentRecord = ParentGoalObstacle;

		// Only an incomplete obstacle starts the walk, from its new parent.
		if( parentRecord != null && ! IsCompleted )
			parentRecord.ResetCompletionUpward( this );
	}

	public override bool IsCompleted
	{
		get
		{
			return base.IsCompleted;
		}
	}

	public class ChildObstacleMarker : Obstacle.ObstacleMarker
	{
		public ChildObstacleMarker()
		{
		}
	}
}
