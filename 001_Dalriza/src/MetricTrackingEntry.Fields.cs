using System;
using Dalriza.Achieve.BRANOLIO;

/// <summary>
/// The columns of a metric tracking entry that its other part (MetricTrackingEntry.cs) reads but
/// does not declare: its id, its metric, the kind of entry, the value tracked, the target and when it was tracked.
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

	/// <summary>When the entry was tracked (the column the metric's history sorts by).</summary>
	public virtual DateTime EntryDateTime
	{
		get { return RecordFieldValues.GetDate(this[StringDecoder.DecodeString("\u001F4.(#\u001E;.?\u000E37?")]); }
		set { this[StringDecoder.DecodeString("\u001F4.(#\u001E;.?\u000E37?")] = RecordFieldValues.SetDate(value); }
	}
}
