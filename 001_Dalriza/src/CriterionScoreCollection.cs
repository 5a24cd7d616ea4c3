/// <summary>
/// Forwards the given database and selection criteria straight to RecordCollectionBase; declares
/// nothing else.
/// </summary>
public class CriterionScoreCollection : RecordCollectionBase
{
	public CriterionScoreCollection(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria criteria) : base(db, criteria)
	{
	}
}
