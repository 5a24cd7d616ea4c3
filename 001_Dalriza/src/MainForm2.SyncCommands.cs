using Commands = Dalriza.Achieve.Commands;

/// <summary>The main window's commands that synchronize with the mail client and with a handheld.</summary>
public partial class MainForm2
{
	[Execute((long) Commands.ToolsOutlookSynchronization)]
	protected void ToolsOutlookSynchronization(CommandArgs args)
	{
		ViewContext model = GetModel();
		using (SyncProgressForm form = new SyncProgressForm(model.GetOutlookPreferences(), model, false))
			form.ShowDialog(this);
	}

	[Execute((long) Commands.ToolsActiveSync)]
	protected void ToolsActiveSync(CommandArgs args)
	{
		SyncForm form = new SyncForm(this, GetModel());
		form.ShowForm();
	}
}
