using System;

// The key fields of the dream impact record that the rest of DreamImpact reads but no file
// declares: its id (field 0, the column GetColumnValueOrNull reads), its dream and result area
// (by column).
public partial class DreamImpact
{
	[FieldMapping("ImpactId")]
	public virtual Guid ImpactId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("DreamId")]
	public virtual Guid DreamId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001E(?;7\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001E(?;7\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ResultAreaId")]
	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
