/*
 * Adds no members of its own; its constructor forwards the database and select criteria straight
 * to RecordCollectionBase.
 */
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

public class KeywordCollection : RecordCollectionBase
{
	public KeywordCollection(PlannerDatabase database, RecordSelectCriteria selectCriteria): base (database, selectCriteria)
	{}
}
