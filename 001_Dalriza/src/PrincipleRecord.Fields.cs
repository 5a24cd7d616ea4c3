using System;

// The result area link of a guiding principle, read by PrincipleRecord and ResultAreaBase
// but declared nowhere (column name as the principle selects filter on it).
public partial class PrincipleRecord
{
	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
