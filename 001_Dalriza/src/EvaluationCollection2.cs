/// <summary>
/// Passes its PlannerDatabase and RecordSelectCriteria unchanged to the RecordCollectionBase
/// constructor, nothing more.
/// </summary>
public class EvaluationCollection2 : RecordCollectionBase
{
	public EvaluationCollection2(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria criteria) : base(db, criteria)
	{
	}
}
