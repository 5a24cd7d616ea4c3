/// <summary>
/// A belief's title and expansion state together, as the outline column of the beliefs grid shows and edits them.
/// </summary>
public partial class BeliefRecord
{
	public class BeliefExpansionCombo : GridRecord.ExpansionValue
	{
		public BeliefExpansionCombo(BeliefRecord record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
