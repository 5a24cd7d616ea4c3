/// <summary>
/// A benefit's title and expansion state together, as the outline column of the benefits grid shows and edits them.
/// </summary>
public partial class BenefitRecord
{
	public class BenefitExpansionCombo : GridRecord.ExpansionValue
	{
		public BenefitExpansionCombo(BenefitRecord record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
