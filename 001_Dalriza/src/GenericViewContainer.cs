using System.Windows.Forms;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The Home window: a link to each window of the main window; a link runs the window's ViewGoto
/// command in the main window.
/// </summary>
public class GenericViewContainer : BaseForm
{
	private static readonly Commands[] links = new Commands[] {
		Commands.ViewGotoMasterOutline, Commands.ViewGotoProjects, Commands.ViewGotoTasks,
		Commands.ViewGotoWeeklySchedule, Commands.ViewGotoTimeCharts, Commands.ViewGotoResultAreas,
		Commands.ViewGotoWishList, Commands.ViewGotoGoals, Commands.ViewGotoContacts,
		Commands.ViewGotoResources, Commands.ViewGotoFileOrganizer, Commands.ViewGotoNotes,
		Commands.ViewGotoMetrics, Commands.ViewGotoTaskChooser, Commands.ViewGotoLifePlan };

	private ViewContext context;
	private Assessment mainForm;

	public GenericViewContainer(ViewContext context, Assessment mainForm)
	{
		this.context = context;
		this.mainForm = mainForm;
		FlowLayoutPanel panel = new FlowLayoutPanel();
		panel.Dock = DockStyle.Fill;
		panel.FlowDirection = FlowDirection.TopDown;
		foreach (Commands id in links)
		{
			LinkLabel link = new LinkLabel();
			link.AutoSize = true;
			link.Text = MainForm2.GetViewContainerId(id).ToString();
			link.Tag = id;
			link.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
			panel.Controls.Add(link);
		}
		Controls.Add(panel);
		Text = "Home";
	}

	private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		mainForm.RouteCommand(new CommandArgs((long) (Commands) ((Control) sender).Tag), Dalriza.Command.CommandHandleCode.Execute, null);
	}

	public override object ModelViewContainerId
	{
		get { return (int) DocumentViewContainerId.HomeOverview; }
	}
}
