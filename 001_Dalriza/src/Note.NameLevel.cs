/// <summary>
/// A note's title and expansion state together, as the outline column of the notes grid shows and edits them.
/// </summary>
public partial class Note
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Note record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
