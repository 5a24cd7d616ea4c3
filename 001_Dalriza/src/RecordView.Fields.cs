using System;

// The key field of a saved record view setting, read by RecordView but declared nowhere
// (column name as RecordView reads it from its rows).
public partial class RecordView
{
	public virtual Guid EntryId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001F4.(#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001F4.(#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
