using System;

/// <summary>The fields of a discussion item: its contact and whether it is resolved.</summary>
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
}
