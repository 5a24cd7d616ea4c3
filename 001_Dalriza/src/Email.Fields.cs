using System;
using Dalriza.Achieve.CRM;

/// <summary>
/// The fields of an e-mail address record, by the columns of the contact e-mail table: id, contact
/// id, type, name, address text, display name, notes, primary flag.
/// </summary>
public partial class Email
{
	/// <summary>The name of the record kind, as lists and searches show it.</summary>
	public static string DisplayIdText
	{
		get { return StringDecoder.DecodeString("\u001F7;36"); }
	}

	/// <summary>The column names of the contact e-mail table.</summary>
	public static class Columns
	{
		public static readonly string EmailId = StringDecoder.DecodeString("\u001F7;36\u0013>");
		public static readonly string ContactId = StringDecoder.DecodeString("\u001954.;9.\u0013>");
		public static readonly string Type = StringDecoder.DecodeString("\u000E#*?");
		public static readonly string Name = StringDecoder.DecodeString("\u0014;7?");
		public static readonly string Text = StringDecoder.DecodeString("\u000E?\".");
		public static readonly string DisplayAs = StringDecoder.DecodeString("\u001E3)*6;#\u001B)");
		public static readonly string Notes = StringDecoder.DecodeString("\u00145.?)");
		public static readonly string IsPrimary = StringDecoder.DecodeString("\u0013)\n(37;(#");
	}

	public virtual Guid EmailId
	{
		get { return this[Columns.EmailId] is Guid ? (Guid)this[Columns.EmailId] : Guid.Empty; }
		set { this[Columns.EmailId] = value; }
	}

	public virtual Guid ContactId
	{
		get { return this[Columns.ContactId] is Guid ? (Guid)this[Columns.ContactId] : Guid.Empty; }
		set { this[Columns.ContactId] = value; }
	}

	public virtual EmailType Type
	{
		get { return this[Columns.Type] is int ? (EmailType)(int)this[Columns.Type] : EmailType.Business; }
		set { this[Columns.Type] = (int)value; }
	}

	public virtual string Name
	{
		get { return this[Columns.Name] as string; }
		set { this[Columns.Name] = value; }
	}

	public virtual string Text
	{
		get { return this[Columns.Text] as string; }
		set { this[Columns.Text] = value; }
	}

	public virtual string DisplayAs
	{
		get { return this[Columns.DisplayAs] as string; }
		set { this[Columns.DisplayAs] = value; }
	}

	public virtual string Notes
	{
		get { return this[Columns.Notes] as string; }
		set { this[Columns.Notes] = value; }
	}

	public virtual bool IsPrimary
	{
		get { return this[Columns.IsPrimary] is bool && (bool)this[Columns.IsPrimary]; }
		set { this[Columns.IsPrimary] = value; }
	}

	public override object RecordId
	{
		get { return EmailId; }
		set { EmailId = (Guid)value; }
	}
}
