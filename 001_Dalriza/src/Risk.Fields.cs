using System;

// The key and link fields of a project risk that the Risk files read but do not declare
// (column names as the risk selects and the table builder use them).
public partial class Risk
{
	public virtual Guid RiskId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u00083)1\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u00083)1\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ParentRiskId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
