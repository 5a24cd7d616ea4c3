using System;
using Dalriza.Record;

/// <summary>
/// The scheduler of the time chart areas tab: the areas of one time chart over the week (no
/// appointments). The result area picked on the tab goes to the areas selected in the calendar;
/// areas made new take the last one picked.
/// </summary>
public class TimeChartAreaView : ScheduleView
{
	private Guid newAreaResultAreaId = Guid.Empty;
	private PlannerDatabase database;
	private object timeChartId;

	public TimeChartAreaView() : base(null, null, null, DateTime.Today)
	{
	}

	/// <summary>Shows the areas of the time chart in the data file.</summary>
	public void SetDatabase(PlannerDatabase database, object timeChartId)
	{
		this.database = database;
		this.timeChartId = timeChartId;
		Initialize(GetViewContext(), null, new TimeChartAreaList(database, null), WeekStart);
		SetActiveTimeChart(timeChartId);
		UpdateData();
	}

	/// <summary>
	/// Makes a new area of the time chart over the hours (on the weekday of the start), with the
	/// result area last picked, and selects it; null without a time chart.
	/// </summary>
	public override CalendarAppointment CreateNewAppointment(DateTime start, DateTime end)
	{
		if (database == null || !RecordBase.IsValidId(timeChartId))
			return null;
		ScheduleItem area = new ScheduleItem(database);
		area.TimeChartId = (Guid)timeChartId;
		area.Weekday = start.DayOfWeek;
		area.StartTime = start;
		area.SetDuration(start, end);
		area.ResultAreaId = newAreaResultAreaId;
		DateTime week = WeekScheduleView.StartOfWeek(start);
		ScheduleAppointment occurrence = new ScheduleAppointment(area.CreateTimeChartDay(week), area, week, week);
		AddNewAppointment(occurrence);
		UpdateData();
		return occurrence;
	}

	/// <summary>The result area new areas are given.</summary>
	public void SetNewAreaResultAreaId(Guid resultAreaId)
	{
		newAreaResultAreaId = resultAreaId;
	}

	public Guid NewAreaResultAreaId
	{
		get { return newAreaResultAreaId; }
	}

	/// <summary>Gives the selected areas the result area.</summary>
	public void SetSelectedTimeChartAreasResultAreaId(Guid resultAreaId)
	{
		foreach (object selected in GetSelectedAppointments())
		{
			ScheduleAppointment occurrence = selected as ScheduleAppointment;
			if (occurrence != null && occurrence.GetItem() != null)
				occurrence.GetItem().ResultAreaId = resultAreaId;
		}
		UpdateData();
	}
}
