using System.Data.OleDb;
using Dalriza.Record;

public class MetricTrackingEntryCollection : RecordCollectionBase
{
	public MetricTrackingEntryCollection(RecordDatabase database, RecordSelectCriteria select_criteria) : base(database, select_criteria)
	{}
}
