/// <summary>
/// Adds nothing of its own; database and criteria pass unchanged to GoalCollection, so all
/// behaviour is inherited.
/// </summary>
public class FilteredRecordCollection2 : GoalCollection
{
	public FilteredRecordCollection2(AchieveDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria)
	{
	}
}

public class BeliefCollectionType : BeliefCollection {
	public BeliefCollectionType(AchieveDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {}
}
/// <summary>
/// Likewise only forwards both arguments to its base constructor.
/// </summary>
public class MilestoneRecordCollection : RecordCollectionBase
{
	public MilestoneRecordCollection(AchieveDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria)
	{
	}
}

public class EvaluationCollection : RecordCollectionBase {
	public EvaluationCollection(AchieveDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {}
}
