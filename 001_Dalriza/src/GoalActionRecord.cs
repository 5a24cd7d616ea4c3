/*
 * Adds concrete constructors to GoalAction and keeps completion consistent up the action tree:
 * when an action that is not completed gets a parent, its nearest completed ancestor is marked not
 * completed.
 */
using System.Data;

/// <summary>
/// A single goal action record.
/// </summary>
public partial class GoalActionRecord:
	GoalAction
{
	/* ----------------------------- Constructors ----------------------------- */
	public GoalActionRecord(PlannerDatabase database):
		base(database)
	{
		InitializeComponent();
	}

	public GoalActionRecord(GoalActionRecord congener):
		base(congener)
	{
		InitializeComponent();
	}

	public GoalActionRecord(DataRowView drv):
		base(drv.Row)
	{
		InitializeComponent();
	}

	public GoalActionRecord(DataRow dataRow):
		base(dataRow)
	{
	}

	private void InitializeComponent()
	{
	}

	/* ----------------------------- Protected ----------------------------- */
	protected void UncompleteUpwards(GoalActionRecord child)
	{
		// Stops at the first completed ancestor: if the parent is open and the grandparent is
		// completed, only the grandparent is cleared.
		if (this.IsCompleted) {
			this.IsCompleted = false;
			return;
		}

		GoalActionRecord parentGoalAction = (GoalActionRecord)this.ParentRecord;
		if (parentGoalAction!=null) {
			parentGoalAction.UncompleteUpwards(child);
		}
	}

	protected override void ParentChanged()
	{
		base.ParentChanged();

		GoalActionRecord parentGoalAction = (GoalActionRecord)ParentRecord;

		// A completed action leaves its ancestors unchanged when it is given a new parent.
		if ((parentGoalAction!=null) && !IsCompleted)
			parentGoalAction.UncompleteUpwards(this);
	}

	public override bool IsCompleted {
		get { return base.IsCompleted; }
	}
}
