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

	/// <summary>Fills the picker with the time charts; the choice made meanwhile is not taken as the user's.</summary>
	private void LoadTimeChartPicker()
	{
		bool suppressed = m_SuppressSelectionEvents;
		m_SuppressSelectionEvents = true;
		try
		{
			FillTimeChartPicker(m_ChartSelector);
		}
		finally
		{
			m_SuppressSelectionEvents = suppressed;
		}
	}
}
