// The impact text column of the dream impact record (table DreamImpacts); it stands here because
// Impact.cs cannot hold a member named like its class.
public partial class ImpactSummary
{
	[FieldMapping("Impact")]
	public virtual string Impact
	{
		get { return this[StringDecoder.DecodeString("\u00137*;9.")] as string ?? string.Empty; }
		set { this[StringDecoder.DecodeString("\u00137*;9.")] = value; }
	}
}
