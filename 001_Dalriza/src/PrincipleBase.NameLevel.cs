/// <summary>
/// A principle's title and expansion state together, as the outline column of the principles grid shows and edits them.
/// </summary>
public partial class PrincipleBase
{
	public class NameLevelExpansionState : GridRecord.ExpansionValue
	{
		public NameLevelExpansionState(PrincipleBase record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
