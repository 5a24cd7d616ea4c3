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
}
