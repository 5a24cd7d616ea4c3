using Dalriza.Record;

/// <summary>
/// Collection helper class for a list of GoalActions.
/// </summary>
public class GoalActionCollection : ActionCollectionBase
{
	/// <summary>
	/// Constructor for DB-based operations.
	/// </summary>
	public GoalActionCollection
    (
        PlannerDatabase database,
        RecordSelectCriteria criteria
       )
        : base(database, criteria)
	{
	}
}
