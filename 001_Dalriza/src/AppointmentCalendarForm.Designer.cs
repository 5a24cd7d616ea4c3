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

	/// <summary>Fills a time chart picker with the time charts of the data file; the chart chosen stays chosen.</summary>
	protected void FillTimeChartPicker(ChartSelectorCombo picker)
	{
		object chosen = picker.GetSelectedValue();
		picker.Items.Clear();
		if (GetMainDatabase() != null)
		{
			foreach (TimeChartEntry chart in new TimeChartList(GetMainDatabase(), null).ToArrayList())
				picker.Items.Add(chart.RecordId, chart.Name);
		}
		if (chosen != null)
			picker.SelectMatchingItem(chosen, 0);
	}

	private System.ComponentModel.ListChangedEventHandler timeChartListChanged;

	/// <summary>Tells the handler when the time charts of the data file change (one is made, saved or deleted).</summary>
	protected void WatchTimeCharts(System.ComponentModel.ListChangedEventHandler handler)
	{
		if (timeChartListChanged != null || GetMainDatabase() == null)
			return;
		timeChartListChanged = handler;
		GetMainDatabase().TableOf(DataSetBase.RecordType.TimeChartsTable).DataChanged += new EventHandler(OnTimeChartsChanged);
	}

	private void OnTimeChartsChanged(object sender, EventArgs e)
	{
		if (IsDisposed)
		{
			((DataSetBase.DataTableHandler)sender).DataChanged -= new EventHandler(OnTimeChartsChanged);
			return;
		}
		timeChartListChanged(this, new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
	}

	/// <summary>Opens the appointment or event (an item of the scheduler) in its form.</summary>
	protected virtual void OpenItem(object item)
	{
		TimeChartAppointment appointment = item as TimeChartAppointment;
		AppointmentEvent calendarEvent = item as AppointmentEvent;
		if (appointment != null)
			OpenAppointment(appointment, false);
		else if (calendarEvent != null)
			OpenEvent(calendarEvent, false);
	}

	/// <summary>Opens the form of the appointment; with modifyMode a recurring one opens as its series.</summary>
	protected virtual void ShowAppointmentInformationForm(EventId appointmentId, Appointment appointment, DateTime start, DateTime end, bool modifyMode)
	{
		appointmentView.OpenAppointmentForm(appointmentId, appointment, start, end, modifyMode, false);
	}
}
