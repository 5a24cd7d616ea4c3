/// <summary>
/// A dream's title and expansion state together, as the outline column of the dreams grid shows
/// and edits them.
/// </summary>
public partial class Dream2
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Dream2 dream)
			: base(dream.IsExpanded, dream.Title, dream)
		{
		}
	}
}
