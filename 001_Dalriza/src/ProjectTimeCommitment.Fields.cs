using System;

// The key field and the project and resource links of a project time commitment, read by
// ProjectTimeCommitment but declared nowhere (column names as the commitment table's builder
// and the project and resource selects use them).
public partial class ProjectTimeCommitment
{
	[FieldMapping("ProjectTimeCommitmentId")]
	public virtual Guid ProjectTimeCommitmentId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ResourceId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
