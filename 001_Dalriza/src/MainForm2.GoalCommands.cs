using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The main window's commands that open the wish brainstorming wizard and the goal progress chart,
/// and the new-item commands of the result areas, wishes, goals and metrics windows.
/// </summary>
public partial class MainForm2
{
	[Execute((long)Commands.ToolsWishBrainstormingWizard)]
	protected void ToolsWishBrainstormingWizard(CommandArgs args)
	{
		ResultAreaForm wizard = new ResultAreaForm(GetModel());
		wizard.Show();
	}

	[Execute((long)Commands.ToolsGoalProgress)]
	protected void ToolsGoalProgress(CommandArgs args)
	{
		// The chart's licence check stays in force: without a saved key the form does not open, and says why.
		try
		{
			ResultsChartForm chart = new ResultsChartForm(GetModel());
			chart.Show();
		}
		catch (System.ComponentModel.LicenseException ex)
		{
			ErrorHandler.ReportException(ex, "Goal Progress");
		}
	}

	/// <summary>Shows the window of the item kind and makes a new item there (the window opens its form).</summary>
	[Execute((long)Commands.FileNewResultArea)]
	[Execute((long)Commands.FileNewWish)]
	[Execute((long)Commands.FileNewGoal)]
	[Execute((long)Commands.FileNewMetric)]
	protected void FileNewGoalAreaItem(CommandArgs args)
	{
		ToolbarViewBase frm = DisplayViewContainer((int)GetNewItemWindow((Commands)args.Id)) as ToolbarViewBase;
		if (frm != null && frm.GetView() != null)
			frm.GetView().NewItem();
	}

	/// <summary>The window whose view makes the new item of the command.</summary>
	public static DocumentViewContainerId GetNewItemWindow(Commands id)
	{
		switch (id)
		{
			case Commands.FileNewResultArea: return DocumentViewContainerId.ResultAreas;
			case Commands.FileNewWish: return DocumentViewContainerId.WishList;
			case Commands.FileNewGoal: return DocumentViewContainerId.Goals;
			case Commands.FileNewMetric: return DocumentViewContainerId.Metrics;
		}
		throw new System.ArgumentOutOfRangeException("id");
	}
}
