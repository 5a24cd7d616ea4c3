using System;
using System.Windows.Forms;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The week schedule window: the calendar of the current week, the appointments and scheduled
/// task blocks of the data file in the hours of their days (a recurring one on each day its rule
/// gives), read through the week scheduler (<see cref="ScheduleView"/>); above it the week shown
/// and the project or task it was asked to show.
/// </summary>
public class WeekScheduleView : RecordTableWindow
{
	private Label header;
	private object shownItem;
	private AppointmentCollection appointments;
	private ScheduleView schedule;
	private CalendarControl calendar;
	private DateTime weekStart;
	private int dayCount = 7;

	public WeekScheduleView(ViewContext context)
		: base(context, (int) DocumentViewContainerId.WeekSchedule, DataSetBase.RecordType.AppointmentsTable, "Week Schedule")
	{
		weekStart = StartOfWeek(DateTime.Today);
		PlannerDatabase database = context != null ? context.GetDatabase() : null;
		appointments = new AppointmentCollection(database, null);
		schedule = new ScheduleView(context, appointments, null, weekStart);

		// The calendar takes the place of the record grid.
		Controls.Remove(grid);
		calendar = new CalendarControl();
		calendar.Dock = DockStyle.Fill;
		calendar.SetEventStore(schedule);
		calendar.SetColumnCount(dayCount);
		calendar.AddEventActivatedHandler(new CalendarEventHandler(OnEventActivated));
		Controls.Add(calendar);

		header = new Label();
		header.Dock = DockStyle.Top;
		header.Height = 24;
		Controls.Add(header);
		calendar.SetFirstDate(weekStart);
		// The hours start at the option's time; the header follows the days scrolled to.
		if (context != null)
			calendar.SetTimeBarDate(context.CalendarStartTime);
		calendar.AddChangedHandler(new EventHandler(OnCalendarChanged));
		UpdateHeader();
		// Appointments saved elsewhere (their form, a sync) show at once.
		if (database != null)
			database.TableOf(DataSetBase.RecordType.AppointmentsTable).DataChanged += new EventHandler(OnDataChanged);
	}

	// An event or appointment double-clicked in the calendar opens in its form.
	private void OnEventActivated(object sender, CalendarEventArgs e)
	{
		AppointmentEvent occurrence = e.Event as AppointmentEvent;
		if (occurrence != null)
			schedule.OpenAppointmentForm(occurrence.GetEventId(), occurrence.Appointment, occurrence.GetStartDate(), occurrence.GetEndDate(), false, false);
		TimeChartAppointment appointment = e.Appointment as TimeChartAppointment;
		if (appointment != null)
			schedule.OpenAppointmentForm(appointment.GetAppointmentId(), appointment.GetAppointment(), appointment.GetStartDateTime(), appointment.GetEndDateTime(), false, false);
	}

	private void OnCalendarChanged(object sender, EventArgs e)
	{
		weekStart = StartOfWeek(calendar.GetFirstDate());
		UpdateHeader();
	}

	private void OnDataChanged(object sender, EventArgs e)
	{
		if (schedule != null && !IsDisposed)
			RefreshSchedule();
	}

	/// <summary>The Monday of the week that holds the date.</summary>
	public static DateTime StartOfWeek(DateTime date)
	{
		date = date.Date;
		return date.AddDays(-(((int) date.DayOfWeek + 6) % 7));
	}

	/// <summary>
	/// The first day (Monday) of the week shown.
	/// </summary>
	public DateTime GetWeekStart()
	{
		return weekStart;
	}

	/// <summary>Shows the week that holds the date; when the days shown from its start do not reach the date, the days from the date.</summary>
	public void ShowWeek(DateTime date)
	{
		weekStart = StartOfWeek(date);
		calendar.SetFirstDate(date.Date < weekStart.AddDays(dayCount) ? weekStart : date.Date);
		RefreshSchedule();
	}

	/// <summary>Shows the given number of days from the start of the week (the day-count view commands).</summary>
	public void SetDayCount(int days)
	{
		dayCount = Math.Max(1, days);
		calendar.SetColumnCount(dayCount);
		calendar.SetFirstDate(weekStart);
		UpdateHeader();
	}

