/// <summary>
/// A wish's title and expansion state together, as the outline column of the wishes grid shows and edits them.
/// </summary>
public partial class WishBase
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(WishBase record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
