using Commands = Dalriza.Achieve.Commands;

/// <summary>
/// The main window's Help commands whose target the program holds: the manual in the program
/// folder, the feedback form and the order page (the address the buy-now launcher opens).
/// </summary>
public partial class MainForm2
{
	/// <summary>The order page, as the buy-now launcher hands it to the shell.</summary>
	public const string BuyItNowAddress = "http://www.vendor.example/achieve/orders.htm?source=bnsm";

	[Execute((long) Commands.HelpHelp)]
	[Execute((long) Commands.HelpContents)]
	protected void HelpContents(CommandArgs args)
	{
		WizardForm.TechSupportButton_Click();
	}

	[Execute((long) Commands.HelpSendFeedback)]
	protected void HelpSendFeedback(CommandArgs args)
	{
		using (FeedbackForm form = new FeedbackForm())
			form.ShowDialog(this);
	}

	[Execute((long) Commands.HelpBuyItNow)]
	protected void HelpBuyItNow(CommandArgs args)
	{
		try
		{
			System.Diagnostics.Process.Start(BuyItNowAddress);
		}
		catch (System.Exception ex)
		{
			ErrorHandler.ReportException(ex, BuyItNowAddress);
		}
	}
}
