/// <summary>
/// A stakeholder's title and expansion state together, as the outline column of the stakeholders grid shows and edits them.
/// </summary>
public partial class Stakeholder
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Stakeholder record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
