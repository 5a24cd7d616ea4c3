using System;

// The key fields of a strategy that the rest of Strategy reads and sets, and its
// name-and-expansion value.
public partial class Strategy
{
	[FieldMapping("StrategyId")]
	public virtual Guid StrategyId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\t.(;.?=#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\t.(;.?=#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentStrategyId")]
	public virtual Guid ParentStrategyId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>A strategy's title together with its expansion state, as the outline column shows it.</summary>
	public class StrategyExpansionCombo : GridRecord.ExpansionValue
	{
		public StrategyExpansionCombo(Strategy record)
			: base(record.IsExpanded, record.Title, record)
		{
		}
	}
}