	public int GetDayCount()
	{
		return dayCount;
	}

	/// <summary>The week scheduler the calendar reads.</summary>
	public ScheduleView GetSchedule()
	{
		return schedule;
	}

	public CalendarControl GetCalendar()
	{
		return calendar;
	}

	/// <summary>Reads the appointments again (after they changed) and redraws the calendar.</summary>
	public void RefreshSchedule()
	{
		schedule.UpdateData();
		calendar.RebuildLayout(true);
		UpdateHeader();
	}

	/// <summary>
	/// Makes a new appointment at the hours selected in the calendar (an all-day event on the
	/// selected day with allDay) and opens its form, which drops it again if it closes unsaved;
	/// null when no appointment could be made.
	/// </summary>
	public Appointment NewAppointment(bool allDay)
	{
		if (allDay)
		{
			DateTime start, end;
			calendar.GetSelectionRange(out start, out end);
			AppointmentEvent calendarEvent = schedule.CreateNewEvent(start.Date, start.Date) as AppointmentEvent;
			if (calendarEvent == null)
				return null;
			schedule.CompleteEventCreate(calendarEvent, false);
			schedule.OpenAppointmentForm(calendarEvent.GetEventId(), calendarEvent.Appointment, calendarEvent.GetStartDate(), calendarEvent.GetEndDate(), false, true);
			return calendarEvent.Appointment;
		}
		TimeChartAppointment appointment = calendar.CreateAppointmentAtSelection() as TimeChartAppointment;
		if (appointment == null)
			return null;
		schedule.CompleteAppointmentCreate(appointment, false);
		schedule.OpenAppointmentForm(appointment.GetAppointmentId(), appointment.GetAppointment(), appointment.GetStartDateTime(), appointment.GetEndDateTime(), false, true);
		return appointment.GetAppointment();
	}

	/// <summary>Shows the time of the selected appointments as the given state.</summary>
	public void SetShowTimeAs(Dalriza.Achieve.DWP.ShowTimeAs showTimeAs)
	{
		foreach (object item in schedule.GetSelectedAppointments())
		{
			TimeChartAppointment appointment = item as TimeChartAppointment;
			if (appointment != null && appointment.GetAppointment() != null)
				appointment.GetAppointment().ShowTimeAs = showTimeAs;
		}
		RefreshSchedule();
	}

	/// <summary>
	/// True while the schedule is the active window of the main window.
	/// </summary>
	public bool IsScheduleActive()
	{
		return MdiParent != null && MdiParent.ActiveMdiChild == this;
	}

	/// <summary>
	/// Shows the project (or, without one, the task) in the schedule: new appointments are made
	/// for the project (or for the task and its project).
	/// </summary>
	public void ShowScheduleItem(Project3 project, object task)
	{
		shownItem = project != null ? (object) project : task;
		TaskRecord shownTask = shownItem as TaskRecord;
		schedule.ProjectId = project != null ? project.ProjectId : shownTask != null ? shownTask.ProjectId : Guid.Empty;
		schedule.TaskId = shownTask != null ? (object) shownTask.TaskId : null;
		UpdateHeader();
		Activate();
	}

	public object GetShownItem()
	{
		return shownItem;
	}

	private void UpdateHeader()
	{
		string text = calendar.GetFirstDate().ToShortDateString() + " - " + calendar.GetLastDate().ToShortDateString();
		if (shownItem != null)
			text += ": " + (shownItem is Project3 ? ((Project3) shownItem).Name : ((TaskRecord) shownItem).Name);
		header.Text = text;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && schedule != null)
		{
			PlannerDatabase database = GetViewContext() != null ? GetViewContext().GetDatabase() : null;
			if (database != null)
				database.TableOf(DataSetBase.RecordType.AppointmentsTable).DataChanged -= new EventHandler(OnDataChanged);
			schedule.Dispose();
			schedule = null;
		}
		base.Dispose(disposing);
	}
}
