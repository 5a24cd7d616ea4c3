using System;
using System.Windows.Forms;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The week schedule window: the appointments of the data file under the current week, and the
/// project or task it was asked to show.
/// </summary>
public class WeekScheduleView : RecordTableWindow
{
	private Label header;
	private object shownItem;

	public WeekScheduleView(ViewContext context)
		: base(context, (int) DocumentViewContainerId.WeekSchedule, DataSetBase.RecordType.AppointmentsTable, "Week Schedule")
	{
		header = new Label();
		header.Dock = DockStyle.Top;
		header.Height = 24;
		Controls.Add(header);
		UpdateHeader();
	}

	/// <summary>
	/// The first day (Monday) of the week shown.
	/// </summary>
	public DateTime GetWeekStart()
	{
		DateTime today = DateTime.Today;
		return today.AddDays(-(((int) today.DayOfWeek + 6) % 7));
	}

	/// <summary>
	/// True while the schedule is the active window of the main window.
	/// </summary>
	public bool IsScheduleActive()
	{
		return MdiParent != null && MdiParent.ActiveMdiChild == this;
	}

	/// <summary>
	/// Shows the project (or, without one, the task) in the schedule.
	/// </summary>
	public void ShowScheduleItem(Project3 project, object task)
	{
		shownItem = project != null ? (object) project : task;
		UpdateHeader();
		Activate();
	}

	public object GetShownItem()
	{
		return shownItem;
	}

	private void UpdateHeader()
	{
		DateTime start = GetWeekStart();
		string text = start.ToShortDateString() + " - " + start.AddDays(6).ToShortDateString();
		if (shownItem != null)
			text += ": " + shownItem;
		header.Text = text;
	}
}
