using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// The base of the week scheduler (<see cref="ScheduleView"/>): the week it shows, the view
/// context it works in and the appointments and events selected in it. The range queries answer
/// empty here; the scheduler fills them from its appointments.
/// It is the controller the calendar control (CalendarControl) reads: the calendar's columns are
/// days, a column's record index is the number of days from <see cref="FirstDay"/>.
/// </summary>
public partial class IAppointmentBinding : UserControl, ICalendarController
{
	/// <summary>The day of record index 0.</summary>
	public static readonly DateTime FirstDay = new DateTime(1900, 1, 1);
	private int compoundDepth;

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

	/// <summary>A new appointment for the times, or null when the view makes none.</summary>
	public virtual CalendarAppointment CreateNewAppointment(DateTime start, DateTime end)
	{
		return null;
	}

	/// <summary>A new appointment becomes the selection.</summary>
	protected void AddNewAppointment(CalendarAppointment appointment)
	{
		if (appointment == null)
			return;
		selectedAppointments.Clear();
		selectedEvents.Clear();
		selectedAppointments.Add(appointment);
		OnAppointmentSelectionChanged();
	}

	/// <summary>A new event becomes the selection.</summary>
	protected void AddNewEvent(ICalendarEvent calendarEvent)
	{
		if (calendarEvent == null)
			return;
		selectedAppointments.Clear();
		selectedEvents.Clear();
		selectedEvents.Add(calendarEvent);
		OnEventSelectionChanged();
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
				CalendarAppointment appointment = item as CalendarAppointment;
				if (!(instance != null ? instance.IsMVP : appointment != null && appointment.IsMVP))
					return false;
				count++;
			}
		}
		return count > 0;
	}
}

public partial class IAppointmentBinding
{
	public event EventHandler AppointmentSelectionChanged;
	public event EventHandler EventSelectionChanged;

	protected virtual void OnAppointmentSelectionChanged()
	{
		if (AppointmentSelectionChanged != null)
			AppointmentSelectionChanged(this, EventArgs.Empty);
	}

	protected virtual void OnEventSelectionChanged()
	{
		if (EventSelectionChanged != null)
			EventSelectionChanged(this, EventArgs.Empty);
	}

	// Days ///////////////////////////////////////////////////////////////////////////////////

	public DateTime GetDateInfo(int recordIndex)
	{
		return FirstDay.AddDays(recordIndex);
	}

	public int GetRecordIndexForDate(DateTime date)
	{
		return (int)(date.Date - FirstDay).TotalDays;
	}

	public ArrayList GetRecordIndexInfo(int startIndex, int count, bool includeSkipped)
	{
		ArrayList records = new ArrayList(count);
		for (int i = 0; i < count; i++)
			records.Add(startIndex + i);
		return records;
	}

	/// <summary>No day is skipped: the schedule shows every day.</summary>
	public bool IsSkipRecord(int recordIndex, bool includeSkipped)
	{
		return false;
	}

	public int GetNextNonSkipRecord(int recordIndex, bool includeSkipped, int limit)
	{
		return recordIndex + Math.Max(1, limit);
	}

	public int GetPreviousNonSkipRecord(int recordIndex, bool includeSkipped, int limit)
	{
		return recordIndex - Math.Max(1, limit);
	}

	/// <summary>The day's name and date; today in bold.</summary>
	public ColumnHeaderDisplay GetColumnHeaderDisplayInfo(int column)
	{
		DateTime date = GetDateInfo(column);
		return new ColumnHeaderDisplay(date.ToString("ddd d"), date == DateTime.Today);
	}

	// The days of a list of record indexes, as a range of whole days.
	private bool GetRange(ArrayList ranges, out DateTime start, out DateTime end)
	{
		start = end = DateTime.MinValue;
		if (ranges == null || ranges.Count == 0)
			return false;
		int first = int.MaxValue, last = int.MinValue;
		foreach (int index in ranges)
		{
			first = Math.Min(first, index);
			last = Math.Max(last, index);
		}
		start = GetDateInfo(first);
		end = GetDateInfo(last);
		return true;
	}

	public ArrayList GetAppointmentsInRange(ArrayList ranges)
	{
		DateTime start, end;
		return GetRange(ranges, out start, out end) ? GetAppointmentsInRange(start, end) : new ArrayList();
	}

	public ArrayList GetEventsInRange(ArrayList ranges)
	{
		DateTime start, end;
		return GetRange(ranges, out start, out end) ? GetEventsInRange(start, end) : new ArrayList();
	}

