using System;

// The key field and the project link of a project resource association, read by
// ResourceAssociation but declared nowhere (column names as the project resource table's
// builder and the project selects use them).
public partial class ResourceAssociation
{
	[FieldMapping("AssociationId")]
	public virtual Guid AssociationId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
