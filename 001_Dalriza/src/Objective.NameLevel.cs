/// <summary>
/// An objective's title and expansion state together, as the outline column of the objectives grid shows and edits them.
/// </summary>
public partial class Objective
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Objective record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
