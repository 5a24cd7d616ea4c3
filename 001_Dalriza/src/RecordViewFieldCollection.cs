/*
 * Record collection type whose constructor only forwards the database and select criteria to
 * RecordCollectionBase.
 */
using Dalriza.Record;

public class RecordViewFieldCollection : RecordCollectionBase
{
	public RecordViewFieldCollection(PlannerDatabase database, RecordSelectCriteria selectCriteria): base (database, selectCriteria)
	{}
}
