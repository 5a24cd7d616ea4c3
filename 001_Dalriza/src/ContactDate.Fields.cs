using System;

/// <summary>The fields of a contact's important date: its contact, its date and whether it comes back every year.</summary>
public partial class DateRecord
{
	/// <summary>The name of the record kind, as lists and searches show it.</summary>
	public static string DisplayIdText
	{
		get { return "Important Date"; }
	}

	/// <summary>The column names of the contact important dates table that the row readers use.</summary>
	public static class Columns
	{
		public static readonly string DateId = StringDecoder.DecodeString("\u001E;.?\u0013>");
	}

	/// <summary>The record's id (the key column).</summary>
	public virtual Guid DateId
	{
		get { return RecordFieldValues.GetGuid(this[Columns.DateId]); }
		set { this[Columns.DateId] = RecordFieldValues.SetGuid(value); }
	}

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
