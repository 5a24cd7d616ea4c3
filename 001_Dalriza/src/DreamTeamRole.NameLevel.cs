/// <summary>
/// A team role's title and expansion state together, as the outline column of the team roles grid
/// shows and edits them.
/// </summary>
public partial class DreamTeamRole
{
	public class ExpansionCombo : GridRecord.ExpansionValue
	{
		public ExpansionCombo(DreamTeamRole role)
			: base(role.IsExpanded, role.Title, role)
		{
		}
	}
}