	public ArrayList GetTimeChartAreasInRange(ArrayList ranges)
	{
		DateTime start, end;
		return GetRange(ranges, out start, out end) ? GetTimeChartAreasInRange(start, end) : new ArrayList();
	}

	// Selection //////////////////////////////////////////////////////////////////////////////

	public bool HasSelection
	{
		get { return selectedAppointments.Count > 0 || selectedEvents.Count > 0; }
	}

	public bool IsAppointmentSelected(CalendarAppointment appointment)
	{
		return selectedAppointments.Contains(appointment);
	}

	public ArrayList GetSelectedAppointments()
	{
		return new ArrayList(selectedAppointments);
	}

	public void SelectAppointment(CalendarAppointment appointment, bool extendSelection)
	{
		if (!extendSelection)
		{
			selectedAppointments.Clear();
			if (selectedEvents.Count > 0)
			{
				selectedEvents.Clear();
				OnEventSelectionChanged();
			}
		}
		if (appointment != null && !selectedAppointments.Contains(appointment))
			selectedAppointments.Add(appointment);
		OnAppointmentSelectionChanged();
	}

	public void UnselectAppointment(CalendarAppointment appointment)
	{
		selectedAppointments.Remove(appointment);
		OnAppointmentSelectionChanged();
	}

	public bool IsEventSelected(ICalendarEvent calendarEvent)
	{
		return selectedEvents.Contains(calendarEvent);
	}

	public ArrayList GetSelectedEvents()
	{
		return new ArrayList(selectedEvents);
	}

	public void SelectEvent(ICalendarEvent calendarEvent, bool extendSelection)
	{
		if (!extendSelection)
		{
			selectedEvents.Clear();
			if (selectedAppointments.Count > 0)
			{
				selectedAppointments.Clear();
				OnAppointmentSelectionChanged();
			}
		}
		if (calendarEvent != null && !selectedEvents.Contains(calendarEvent))
			selectedEvents.Add(calendarEvent);
		OnEventSelectionChanged();
	}

	public void UnselectEvent(ICalendarEvent calendarEvent)
	{
		selectedEvents.Remove(calendarEvent);
		OnEventSelectionChanged();
	}

	public void ClearSelection()
	{
		bool hadAppointments = selectedAppointments.Count > 0;
		bool hadEvents = selectedEvents.Count > 0;
		selectedAppointments.Clear();
		selectedEvents.Clear();
		if (hadAppointments)
			OnAppointmentSelectionChanged();
		if (hadEvents)
			OnEventSelectionChanged();
	}

	// Drawing ////////////////////////////////////////////////////////////////////////////////

	public CalendarIconList GetAppointmentIcons(CalendarAppointment appointment)
	{
		return new CalendarIconList();
	}

	public System.Drawing.Brush GetAppointmentBackgroundBrush(CalendarAppointment appointment)
	{
		return appointment.CreateBackgroundBrush();
	}

	public System.Drawing.Brush GetAppointmentTimeBarBrush(CalendarAppointment appointment)
	{
		return appointment.CreateTimeBarBrush();
	}

	public CalendarIconList GetCalendarEventIcons(ICalendarEvent calendarEvent)
	{
		return new CalendarIconList();
	}

	public System.Drawing.Brush GetCalendarEventBackgroundBrush(ICalendarEvent calendarEvent)
	{
		CalendarEventInstance instance = calendarEvent as CalendarEventInstance;
		return instance != null ? instance.CreateBackgroundBrush() : new System.Drawing.SolidBrush(System.Drawing.Color.White);
	}

	public System.Drawing.Brush GetTimeChartAreaBrush(CalendarAppointment area)
	{
		return area.CreateBackgroundBrush();
	}

	// Changes ////////////////////////////////////////////////////////////////////////////////

	public virtual void AppointmentChanged(CalendarAppointment appointment)
	{
		UpdateAllViews();
	}

	public virtual void CompleteAppointmentCreate(CalendarAppointment appointment, bool edit)
	{
		UpdateAllViews();
	}

	public virtual void CancelAppointmentCreate(CalendarAppointment appointment)
	{
		UnselectAppointment(appointment);
	}

	public virtual void EventChanged(ICalendarEvent calendarEvent)
	{
		UpdateAllViews();
	}

	public virtual void CompleteEventCreate(ICalendarEvent calendarEvent, bool edit)
	{
		UpdateAllViews();
	}

	public virtual void CancelEventCreate(ICalendarEvent calendarEvent)
	{
		UnselectEvent(calendarEvent);
	}

	public CalendarAppointment CreateCopy(CalendarAppointment appointment)
	{
		return appointment.CloneAppointment();
	}

