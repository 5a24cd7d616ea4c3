/// <summary>
/// A belief's title and expansion state together, as the outline column of the beliefs grid shows and edits them.
/// </summary>
public partial class Belief
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Belief record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
