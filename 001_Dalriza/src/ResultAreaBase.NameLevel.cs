/// <summary>
/// A result area's name and expansion state together, as the outline column of the result areas grid shows and edits them.
/// </summary>
public partial class ResultAreaBase
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(ResultAreaBase record)
			: base(record.GetExpansionState(), record.Name, record)
		{
		}
	}
}
