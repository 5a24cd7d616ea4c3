using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// The base of the week scheduler (<see cref="ScheduleView"/>): the week it shows, the view
/// context it works in and the appointments and events selected in it. The range queries answer
/// empty here; the scheduler fills them from its appointments.
/// </summary>
public class IAppointmentBinding : UserControl
{
	protected ArrayList selectedAppointments = new ArrayList();
	protected ArrayList selectedEvents = new ArrayList();
	private ViewContext viewContext;
	private DateTime weekStart = DateTime.Today;

	protected void SetViewContext(ViewContext context)
	{
		viewContext = context;
	}

	public ViewContext GetViewContext()
	{
		return viewContext;
	}

	/// <summary>Shows the week (Monday to Sunday) that holds the date.</summary>
	public void Initialize(DateTime date)
	{
		date = date.Date;
		weekStart = date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
	}

	/// <summary>The Monday of the week shown.</summary>
	public DateTime WeekStart
	{
		get { return weekStart; }
	}

	/// <summary>Called when the data shown changed: the scheduler redraws.</summary>
	public virtual void UpdateData()
	{
		Invalidate();
	}

	public virtual ArrayList GetAppointmentsInRange(DateTime start, DateTime end)
	{
		return new ArrayList();
	}

	public virtual ArrayList GetEventsInRange(DateTime start, DateTime end)
	{
		return new ArrayList();
	}

	public virtual ArrayList GetTimeChartAreasInRange(DateTime start, DateTime end)
	{
		return new ArrayList();
	}

	public virtual ICalendarEvent CreateNewEvent(DateTime startDateTime, DateTime endDateTime)
	{
		return null;
	}

	/// <summary>A new event becomes the selection.</summary>
	protected void AddNewEvent(ICalendarEvent calendarEvent)
	{
		if (calendarEvent == null)
			return;
		selectedAppointments.Clear();
		selectedEvents.Clear();
		selectedEvents.Add(calendarEvent);
	}

	public virtual void SetActiveTimeChart(object timeChartId)
	{
	}

	public virtual object ActiveTimeChartId
	{
		get { return null; }
	}

	/// <summary>Called after the data changed, to replace the selected items by their new instances.</summary>
	protected virtual void UpdateSelected()
	{
	}

	/// <summary>The first selected appointment, else the first selected event, else null.</summary>
	public object GetSelectedItem()
	{
		if (selectedAppointments.Count > 0)
			return selectedAppointments[0];
		return selectedEvents.Count > 0 ? selectedEvents[0] : null;
	}

	/// <summary>True when something is selected and every selected item is flagged as MVP.</summary>
	public bool HaveSameMvpValue()
	{
		int count = 0;
		foreach (ArrayList list in new ArrayList[] { selectedAppointments, selectedEvents })
		{
			foreach (object item in list)
			{
				CalendarEventInstance instance = item as CalendarEventInstance;
				if (instance == null || !instance.IsMVP)
					return false;
				count++;
			}
		}
		return count > 0;
	}
}

public partial class ScheduleView
{
	public ScheduleView(ViewContext context, AppointmentCollection appointments, ResourceDataProvider addActions, DateTime weekStart)
	{
		Initialize(context, appointments, addActions, weekStart);
		// New appointments and events are made in the database of the view.
		PlannerDatabase database = context != null ? context.GetDatabase() : null;
		if (appManager != null)
			appManager.Database = database;
		if (eventManager != null)
			eventManager.Database = database;
	}
}
