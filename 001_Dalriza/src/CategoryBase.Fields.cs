using System;

// The fields of the result area category record that CategoryBase reads but does not declare:
// its id (field 0) and whether it is work related.
public partial class CategoryBase
{
	[FieldMapping("CategoryId")]
	public virtual Guid CategoryId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("WorkRelated")]
	public virtual bool WorkRelated
	{
		get { return RecordFieldValues.GetBool(this[StringDecoder.DecodeString("\r5(1\u0008?6;.?>")]); }
		set { this[StringDecoder.DecodeString("\r5(1\u0008?6;.?>")] = value; }
	}
}
