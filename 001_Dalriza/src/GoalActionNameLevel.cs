/// <summary>
/// A goal action's title and expansion state together, as the outline column of the goal action
/// grids shows and edits them.
/// </summary>
public partial class GoalAction
{
	public class NameLevelCombo : GridRecord.ExpansionValue
	{
		public NameLevelCombo(GoalAction action)
			: base(action.IsExpanded, action.Title, action)
		{
		}
	}
}
