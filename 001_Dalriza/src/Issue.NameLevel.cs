/// <summary>
/// An issue's summary and expansion state together, as the outline column of the issues grid shows and edits them.
/// </summary>
public partial class Issue
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(Issue record)
			: base(record.GetExpansionState(), record.Summary, record)
		{
		}
	}
}
