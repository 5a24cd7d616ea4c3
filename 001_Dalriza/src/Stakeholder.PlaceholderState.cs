/// <summary>
/// The (empty) placeholder state a stakeholder's snapshot derives from, as Project2.PlaceholderState for projects.
/// </summary>
public partial class Stakeholder
{
	public class StakeholderPlaceholderState
	{
	}
}
