using System;
using Dalriza.Achieve.BRANOLIO;

/// <summary>
/// The columns of a metric tracking entry that its other part (MetricTrackingEntry.cs) reads but
/// does not declare: its id, its metric, the kind of entry, the value tracked and the target.
/// </summary>
public partial class MetricTrackingRecord
{
	public virtual Guid TrackingId
	{
		get { object value = this[0]; return value is Guid ? (Guid)value : Guid.Empty; }
		set { this[0] = value; }
	}

	public virtual Guid MetricId
	{
		get { object value = this[1]; return value is Guid ? (Guid)value : Guid.Empty; }
		set { this[1] = value; }
	}

	public virtual MetricTrackingEntryType Type
	{
		get { object value = this[2]; return value is int ? (MetricTrackingEntryType)(int)value : MetricTrackingEntryType.Cumulative; }
		set { this[2] = (int)value; }
	}

	public virtual double Value
	{
		get { object value = this[3]; return value is double ? (double)value : 0d; }
		set { this[3] = value; }
	}

	public virtual double Target
	{
		get { object value = this[4]; return value is double ? (double)value : 0d; }
		set { this[4] = value; }
	}
}
