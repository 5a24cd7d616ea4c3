/// <summary>
/// A team role's title and expansion state together, as the outline column of the team roles grid shows and edits them.
/// </summary>
public partial class TeamRole3
{
	public class TeamRoleExpansionCombo : GridRecord.ExpansionValue
	{
		public TeamRoleExpansionCombo(TeamRole3 record)
			: base(record.GetExpansionState(), record.Title, record)
		{
		}
	}
}
