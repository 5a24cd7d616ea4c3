/*
 * Typed collection of tracking entries that passes its database and select criteria straight to
 * RecordCollectionBase.
 */
using System.Data.OleDb;
using Dalriza.Record;

public class MetricTrackingEntryCollection : RecordCollectionBase
{
	public MetricTrackingEntryCollection(PlannerDatabase database, RecordSelectCriteria select_criteria) : base(database, select_criteria)
	{}
}
