using System;

/// <summary>The key field of a resource that names the contact it stands for.</summary>
public partial class Resource
{
	public virtual Guid ContactId
	{
		get
		{
			object dbValue = this[StringDecoder.DecodeString("\u001954.;9.\u0013>")];
			return dbValue is Guid ? (Guid)dbValue : Guid.Empty;
		}
		set { this[StringDecoder.DecodeString("\u001954.;9.\u0013>")] = value; }
	}

	/// <summary>The calendar link, under the plain column name the calendar records use for their key.</summary>
	public virtual Guid CalendarId
	{
		get { return RecordFieldValues.GetGuid(this[Calendar.CalendarIdColumn]); }
		set { this[Calendar.CalendarIdColumn] = RecordFieldValues.SetGuid(value); }
	}
}
