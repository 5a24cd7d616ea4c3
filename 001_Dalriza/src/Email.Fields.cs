using System;
using Dalriza.Achieve.CRM;

/// <summary>
/// The fields of an e-mail address record, by their place in the contact e-mail table: id,
/// contact id, type, name, address text, display name, notes, primary flag.
/// </summary>
public partial class Email
{
	public virtual Guid EmailId
	{
		get { return this[0] is Guid ? (Guid)this[0] : Guid.Empty; }
		set { this[0] = value; }
	}

	public virtual Guid ContactId
	{
		get { return this[1] is Guid ? (Guid)this[1] : Guid.Empty; }
		set { this[1] = value; }
	}

	public virtual EmailType Type
	{
		get { return this[2] is int ? (EmailType)(int)this[2] : EmailType.Business; }
		set { this[2] = (int)value; }
	}

	public virtual string Name
	{
		get { return this[3] as string; }
		set { this[3] = value; }
	}

	public virtual string Text
	{
		get { return this[4] as string; }
		set { this[4] = value; }
	}

	public virtual string DisplayAs
	{
		get { return this[5] as string; }
		set { this[5] = value; }
	}

	public virtual string Notes
	{
		get { return this[6] as string; }
		set { this[6] = value; }
	}

	public virtual bool IsPrimary
	{
		get { return this[7] is bool && (bool)this[7]; }
		set { this[7] = value; }
	}

	public override object RecordId
	{
		get { return EmailId; }
		set { EmailId = (Guid)value; }
	}
}
