/// <summary>
/// Defines four record collections that pass a planner database and selection criteria straight to
/// their base classes; only the goal-based one adds anything, letting callers append sort orders to
/// the criteria it inherits.
/// </summary>
public class FilteredRecordCollection2 : GoalCollection
{
	public FilteredRecordCollection2(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria)
	{
	}

	/// <summary>Orders the records by the field (applies on the next Refresh).</summary>
	public void AddSort(string fieldName, bool ascending)
	{
		// The criteria here is the inherited member the base constructor received, not a copy held
		// by this class, so the sort is added to the same criteria the base class queries with.
		criteria.AddSort(fieldName, ascending);
	}
}

public class BeliefCollectionType : BeliefCollection {
	public BeliefCollectionType(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {}
}
public class MilestoneRecordCollection : RecordCollectionBase
{
	public MilestoneRecordCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria)
	{
	}
}

public class EvaluationCollection : RecordCollectionBase {
	public EvaluationCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {}
}
