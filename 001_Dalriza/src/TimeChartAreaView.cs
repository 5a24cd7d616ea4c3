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

	public TimeChartAreaView() : base(null, null, null, DateTime.Today)
	{
	}

	/// <summary>Shows the areas of the time chart in the data file.</summary>
	public void SetDatabase(PlannerDatabase database, object timeChartId)
	{
		Initialize(GetViewContext(), null, new TimeChartAreaList(database, null), WeekStart);
		SetActiveTimeChart(timeChartId);
		UpdateData();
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
