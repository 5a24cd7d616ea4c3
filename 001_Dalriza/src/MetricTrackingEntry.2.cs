/*
 * MetricTrackingEntry adds running-total calculations over a tracking log. SumValues and
 * SumTargets walk the log in order and restart the sum at each NewTotal entry, adding the entry
 * otherwise. They stop after the entry that Matches this one, so the result is the total as of
 * this entry.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

public class MetricTrackingEntry : MetricTrackingEntryBase
{
	public MetricTrackingEntry(PlannerDatabase database) : base((DataSetBase) database)
	{
		InitializeThis();
	}

	public MetricTrackingEntry(MetricTrackingEntry record) : base((MetricTrackingEntryBase) record)
	{
		InitializeThis();
	}

	public MetricTrackingEntry(DataRow dataRow) : base(dataRow)
	{
	}

	private void InitializeThis()
	{}

	public double SumValues(Metric metric, MetricTrackingEntryCollection tracking_log) {
		double return_value = 0;
		foreach (MetricTrackingEntry entry in tracking_log) {
			// Example: values 5 (add), 10 (NewTotal), 3 (add, this entry) give 0+5=5, then a reset
			// to 10, then 13. If no entry matches, the whole log is summed.
			if (entry.Type == MetricTrackingEntryType.NewTotal) {
				return_value = entry.Value;
			} else {
				return_value += entry.Value;
			}
			if (entry.Matches(this)) {
				break;
			}
		}
		return return_value;
	}

	public double SumTargets(Metric metric, MetricTrackingEntryCollection tracking_log) {
		double return_value = 0;
		foreach (MetricTrackingEntry entry in tracking_log) {
			if (entry.Type == MetricTrackingEntryType.NewTotal) {
				return_value = entry.Target;
			} else {
				return_value += entry.Target;
			}
			if (entry.Matches(this)) {
				break;
			}
		}
		return return_value;
	}

	public class DefaultTrackingEntry : MetricTrackingEntryBase.TrackingEntryProxy {
	}
}
