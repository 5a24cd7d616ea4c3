using System;
using System.Collections;

/// <summary>
/// Lays the appointments of a collection out on the days of a range: a single appointment on
/// its own days, a recurring one on each day its rule gives that is not deleted from the
/// series or moved out of it. The occurrences are made by the subclass (appointments with times
/// as <see cref="TimeChartAppointment"/>s, all-day events as <see cref="AppointmentEvent"/>s);
/// they are kept by id until the next refresh, so a selection can find its occurrence again.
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

	/// <summary>The database new appointments are created in (without one set, the collection's).</summary>
	public PlannerDatabase Database
	{
		get { return database ?? (appointments != null ? appointments.Database as PlannerDatabase : null); }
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

		foreach (Appointment appointment in appointments.FastSelect(first, last.AddTicks(-1), AllDay, false))
		{
			if (appointment.EndDateTime >= first && appointment.StartDateTime < last)
				result.Add(GetInstance(appointment, appointment.StartDateTime, appointment.EndDateTime));
		}

		foreach (Appointment appointment in appointments.FastSelectRecurring(AllDay))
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
	protected object FindInstance(Appointment appointment, EventId eventId)
	{
		object instance = eventId != null ? instances[eventId] : null;
		return instance != null && GetRecord(instance) == appointment ? instance : null;
	}

	/// <summary>Makes the occurrence of the appointment at the times.</summary>
	protected abstract object MakeInstance(EventId eventId, Appointment appointment, DateTime start, DateTime end);

	/// <summary>The appointment record an occurrence shows.</summary>
	protected abstract Appointment GetRecord(object instance);

	/// <summary>Creates a new appointment record for the times, or null without a database.</summary>
	protected object CreateNew(DateTime start, DateTime end)
	{
		PlannerDatabase database = Database;
		if (database == null)
			return null;
		Appointment appointment = new Appointment(database);
		appointment.StartDateTime = start;
		appointment.EndDateTime = end;
		appointment.IsAllDayEvent = AllDay;
		return GetInstance(appointment, start, end);
	}

	private object GetInstance(Appointment appointment, DateTime start, DateTime end)
	{
		// One id per appointment and day, so the occurrences of a series stay apart.
		EventId eventId = new EventId(appointment.AppointmentId, start.Date);
		object instance = MakeInstance(eventId, appointment, start, end);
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

	public CalendarAppointment GetAppointmentInstance(Appointment appointment, EventId eventId)
	{
		return (CalendarAppointment)FindInstance(appointment, eventId);
	}

	public CalendarAppointment CreateNewAppointment(DateTime start, DateTime end)
	{
		return (CalendarAppointment)CreateNew(start, end);
	}

	/// <summary>The appointment as the calendar shows it: the record's times, moved to the day of the occurrence.</summary>
	protected override object MakeInstance(EventId eventId, Appointment appointment, DateTime start, DateTime end)
	{
		TimeChartAppointment instance = new TimeChartAppointment(eventId, appointment);
		instance.SetStartDateTime(start, false);
		instance.SetEndDateTime(end, true);
		return instance;
	}

	protected override Appointment GetRecord(object instance)
	{
		return ((TimeChartAppointment)instance).GetAppointment();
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

	public CalendarEventInstance GetCalendarEventInstance(Appointment appointment, EventId eventId)
	{
		return (CalendarEventInstance)FindInstance(appointment, eventId);
	}

	public CalendarEventInstance CreateNewEvent(DateTime start, DateTime end)
	{
		return (CalendarEventInstance)CreateNew(start, end);
	}

	protected override object MakeInstance(EventId eventId, Appointment appointment, DateTime start, DateTime end)
	{
		return new AppointmentEvent(eventId, appointment, start, end);
	}

	protected override Appointment GetRecord(object instance)
	{
		return ((AppointmentEvent)instance).Appointment;
	}
}

/// <summary>
/// The areas of the active time chart on the days of a range: each area repeats every week on
/// its weekday (moved by its week offset); an occurrence is a <see cref="ScheduleAppointment"/>.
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

	/// <summary>The occurrences of the areas that start on the days from start to end.</summary>
	public ArrayList GetTimeChartAreasInRange(DateTime start, DateTime end)
	{
		ArrayList result = new ArrayList();
		if (areas == null)
			return result;
		if (cachedAreas == null)
			cachedAreas = areas.ToArrayList();
		DateTime first = start.Date;
		DateTime last = end.Date.AddDays(1);
		// Each week (from Monday) that touches the range places every area once.
		for (DateTime week = first.AddDays(-(((int)first.DayOfWeek + 6) % 7)); week < last; week = week.AddDays(7))
		{
			foreach (object item in cachedAreas)
			{
				ScheduleItem area = item as ScheduleItem;
				if (area == null)
					continue;
				ScheduleAppointment occurrence = new ScheduleAppointment(area.CreateTimeChartDay(week), area, week, week);
				if (occurrence.GetStartDateTime() >= first && occurrence.GetStartDateTime() < last)
					result.Add(occurrence);
			}
		}
		result.Sort();
		return result;
	}
}
