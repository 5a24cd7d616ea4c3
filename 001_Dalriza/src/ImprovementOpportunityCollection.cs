/// <summary>
/// Adds no members; its constructor only forwards database and criteria to RecordCollectionBase.
/// </summary>
public class ImprovementOpportunityCollection : RecordCollectionBase
{
	public ImprovementOpportunityCollection(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria criteria) : base(db, criteria)
	{
	}
}
