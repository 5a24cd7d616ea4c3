/// <summary>
/// Derives from RecordSelectorBaseLegacy; both arguments pass to it unchanged.
/// </summary>
public class ScoreCollection : RecordCollectionBase
{
	public ScoreCollection(AchieveDatabase db, Dalriza.Record.RecordSelectCriteria criteria) : base(db, criteria)
	{
	}
}
