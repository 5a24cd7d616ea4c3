using System.Data;
using Dalriza.Achieve.BRANOLIO;


/// <summary>
/// Represents the Goal record, column and behavioral definitions 
/// </summary>
public class GoalDream : DreamGoal
{
	#region 'Construction
	// New record constructor.
	public GoalDream(PlannerDatabase db) : base(db)
	{
		Init();
	}
	// ClonePrep constructor.
	public GoalDream(GoalDream source) : base(source) 
	{
		Init();
	}
	
	// Populate from database constructor.
	public GoalDream(DataRow dataRow) : base(dataRow) 
	{
	}
	
	private void Init()
	{}
	#endregion

	#region ' Methods
	
	//Perform checks on the consistency of the record. 
	public override void PerformConsistencyCheck()
	{
		bool completed = (Status == DreamGoalStatus.Completed);
		bool v = IsCompleted;
		if (v && !completed)
		{
			IsCompleted = false;
		}
		else if (!v)
		{
			if (completed)
			{
				IsCompleted = true;
			}
		}
	}
	
	// Takes over the edited title, definition and purpose, and the priority and result area.
	public void ApplyEditData(DreamEditData source, string title, string definition, string purpose)
	{
		Title = title;
		Definition = definition;
		Purpose = purpose;
		Priority = source.Priority;
		ResultAreaId = source.ResultAreaId;
	}
	
	protected void ReopenAncestors(GoalDream me)
	{
		if (IsCompleted)
		{
			IsCompleted = false; 
		}
		// Propagate to master record by recursing upwards
		//  through the GoalDream hierarchy
		GoalDream master = (GoalDream)ParentRecord;
		if (master != null)
			master.ReopenAncestors(me);
	}


	protected override void ParentChanged()
	{
		base.ParentChanged();
		GoalDream parentGoal = (GoalDream)this.ParentRecord;
		// An incomplete child reopens its completed ancestors
		if (parentGoal != null && !IsCompleted) {
			parentGoal.ReopenAncestors(this);
		}
	}

	#endregion

	#region ' Properties


	// Use this property as the programmer interface to the dream status.
	// We override so we can recheck the record for consistency after it is set.
	public override DreamGoalStatus Status
	{
		set
		{
			base.Status = value;	
			// Recheck consistency of underlying record - "completed" may be VARIED from status.
			this.PerformConsistencyCheck();
		}
	}
	public override bool IsCompleted
	{
		get	{ return base.IsCompleted; }
	}
	#endregion
}
