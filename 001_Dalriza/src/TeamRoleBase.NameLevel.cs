/// <summary>
/// A team role's title and expansion state together, as the outline column of the team roles grid shows and edits them.
/// </summary>
public partial class TeamRoleBase
{
	public class NameLevelExpansion : GridRecord.ExpansionValue
	{
		public NameLevelExpansion(TeamRoleBase record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
