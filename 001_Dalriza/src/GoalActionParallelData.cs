using System.Data;

#region /* Class GoalActionParallelData */

/// <summary>
/// Support for nested GoalActions.
/// </summary>
public class NestedGoalAction : GoalAction
{
	/// <summary>
	/// Database consructor.
	/// </summary>
	public NestedGoalAction
    (
        PlannerDatabase database
       )
        : base((DataSetBase) database)
	{
		this.Init_GoalActionParallel();
	}

	/// <summary>
	/// Duplicate constructor.
	/// </summary>
	public NestedGoalAction
    (
        NestedGoalAction c
       )
        : base((GoalAction) c)
	{
		this.Init_GoalActionParallel();
	}

	/// <summary>
	/// Image constructor.
	/// </summary>
	public NestedGoalAction
    (
        System.Data.DataRow imageRow
       )
        : base(imageRow)
	{
	}

	private void Init_GoalActionParallel()
	{
	}

	/// <summary>
	/// Clears the completion flag on this action or on the nearest ancestor.
	/// </summary>
	protected void ResetCompletionUpward
    (
        NestedGoalAction caller
       )
	{
		if ( this.IsCompleted )
		{
			this.IsCompleted = false;
		}
        else
		{
			NestedGoalAction parentAction = this.ParentGoalAction;
			if ( parentAction != null )
			{
				parentAction.ResetCompletionUpward(caller);
			}
		}
	}

	/// <summary>
	/// Record inheritance.
	/// </summary>
	protected override void ParentChanged()
	{
		base.ParentChanged();

		NestedGoalAction pa = this.ParentGoalAction;
		if (pa != null && !this.IsCompleted)
		{
			pa.ResetCompletionUpward(this);
		}
	}

	/// <summary>
	/// Priority and completion override.
	/// </summary>
	public override bool IsCompleted
    {
		get
        {
			return base.IsCompleted;
		}
	}

	public class NestedGoalActionSupport : GoalAction.GoalActionSupport
	{
		public NestedGoalActionSupport()
		{
		}
	}
}

#endregion
