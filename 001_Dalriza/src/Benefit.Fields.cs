using System;

// The key fields of the goal benefit record that the rest of Benefit reads but no file declares:
// its id (field 0, the column GetColumnValueOrNull reads), its parent benefit and its goal (by
// column).
public partial class Benefit
{
	// The constructors the leaf BenefitRecord calls.
	protected Benefit()
	{
	}

	protected Benefit(System.Data.DataRow row) : base(row)
	{
	}

	protected Benefit(System.Data.DataRowView row) : base(row)
	{
	}

	[FieldMapping("BenefitId")]
	public virtual Guid BenefitId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentBenefitId")]
	public virtual Guid ParentBenefitId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("GoalId")]
	public virtual Guid GoalId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001D5;6\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001D5;6\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
