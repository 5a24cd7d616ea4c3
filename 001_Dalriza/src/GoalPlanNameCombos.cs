/// <summary>A reward's title and expansion state together, as the outline column of the rewards grid shows and edits them.</summary>
public partial class Reward
{
	public class RewardNameCombo : GridRecord.ExpansionValue
	{
		public RewardNameCombo(Reward reward)
			: base(reward.IsExpanded, reward.Title, reward)
		{
		}
	}
}

/// <summary>A step's title and expansion state together, as the outline column of the steps grid shows and edits them.</summary>
public partial class Step
{
	public class StepNameCombo : GridRecord.ExpansionValue
	{
		public StepNameCombo(Step step)
			: base(step.IsExpanded, step.Title, step)
		{
		}
	}
}
