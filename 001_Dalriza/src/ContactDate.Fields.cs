using System;

/// <summary>The fields of a contact's important date: its contact, its date and whether it comes back every year.</summary>
public partial class DateRecord
{
	/// <summary>The contact the record belongs to.</summary>
	public virtual Guid ContactId
	{
		get
		{
			object dbValue = this[StringDecoder.DecodeString("\u001954.;9.\u0013>")];
			return dbValue is Guid ? (Guid)dbValue : Guid.Empty;
		}
		set { this[StringDecoder.DecodeString("\u001954.;9.\u0013>")] = value; }
	}

	public virtual DateTime Date
	{
		get
		{
			object dbValue = this["Date"];
			return dbValue is DateTime ? (DateTime)dbValue : DateTime.MinValue;
		}
		set { this["Date"] = value; }
	}

	public virtual bool IsRecurring
	{
		get
		{
			object dbValue = this["IsRecurring"];
			return dbValue is bool && (bool)dbValue;
		}
		set { this["IsRecurring"] = value; }
	}
}
