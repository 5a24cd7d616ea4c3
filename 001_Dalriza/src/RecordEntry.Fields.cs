using System;

// The key field of a record view category setting, read by RecordEntry but declared nowhere
// (column name as RecordEntry reads it from its rows).
public partial class RecordEntry
{
	public virtual Guid EntryId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001F4.(#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001F4.(#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
