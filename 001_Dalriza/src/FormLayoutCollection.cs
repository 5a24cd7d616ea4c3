
/*
 * Record collection type whose constructor hands the database and select criteria unchanged to
 * RecordCollectionBase.
 */
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

public class FormLayoutCollection : RecordCollectionBase
{
	public FormLayoutCollection(PlannerDatabase database, RecordSelectCriteria selectCriteria): base (database, selectCriteria)
	{}
}
