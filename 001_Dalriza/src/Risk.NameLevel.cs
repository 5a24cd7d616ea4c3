/// <summary>
/// A risk's title and expansion state together, as the outline column of the risks grid shows and edits them.
/// </summary>
public partial class Risk
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Risk record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
