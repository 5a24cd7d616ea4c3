using System;
using Dalriza.Record;

// The parts of the metric record that the rest of MetricBase and MetricTask use but no file
// declares: its constructors, its id (field 0, the column GetColumnValueOrNull reads), the cache of
// its tracking entries and the parts of the tracking entry collection.
public partial class MetricBase
{
	private TrackingEntryCollection _MasterReferringTrackingEntries;

	public MetricBase(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.MetricsTable).InitializeRecord(this);
	}

	/// <summary>A copy of the metric, for duplicating it.</summary>
	public MetricBase(MetricBase source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException("source");
		database.TableOf(DataSetBase.RecordType.MetricsTable).DuplicateRecord(source, this);
	}

	public MetricBase(System.Data.DataRow row) : base(row)
	{
	}

	[FieldMapping("MetricId")]
	public virtual Guid MetricId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	public partial class TrackingEntryCollection
	{
		private PlannerDatabase _Database;
		private MetricBase _MasterMetric;
		private RecordSelectCriteria _SelectCriteria;
	}
}
