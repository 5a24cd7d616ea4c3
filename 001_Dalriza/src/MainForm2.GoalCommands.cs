using Commands = Dalriza.Achieve.Commands;

/// <summary>The main window's commands that open the wish brainstorming wizard and the goal progress chart.</summary>
public partial class MainForm2
{
	[CommandId((long)Commands.ToolsWishBrainstormingWizard)]
	protected void ToolsWishBrainstormingWizard(CommandArgs args)
	{
		ResultAreaForm wizard = new ResultAreaForm(GetModel());
		wizard.Show();
	}

	[CommandId((long)Commands.ToolsGoalProgress)]
	protected void ToolsGoalProgress(CommandArgs args)
	{
		ResultsChartForm chart = new ResultsChartForm(GetModel());
		chart.Show();
	}
}
