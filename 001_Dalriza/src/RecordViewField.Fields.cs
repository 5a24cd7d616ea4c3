using System;

// The key field and the view link of a saved field setting, read by RecordViewField but
// declared nowhere (column names as the view's field selects use them).
public partial class RecordViewField
{
	public virtual Guid EntryId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001F4.(#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001F4.(#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid RecordViewCustomizationEntryId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354\u001F4.(#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354\u001F4.(#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
