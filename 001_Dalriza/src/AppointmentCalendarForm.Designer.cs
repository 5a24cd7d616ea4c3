using System;
using System.Windows.Forms;

/// <summary>
/// The designer part of the calendar week page: its week scheduler (the appointments of the
/// page's week, the controller of the calendar) and the calendar that shows them.
/// </summary>
public partial class AppointmentCalendarForm
{
	protected ScheduleView appointmentView;
	protected CalendarView calendarView;

	public AppointmentCalendarForm()
	{
		appointmentView = new ScheduleView(null, null, null, DateTime.Today);
		calendarView = new CalendarView();
		calendarView.Dock = DockStyle.Fill;
		calendarView.SetEventStore(appointmentView);
		calendarView.SetColumnCount(7);
		Controls.Add(calendarView);
	}

	/// <summary>Opens the form of the appointment; with modifyMode a recurring one opens as its series.</summary>
	protected virtual void ShowAppointmentInformationForm(EventId appointmentId, Appointment appointment, DateTime start, DateTime end, bool modifyMode)
	{
		appointmentView.OpenAppointmentForm(appointmentId, appointment, start, end, modifyMode);
	}
}
