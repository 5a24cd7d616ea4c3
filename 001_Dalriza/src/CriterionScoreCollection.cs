/// <summary>
/// Derives from RecordSelectorBaseExtended, unlike CriterionCollection; behaviour comes from that
/// base.
/// </summary>
public class CriterionScoreCollection : RecordCollectionBase
{
	public CriterionScoreCollection(AchieveDatabase db, Dalriza.Record.RecordSelectCriteria criteria) : base(db, criteria)
	{
	}
}
