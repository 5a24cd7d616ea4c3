using System;

// The key fields of the goal action tracking record that the rest of TrackingRecord reads but no
// file declares: its constructor over a row view, its id (field 0, the column GetColumnValueOrNull
// reads) and its action (by column).
public partial class TrackingRecord
{
	public TrackingRecord(System.Data.DataRowView dataView) : base(dataView)
	{
	}

	[FieldMapping("TrackingId")]
	public virtual Guid TrackingId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ActionId")]
	public virtual Guid ActionId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001B9.354\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001B9.354\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
