using System;
using Dalriza.Achieve.CRM;

/// <summary>The fields of a discussion item: its id and parent item, its contact, title, kind and context,
/// priority, outline state and whether it is resolved.</summary>
public partial class DiscussionRecord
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

	public virtual bool Resolved
	{
		get
		{
			object dbValue = this["Resolved"];
			return dbValue is bool && (bool)dbValue;
		}
		set { this["Resolved"] = value; }
	}

	[FieldMapping("DiscussionId")]
	public virtual Guid DiscussionId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001E3)9/))354\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001E3)9/))354\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentContactDiscussionId")]
	public virtual Guid ParentContactDiscussionId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Title")]
	public virtual string Title
	{
		get { return this["Title"] as string ?? string.Empty; }
		set { this["Title"] = value; }
	}

	[FieldMapping("Type")]
	public virtual ContactDiscussType Type
	{
		get { object o = this["Type"]; return o is int ? (ContactDiscussType)(int)o : default(ContactDiscussType); }
		set { this["Type"] = (int)value; }
	}

	[FieldMapping("Context")]
	public virtual ContactDiscussContext Context
	{
		get { object o = this["Context"]; return o is int ? (ContactDiscussContext)(int)o : default(ContactDiscussContext); }
		set { this["Context"] = (int)value; }
	}

	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get { object o = this["Priority"]; return o is int ? (int)o : 0; }
		set { this["Priority"] = value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get { object o = this["IsExpanded"]; return o is bool ? (bool)o : true; }
		set { this["IsExpanded"] = value; }
	}
}
