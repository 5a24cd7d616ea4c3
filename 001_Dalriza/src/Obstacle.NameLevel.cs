/// <summary>
/// An obstacle's title and expansion state together, as the outline column of the obstacles grid shows and edits them.
/// </summary>
public partial class Obstacle
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Obstacle record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
