/// <summary>
/// A wish's title and expansion state together, as the outline column of the wishes grid shows and edits them.
/// </summary>
public partial class Wish
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Wish record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
