// The names TimeChartEditForm uses for the parts of its base page (AppointmentCalendarForm):
// its calendar and its week scheduler; and the list of time charts its picker shows.
public partial class TimeChartEditForm
{
	private RecordCollection2 m_TimeChartList;

	private CalendarView m_ChartView
	{
		get { return calendarView; }
	}

	private ScheduleView m_TimeChart
	{
		get { return appointmentView; }
	}
}
