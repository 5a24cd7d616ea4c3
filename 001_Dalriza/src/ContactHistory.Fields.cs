using System;
using Dalriza.Achieve.CRM;

/// <summary>
/// The fields of a contact history entry, by the columns of the contact history table: id,
/// contact id, start, duration, subject, notes, parent entry id, expanded flag, type, context.
/// </summary>
public partial class ContactHistory
{
	/// <summary>The column names of the contact history table.</summary>
	public static class Columns
	{
		public static readonly string HistoryEntryId = StringDecoder.DecodeString("\u00123).5(#\u001F4.(#\u0013>");
		public static readonly string ContactId = StringDecoder.DecodeString("\u001954.;9.\u0013>");
		public static readonly string StartDateTime = StringDecoder.DecodeString("\t.;(.\u001E;.?\u000E37?");
		public static readonly string Duration = StringDecoder.DecodeString("\u001E/(;.354");
		public static readonly string Subject = StringDecoder.DecodeString("\t/80?9.");
		public static readonly string Notes = StringDecoder.DecodeString("\u00145.?)");
		public static readonly string ParentHistoryEntryId = StringDecoder.DecodeString("\n;(?4.\u00123).5(#\u001F4.(#\u0013>");
		public static readonly string IsExpanded = StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>");
		public static readonly string Type = StringDecoder.DecodeString("\u000E#*?");
		public static readonly string Context = StringDecoder.DecodeString("\u001954.?\".");
	}

	public virtual Guid HistoryEntryId
	{
		get { return this[Columns.HistoryEntryId] is Guid ? (Guid)this[Columns.HistoryEntryId] : Guid.Empty; }
		set { this[Columns.HistoryEntryId] = value; }
	}

	public virtual Guid ContactId
	{
		get { return this[Columns.ContactId] is Guid ? (Guid)this[Columns.ContactId] : Guid.Empty; }
		set { this[Columns.ContactId] = value; }
	}

	public virtual bool HasStartDateTime
	{
		get { return this[Columns.StartDateTime] is DateTime; }
	}

	/// <summary>When the contact took place (DateTime.MinValue when not set).</summary>
	public virtual DateTime StartDateTime
	{
		get { return this[Columns.StartDateTime] is DateTime ? (DateTime)this[Columns.StartDateTime] : DateTime.MinValue; }
		set { this[Columns.StartDateTime] = value; }
	}

	public virtual TimeSpan Duration
	{
		get { return this[Columns.Duration] is TimeSpan ? (TimeSpan)this[Columns.Duration] : TimeSpan.Zero; }
		set { this[Columns.Duration] = value; }
	}

	/// <summary>The duration as the duration boxes show it.</summary>
	public virtual string DurationText
	{
		get { return new global::Duration(Duration).ToString(); }
	}

	public virtual string Subject
	{
		get { return this[Columns.Subject] as string ?? string.Empty; }
		set { this[Columns.Subject] = value; }
	}

	public virtual string Notes
	{
		get { return this[Columns.Notes] as string ?? string.Empty; }
		set { this[Columns.Notes] = value; }
	}

	public virtual Guid ParentHistoryEntryId
	{
		get { return this[Columns.ParentHistoryEntryId] is Guid ? (Guid)this[Columns.ParentHistoryEntryId] : Guid.Empty; }
		set { this[Columns.ParentHistoryEntryId] = value; }
	}

	public virtual bool IsExpanded
	{
		get { return !(this[Columns.IsExpanded] is bool) || (bool)this[Columns.IsExpanded]; }
		set { this[Columns.IsExpanded] = value; }
	}

	public virtual ContactHistoryType Type
	{
		get { return this[Columns.Type] is int ? (ContactHistoryType)(int)this[Columns.Type] : default(ContactHistoryType); }
		set { this[Columns.Type] = (int)value; }
	}

	public virtual ContactHistoryContext Context
	{
		get { return this[Columns.Context] is int ? (ContactHistoryContext)(int)this[Columns.Context] : default(ContactHistoryContext); }
		set { this[Columns.Context] = (int)value; }
	}

	public override object RecordId
	{
		get { return HistoryEntryId; }
		set { HistoryEntryId = (Guid)value; }
	}
}
