using System;

// The fields of the calendar appointments (CalendarAppointment subclasses) whose pieces in the
// tree use them without declaring them.

public partial class TimeChartAppointment
{
	// The appointment record shown, and whether it repeats.
	private Appointment _source;
	private bool _isRecurring;
}

public partial class BusyAppointment
{
	// The project whose time the block keeps busy.
	private Project3 project;
}

public partial class ProjectAppointment
{
	// The project commitment the block schedules.
	private TaskRecord project;

	/// <summary>A new block of the commitment from start to end (to be placed on the calendar).</summary>
	public ProjectAppointment(TaskRecord project, DateTime start, DateTime end) : base(new EventId(Guid.NewGuid(), start))
	{
		this.project = project;
		SetStartDateTime(start, false);
		SetEndDateTime(end, true);
		Update();
	}
}

public partial class ScheduleAppointment
{
	// The time chart area shown, the weeks it is moved by, its day and the first day of its week.
	private int offset;
	private ScheduleItem cappointment;
	private DateTime mbeginningWeekday;
	private DateTime mendingWeekday;

	public ScheduleAppointment(ScheduleAppointment source) : base(source)
	{
		offset = source.offset;
		cappointment = source.cappointment;
		mbeginningWeekday = source.mbeginningWeekday;
		mendingWeekday = source.mendingWeekday;
	}
}
