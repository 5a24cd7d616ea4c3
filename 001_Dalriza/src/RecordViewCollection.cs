/*
 * Subclasses RecordCollectionBase, passing its constructor's database and select criteria to the
 * base constructor without changes.
 */
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

public class RecordViewCollection : RecordCollectionBase
{
	public RecordViewCollection(PlannerDatabase database, RecordSelectCriteria selectCriteria): base (database, selectCriteria)
	{}
}
