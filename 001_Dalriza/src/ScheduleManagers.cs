using System;
using System.Collections;

/// <summary>
/// Lays the appointments of a collection out on the days of a range: a single appointment on
/// its own days, a recurring one on each day its rule gives that is not deleted from the
/// series or moved out of it. The occurrences are <see cref="AppointmentEvent"/>s; they are
/// kept by id until the next refresh, so a selection can find its occurrence again.
/// </summary>
public abstract class AppointmentOccurrenceSource
{
	private AppointmentCollection appointments;
	private Hashtable instances = new Hashtable();
	private PlannerDatabase database;

	protected AppointmentOccurrenceSource(AppointmentCollection appointments)
	{
		this.appointments = appointments;
	}

	/// <summary>True for the all-day events, false for the appointments with times.</summary>
	protected abstract bool AllDay { get; }

	/// <summary>The database new appointments are created in.</summary>
	public PlannerDatabase Database
	{
		get { return database; }
		set { database = value; }
	}

	/// <summary>Forgets the occurrences, so the next query builds them from the records again.</summary>
	public void RefreshInstances()
	{
		instances.Clear();
	}

	/// <summary>The occurrences that touch the days from start to end (both whole days).</summary>
	protected ArrayList GetOccurrences(DateTime start, DateTime end)
	{
		ArrayList result = new ArrayList();
		if (appointments == null)
			return result;
		DateTime first = start.Date;
		DateTime last = end.Date.AddDays(1);

		foreach (Appointment2 appointment in appointments.FastSelect(first, last.AddTicks(-1), AllDay, false))
		{
			if (appointment.EndDateTime >= first && appointment.StartDateTime < last)
				result.Add(GetInstance(appointment, appointment.StartDateTime, appointment.EndDateTime));
		}

		foreach (Appointment2 appointment in appointments.FastSelectRecurring(AllDay))
		{
			// An occurrence moved out of its series shows where it was moved to.
			if (appointment.BreaksRecurrence)
			{
				if (appointment.EndDateTime >= first && appointment.StartDateTime < last)
					result.Add(GetInstance(appointment, appointment.StartDateTime, appointment.EndDateTime));
				continue;
			}
			RecurringAppointment recurrence = appointment.RecurrenceRecord;
			if (recurrence == null)
				continue;
			TimeSpan duration = appointment.EndDateTime - appointment.StartDateTime;
			if (duration < TimeSpan.Zero)
				duration = TimeSpan.Zero;
			DateTime next = DateTime.MinValue;
			bool found = recurrence.FindNextOccurrenceInSpan(duration, appointment.StartDateTime, first, ref next);
			while (found && next < last)
			{
				result.Add(GetInstance(appointment, next, next + duration));
				found = recurrence.FindNextOccurrenceFrom(first, ref next);
			}
		}
		result.Sort();
		return result;
	}

	/// <summary>The occurrence of the appointment with the id, as built by the last query.</summary>
	protected AppointmentEvent FindInstance(Appointment2 appointment, EventId eventId)
	{
		AppointmentEvent instance = instances[eventId] as AppointmentEvent;
		return instance != null && instance.Appointment == appointment ? instance : null;
	}

	/// <summary>Creates a new appointment record for the times, or null without a database.</summary>
	protected AppointmentEvent CreateNew(DateTime start, DateTime end)
	{
		if (database == null)
			return null;
		Appointment2 appointment = new Appointment2(database);
		appointment.StartDateTime = start;
		appointment.EndDateTime = end;
		appointment.IsAllDayEvent = AllDay;
		return GetInstance(appointment, start, end);
	}

	private AppointmentEvent GetInstance(Appointment2 appointment, DateTime start, DateTime end)
	{
		// One id per appointment and day, so the occurrences of a series stay apart.
		EventId eventId = new EventId(appointment.AppointmentId.ToString("N") + start.Date.ToString("yyyyMMdd"));
		AppointmentEvent instance = new AppointmentEvent(eventId, appointment, start, end);
		instances[eventId] = instance;
		return instance;
	}
}

/// <summary>The appointments with times of the week schedule.</summary>
public class CalendarStore : AppointmentOccurrenceSource
{
	public CalendarStore(AppointmentCollection appointments) : base(appointments)
	{
	}

	protected override bool AllDay
	{
		get { return false; }
	}

	public ArrayList GetAppointmentsInRange(DateTime start, DateTime end)
	{
		return GetOccurrences(start, end);
	}

	public AppointmentEvent GetAppointmentInstance(Appointment2 appointment, EventId eventId)
	{
		return FindInstance(appointment, eventId);
	}

	public AppointmentEvent CreateNewAppointment(DateTime start, DateTime end)
	{
		return CreateNew(start, end);
	}
}

/// <summary>The all-day events of the week schedule.</summary>
public class CalendarEventManager : AppointmentOccurrenceSource
{
	public CalendarEventManager(AppointmentCollection appointments) : base(appointments)
	{
	}

	protected override bool AllDay
	{
		get { return true; }
	}

	public ArrayList GetEventsInRange(DateTime start, DateTime end)
	{
		return GetOccurrences(start, end);
	}

	public CalendarEventInstance GetCalendarEventInstance(Appointment2 appointment, EventId eventId)
	{
		return FindInstance(appointment, eventId);
	}

	public CalendarEventInstance CreateNewEvent(DateTime start, DateTime end)
	{
		return CreateNew(start, end);
	}
}

/// <summary>
/// The areas of the active time chart on the days of a range: each area repeats every week on
/// its weekday.
/// </summary>
public class TimeChartAreaManager
{
	private ResourceDataProvider areas;
	private ArrayList cachedAreas;

	public TimeChartAreaManager(ResourceDataProvider areas)
	{
		this.areas = areas;
	}

	/// <summary>Forgets the areas read, so the next query reads the (new) time chart's areas.</summary>
	public void RefreshInstances()
	{
		cachedAreas = null;
	}

	/// <summary>For each day from start to end, the areas of its weekday.</summary>
	public ArrayList GetTimeChartAreasInRange(DateTime start, DateTime end)
	{
		ArrayList result = new ArrayList();
		if (areas == null)
			return result;
		if (cachedAreas == null)
			cachedAreas = areas.ToArrayList();
		for (DateTime day = start.Date; day <= end.Date; day = day.AddDays(1))
		{
			foreach (TimeChartAreaEntry area in cachedAreas)
			{
				if (area.Weekday == day.DayOfWeek)
					result.Add(area);
			}
		}
		return result;
	}
}