	public ICalendarEvent CreateCopy(ICalendarEvent calendarEvent)
	{
		return calendarEvent.CloneCalendarEvent();
	}

	/// <summary>Reads the data again, unless a compound action is still going on.</summary>
	public void UpdateAllViews()
	{
		if (compoundDepth == 0)
			UpdateData();
	}

	public void BeginCompoundAction(string actionName)
	{
		compoundDepth++;
	}

	public void EndCompoundAction()
	{
		if (compoundDepth > 0)
			compoundDepth--;
		UpdateAllViews();
	}

	/// <summary>Unspecified, then completed, then not completed, then unspecified again.</summary>
	public static Dalriza.WeekView.CompletionState NextCompletionState(Dalriza.WeekView.CompletionState state)
	{
		switch (state)
		{
			case Dalriza.WeekView.CompletionState.Unspecified:
				return Dalriza.WeekView.CompletionState.Completed;
			case Dalriza.WeekView.CompletionState.Completed:
				return Dalriza.WeekView.CompletionState.NotCompleted;
			default:
				return Dalriza.WeekView.CompletionState.Unspecified;
		}
	}

	public void ToggleCompletionState(CalendarAppointment appointment)
	{
		appointment.CompletionState = NextCompletionState(appointment.CompletionState);
		AppointmentChanged(appointment);
	}

	public void ToggleCompletionState(ICalendarEvent calendarEvent)
	{
		if (!calendarEvent.HasCompletionState)
			return;
		calendarEvent.CompletionState = NextCompletionState(calendarEvent.CompletionState);
		EventChanged(calendarEvent);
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

	/// <summary>
	/// Creates a new appointment for the times (for the view's project and task) and selects it; it shows
	/// once CompleteAppointmentCreate has taken it in.
	/// </summary>
	public override CalendarAppointment CreateNewAppointment(DateTime start, DateTime end)
	{
		if (appManager == null)
			return null;
		CalendarAppointment appointment = appManager.CreateNewAppointment(start, end);
		AddNewAppointment(appointment);
		TimeChartAppointment occurrence = appointment as TimeChartAppointment;
		if (occurrence != null)
		{
			occurrence.GetAppointment().ProjectId = projectId;
			occurrence.GetAppointment().TaskId = taskId;
		}
		return appointment;
	}

	/// <summary>
	/// Reads the occurrences again, so the new appointment is among them; with edit its form opens.
	/// </summary>
	public override void CompleteAppointmentCreate(CalendarAppointment appointment, bool edit)
	{
		if (appManager != null)
			appManager.RefreshInstances();
		base.CompleteAppointmentCreate(appointment, edit);
		TimeChartAppointment occurrence = appointment as TimeChartAppointment;
		if (edit && occurrence != null)
			OpenAppointmentForm(occurrence.GetAppointmentId(), occurrence.GetAppointment(), occurrence.GetStartDateTime(), occurrence.GetEndDateTime(), false, false);
	}

	/// <summary>As CompleteAppointmentCreate, for a new all-day event.</summary>
	public override void CompleteEventCreate(ICalendarEvent calendarEvent, bool edit)
	{
		if (eventManager != null)
			eventManager.RefreshInstances();
		base.CompleteEventCreate(calendarEvent, edit);
		AppointmentEvent occurrence = calendarEvent as AppointmentEvent;
		if (edit && occurrence != null)
			OpenAppointmentForm(occurrence.GetEventId(), occurrence.Appointment, occurrence.GetStartDate(), occurrence.GetEndDate(), false, false);
	}

	/// <summary>The form id of the appointment form (AppointmentForm2).</summary>
	public const int AppointmentFormId = 30;

	/// <summary>
	/// Opens the form of the appointment (activates it when it is open already). An occurrence of
	/// a series opens as that occurrence, unless openSeries asks for the series. A new appointment
	/// (isAdd) is dropped again if its form closes unsaved.
	/// </summary>
	public AppointmentForm2 OpenAppointmentForm(EventId appointmentId, Appointment appointment, DateTime start, DateTime end, bool openSeries, bool isAdd)
	{
		ViewContext context = GetViewContext();
		if (context == null || appointment == null)
			return null;
		AppointmentForm2 form = context.FindOpenForm(AppointmentFormId, appointmentId) as AppointmentForm2;
		if (form == null)
		{
			form = new AppointmentForm2(context, appointmentId, appointment, start, end, appointment.IsRecurring && !appointment.BreaksRecurrence && !openSeries, isAdd);
			context.RegisterOpenForm(AppointmentFormId, appointmentId, form);
			form.Show();
		}
		else
			form.Activate();
		return form;
	}
}
