using System;
using System.Windows.Forms;
using Dalriza.Record;

/// <summary>
/// The designer part of the time chart areas tab (form 170): the result area picker above the week
/// calendar that shows the chart's areas (timeDisplayController) through the areas' scheduler
/// (selectedChartAreas).
/// </summary>
public partial class TimeChartForm
{
	private static AttributeCommandHandler formDescriptor;

	private System.Windows.Forms.Panel toolbarPanel;
	private System.Windows.Forms.Label titleLabel;
	private Infragistics.Win.Misc.UltraDropDownButton chartAreaButton;
	private Infragistics.Win.Misc.UltraPopupControlContainer popupContainer;
	private Infragistics.Win.UltraWinTree.UltraTree areaTree;
	private System.Windows.Forms.Label headerLabel;

	private TimeChartAreaView selectedChartAreas;
	private CalendarView timeDisplayController;
	private ResultAreaCollection resultAreaTreeLoader;
	private bool isSelectingNode;

	public TimeChartForm()
	{
		InitializeComponent();

		selectedChartAreas = new TimeChartAreaView();
		selectedChartAreas.AppointmentSelectionChanged += new EventHandler(this.OnSelectedAreaChanged);
		timeDisplayController = new CalendarView();
		timeDisplayController.Dock = DockStyle.Fill;
		timeDisplayController.SetEventStore(selectedChartAreas);
		timeDisplayController.SetColumnCount(7);
		timeDisplayController.AddEventActivatedHandler(new CalendarEventHandler(this.OnAreaActivated));
		Controls.Add(timeDisplayController);
		timeDisplayController.BringToFront();
		areaTree.BringToFront();
	}

	// An area double-clicked opens in its form; a double-click on free hours makes a new area there.
	private void OnAreaActivated(object sender, CalendarEventArgs e)
	{
		ScheduleAppointment occurrence = e.Appointment as ScheduleAppointment;
		if (occurrence != null && occurrence.GetItem() != null)
			OpenTimeChartArea(new ChartAreaSelectedEvent(occurrence.GetItem()));
		else if (e.Appointment == null && e.Event == null)
			NewTimeChartArea(null);
	}

	/// <summary>Makes a new area over the hours selected in the calendar and opens its form (180).</summary>
	[Execute((long) Dalriza.Achieve.Commands.TMINewTimeChartArea)]
	protected virtual void NewTimeChartArea(CommandArgs args)
	{
		ScheduleAppointment occurrence = timeDisplayController.CreateAppointmentAtSelection() as ScheduleAppointment;
		if (occurrence == null)
			return;
		selectedChartAreas.CompleteAppointmentCreate(occurrence, false);
		timeDisplayController.TimeChanged(true);
		OpenTimeChartArea(new ChartAreaSelectedEvent(occurrence.GetItem()));
	}

	/// <summary>Opens the areas selected in the calendar in their forms.</summary>
	[Execute((long) Dalriza.Achieve.Commands.TMIOpenTimeChartArea)]
	protected virtual void OpenSelectedTimeChartAreas(CommandArgs args)
	{
		foreach (object selected in selectedChartAreas.GetSelectedAppointments())
		{
			ScheduleAppointment occurrence = selected as ScheduleAppointment;
			if (occurrence != null && occurrence.GetItem() != null)
				OpenTimeChartArea(new ChartAreaSelectedEvent(occurrence.GetItem()));
		}
	}

	/// <summary>Fills the result area picker: a node per result area (its id in the tag).</summary>
	private void LoadResultAreaTree()
	{
		areaTree.Nodes.Clear();
		if (resultAreaTreeLoader == null)
			return;
		foreach (ResultArea area in resultAreaTreeLoader.ToArrayList())
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode node = new Infragistics.Win.UltraWinTree.UltraTreeNode(area.RecordId.ToString(), area.RecordDisplayName);
			node.Tag = area.RecordId;
			areaTree.Nodes.Add(node);
		}
	}

	/// <summary>Shows the result area of the area selected in the calendar on the picker.</summary>
	private void ShowResultAreaOf(object selected)
	{
		ScheduleAppointment occurrence = selected as ScheduleAppointment;
		if (occurrence == null || occurrence.GetItem() == null)
			return;
		Guid resultAreaId = occurrence.GetItem().ResultAreaId;
		foreach (TreeNode treeNode in areaTree.Nodes)
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode node = treeNode as Infragistics.Win.UltraWinTree.UltraTreeNode;
			if (node != null && node.Tag is Guid && (Guid)node.Tag == resultAreaId)
			{
				isSelectingNode = true;
				try
				{
					areaTree.ActiveNode = node;
					chartAreaButton.Text = node.Text;
				}
				finally
				{
					isSelectingNode = false;
				}
				return;
			}
		}
		chartAreaButton.Text = StringDecoder.DecodeString("\u001454?");
	}
}
