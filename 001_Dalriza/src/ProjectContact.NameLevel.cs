/// <summary>
/// A project contact's name and expansion state together, as the outline column of the project contacts grid shows and edits them.
/// </summary>
public partial class ProjectContact
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(ProjectContact record)
			: base(record.GetExpansionState(), record.Name, record)
		{
		}
	}
}
