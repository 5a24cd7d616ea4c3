/// <summary>
/// Hands its database and selection criteria unchanged to RecordCollectionBase, adding no members.
/// </summary>
public class CriterionCollection : RecordCollectionBase
{
	public CriterionCollection(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria criteria) : base(db, criteria)
	{
	}
}
