/// <summary>
/// Relies entirely on RecordCollectionBase, forwarding the database and selection criteria
/// unchanged.
/// </summary>
public class ScoreCollection : RecordCollectionBase
{
	public ScoreCollection(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria criteria) : base(db, criteria)
	{
	}
}
