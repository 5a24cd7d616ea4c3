using System;

// The fields of the dream impact record (table DreamImpacts) that Impact.cs and ImpactSummary.cs
// read but no file declares: its id (field 0), dream and result area (by column) with their
// cached records, and the value columns. The text column named like the class is ImpactSummary.Impact.
public partial class Impact
{
	private DreamGoal MasterDreamInternal;
	private object MasterDreamIdInternal;
	private ResultArea ResultAreaInternal;
	private object ResultAreaIdInternal;

	[FieldMapping("ImpactId")]
	public virtual Guid ImpactId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("DreamId")]
	public virtual Guid DreamId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001E(?;7\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001E(?;7\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ResultAreaId")]
	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Value")]
	public virtual int Value
	{
		get { object v = this[StringDecoder.DecodeString("\u000C;6/?")]; return v is int ? (int) v : 0; }
		set { this[StringDecoder.DecodeString("\u000C;6/?")] = value; }
	}

	[FieldMapping("Positive")]
	public virtual bool Positive
	{
		get { return RecordFieldValues.GetBool(this[StringDecoder.DecodeString("\n5)3.3,?")]); }
		set { this[StringDecoder.DecodeString("\n5)3.3,?")] = value; }
	}

	[FieldMapping("Reason")]
	public virtual string Reason
	{
		get { return this[StringDecoder.DecodeString("\u0008?;)54")] as string ?? string.Empty; }
		set { this[StringDecoder.DecodeString("\u0008?;)54")] = value; }
	}

	[FieldMapping("Mitigation")]
	public virtual string Mitigation
	{
		get { return this[StringDecoder.DecodeString("\u00173.3=;.354")] as string ?? string.Empty; }
		set { this[StringDecoder.DecodeString("\u00173.3=;.354")] = value; }
	}

	/// <summary>The name of the impact's result area (empty without one).</summary>
	public virtual string ResultAreaName
	{
		get { ResultArea area = ResultArea; return area != null ? area.Name : string.Empty; }
	}
}
