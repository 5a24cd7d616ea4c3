/*
 * Subclass that adds nothing; its constructor passes the database and select criteria straight to
 * RecordCollectionBase.
 */
using Dalriza.Record;


public class DreamCollection : RecordCollectionBase
{
	public DreamCollection(PlannerDatabase application, RecordSelectCriteria recordSelectKey)
		: base(application, recordSelectKey)
	{
	}
}
