using System;
using System.Drawing;

/// <summary>
/// One appointment as the calendar shows it: an occurrence with its id, its start and end and
/// its text, placed in the hours of its day. The schedule's appointments (an appointment record's
/// occurrence, a scheduled task or project block, a time chart area on its date) derive from it
/// and answer from what they show. The calendar controller (ICalendarController) hands these out.
/// </summary>
public class CalendarAppointment : IComparable
{
	private EventId appointmentId;
	private DateTime start;
	private DateTime end;
	private string text = string.Empty;

	public CalendarAppointment(EventId appointmentId)
	{
		this.appointmentId = appointmentId;
	}

	public CalendarAppointment(CalendarAppointment source)
	{
		appointmentId = source.appointmentId;
		start = source.start;
		end = source.end;
		text = source.text;
	}

	public EventId GetAppointmentId()
	{
		return appointmentId;
	}

	public DateTime GetStartDateTime()
	{
		return start;
	}

	public DateTime GetEndDateTime()
	{
		return end;
	}

	/// <summary>With keepDuration the end moves along; otherwise the appointment gets longer or shorter.</summary>
	public void SetStartDateTime(DateTime value, bool keepDuration)
	{
		TimeSpan duration = GetDuration();
		start = value;
		if (keepDuration)
			end = start + duration;
	}

	/// <summary>With checkOrder an end before the start is set to the start.</summary>
	public void SetEndDateTime(DateTime value, bool checkOrder)
	{
		end = checkOrder && value < start ? start : value;
	}

	public TimeSpan GetDuration()
	{
		return end > start ? end - start : TimeSpan.Zero;
	}

	/// <summary>True when the appointment takes time of the day.</summary>
	public bool IsInDate(DateTime date)
	{
		DateTime first = date.Date;
		DateTime last = first.AddDays(1);
		return start < last && (end > first || (end == start && start >= first));
	}

	public string GetText()
	{
		return text;
	}

	public void SetText(string value)
	{
		text = value ?? string.Empty;
	}

	public virtual string DisplayText
	{
		get { return text; }
	}

	public virtual CalendarAppointment CloneAppointment()
	{
		return new CalendarAppointment(this);
	}

	public virtual CalendarAppointment CloneTimeChartArea()
	{
		return CloneAppointment();
	}

	/// <summary>Reads the appointment again from what it shows.</summary>
	public virtual void Update()
	{
	}

	/// <summary>Moves the appointment to the day of an occurrence, keeping its times of day.</summary>
	protected void AdjustInstanceDate(DateTime instanceDate)
	{
		TimeSpan duration = GetDuration();
		start = instanceDate.Date + start.TimeOfDay;
		end = start + duration;
	}

	public virtual Brush CreateBackgroundBrush()
	{
		return new SolidBrush(Color.White);
	}

	public virtual Brush CreateTimeBarBrush()
	{
		return (Brush)Brushes.Blue.Clone();
	}

	/// <summary>Takes the text and, with copyTime, the times of source.</summary>
	public virtual void CopyContent(CalendarAppointment source, bool copyTime)
	{
		text = source.text;
		if (copyTime)
		{
			start = source.start;
			end = source.end;
		}
	}

	public virtual void InitializeReminder()
	{
	}

	public virtual bool IsRecurring
	{
		get { return false; }
	}

	public virtual bool HasReminder
	{
		get { return false; }
	}

	public virtual bool IsMVP
	{
		get { return false; }
	}

	public virtual bool BreaksRecurrence
	{
		get { return false; }
	}

	public virtual Dalriza.Achieve.DWP.ShowTimeAs ShowTimeAs
	{
		get { return Dalriza.Achieve.DWP.ShowTimeAs.Busy; }
	}

	/// <summary>True for the blocks a drop mode places (scheduled projects and tasks).</summary>
	public virtual bool IsDropModeBlock
	{
		get { return false; }
	}

	public virtual bool IsForProject(Guid projectId)
	{
		return false;
	}

	public virtual bool IsForTask(Guid taskId)
	{
		return false;
	}

	public virtual Dalriza.WeekView.CompletionState CompletionState
	{
		get { return Dalriza.WeekView.CompletionState.Unspecified; }
		set { }
	}

	/// <summary>The tag of the project time commitment the appointment was scheduled for.</summary>
	public virtual Guid AppointmentPTCTag
	{
		get { return Guid.Empty; }
		set { }
	}

	/// <summary>Orders by start, then the longer first.</summary>
	public int CompareTo(object obj)
	{
		CalendarAppointment other = obj as CalendarAppointment;
		if (other == null)
			return 1;
		int result = start.CompareTo(other.start);
		return result != 0 ? result : other.GetDuration().CompareTo(GetDuration());
	}
}
