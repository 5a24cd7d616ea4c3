using System;
using System.Drawing;

/// <summary>
/// One occurrence of a calendar event (an all-day entry of the week schedule): its id, its
/// start and end, and its text. The schedule's events (AppointmentEvent) derive from it and
/// answer from their appointment record.
/// </summary>
public abstract class CalendarEventInstance : ICalendarEvent
{
	private EventId eventId;
	private DateTime start;
	private DateTime end;
	private string text = string.Empty;

	protected CalendarEventInstance(EventId eventId)
	{
		this.eventId = eventId;
	}

	protected CalendarEventInstance(CalendarEventInstance original)
	{
		eventId = original.eventId;
		start = original.start;
		end = original.end;
		text = original.text;
	}

	public virtual bool IsEvent
	{
		get { return true; }
	}

	public EventId GetEventId()
	{
		return eventId;
	}

	public bool MatchesId(ICalendarEvent calendarEvent)
	{
		return calendarEvent != null && Equals(eventId, calendarEvent.GetEventId());
	}

	public int CompareTo(object obj)
	{
		ICalendarEvent other = obj as ICalendarEvent;
		return other == null ? 1 : Compare(other);
	}

	/// <summary>Orders by start, then by length (longer first).</summary>
	public virtual int Compare(ICalendarEvent calendarEvent)
	{
		int result = GetStartDate().CompareTo(calendarEvent.GetStartDate());
		return result != 0 ? result : calendarEvent.GetDuration().CompareTo(GetDuration());
	}

	public bool Intersects(ICalendarEvent calendarEvent)
	{
		return GetStartDate() < calendarEvent.GetEndDate() && calendarEvent.GetStartDate() < GetEndDate();
	}

	public DateTime GetStartDate()
	{
		return start;
	}

	public bool SetStartDate(DateTime date, bool keepDuration)
	{
		TimeSpan duration = end - start;
		start = date;
		if (keepDuration || end < start)
			end = start + (duration < TimeSpan.Zero ? TimeSpan.Zero : duration);
		return true;
	}

	public DateTime GetEndDate()
	{
		return end;
	}

	/// <summary>
	/// Sets the end; the start stays (the occurrence gets longer or shorter). With checkOrder an
	/// end before the start is set to the start.
	/// </summary>
	public bool SetEndDate(DateTime date, bool checkOrder)
	{
		end = checkOrder && date < start ? start : date;
		return true;
	}

	public void MoveEvent(DateTime newStart)
	{
		SetStartDate(newStart, true);
	}

	public TimeSpan GetDuration()
	{
		return end - start;
	}

	public bool IsInDate(DateTime date)
	{
		return IsInContainer(date, 1);
	}

	public bool IsInContainer(DateTime date, int days)
	{
		DateTime first = date.Date;
		DateTime last = first.AddDays(days);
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

	/// <summary>A copy of the occurrence (sharing what it shows).</summary>
	public virtual ICalendarEvent CloneCalendarEvent()
	{
		return (ICalendarEvent)MemberwiseClone();
	}

	public virtual ExpansionBatch CreateAction()
	{
		return null;
	}

	public virtual void CancelCreate()
	{
	}

	public virtual Dalriza.WeekView.CompletionState CompletionState
	{
		get { return Dalriza.WeekView.CompletionState.Unspecified; }
		set { }
	}

	public virtual bool HasCompletionState
	{
		get { return false; }
	}

	/// <summary>Reloads the occurrence from what it shows.</summary>
	public virtual void Update()
	{
	}

	/// <summary>Moves the occurrence to the day of an instance, keeping its times of day.</summary>
	protected void AdjustInstanceDate(DateTime instanceDate)
	{
		TimeSpan duration = end - start;
		start = instanceDate.Date + start.TimeOfDay;
		end = start + duration;
	}

	public virtual Brush CreateBackgroundBrush()
	{
		return new SolidBrush(Color.White);
	}

	/// <summary>Copies text and, with copyTime, the times to dest.</summary>
	public virtual void CopyContent(ICalendarEvent dest, bool copyTime)
	{
		dest.SetText(text);
		if (copyTime)
		{
			dest.SetStartDate(start, false);
			dest.SetEndDate(end, false);
		}
	}

	public virtual void InitializeReminder(int minutesBeforeStart)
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
}
