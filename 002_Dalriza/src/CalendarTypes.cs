using System;
using System.Collections;
using System.Drawing;

// The small types of the calendar interfaces (CalendarInterfaces.cs) and the calendar control.

/// <summary>
/// Carries the calendar event an activation, edit or context menu request is about (null for
/// none), or the time bar's appointment it is about.
/// </summary>
public class CalendarEventArgs : EventArgs
{
	private readonly ICalendarEvent calendarEvent;
	private readonly CalendarAppointment appointment;

	public CalendarEventArgs(ICalendarEvent calendarEvent)
	{
		this.calendarEvent = calendarEvent;
	}

	public CalendarEventArgs(CalendarAppointment appointment)
	{
		this.appointment = appointment;
	}

	public ICalendarEvent Event
	{
		get { return calendarEvent; }
	}

	public CalendarAppointment Appointment
	{
		get { return appointment; }
	}
}

/// <summary>The icons drawn on an appointment or calendar event.</summary>
public class CalendarIconList : ArrayList
{
}

/// <summary>
/// Identifies a calendar event or appointment across copies of it: the id of what it shows and,
/// for an occurrence of a recurring series, the date of that occurrence.
/// </summary>
public class EventId
{
	private readonly object id;
	private readonly DateTime instanceStartDate;

	public EventId(object id)
	{
		this.id = id;
	}

	public EventId(object id, DateTime instanceStartDate)
	{
		this.id = id;
		this.instanceStartDate = instanceStartDate;
	}

	/// <summary>The date of the occurrence (DateTime.MinValue when not an occurrence of a series).</summary>
	public DateTime InstanceStartDate
	{
		get { return instanceStartDate; }
	}

	/// <summary>Orders by occurrence date, then by the id's text.</summary>
	public int Compare(EventId other)
	{
		if (other == null)
			return 1;
		int result = instanceStartDate.CompareTo(other.instanceStartDate);
		return result != 0 ? result : string.CompareOrdinal(Convert.ToString(id), Convert.ToString(other.id));
	}

	public override bool Equals(object obj)
	{
		EventId other = obj as EventId;
		return other != null && Equals(id, other.id) && instanceStartDate == other.instanceStartDate;
	}

	public override int GetHashCode()
	{
		return (id == null ? 0 : id.GetHashCode()) ^ instanceStartDate.GetHashCode();
	}

	/// <summary>The id, and the occurrence's date when there is one (so equal ids give equal texts).</summary>
	public override string ToString()
	{
		string text = Convert.ToString(id);
		return instanceStartDate == DateTime.MinValue ? text : text + "@" + instanceStartDate.ToString("yyyyMMdd");
	}
}

/// <summary>What the header of a calendar day column shows: its text, bold or not.</summary>
public class ColumnHeaderDisplay
{
	private readonly string text;
	private readonly bool bold;

	public ColumnHeaderDisplay(string text, bool bold)
	{
		this.text = text;
		this.bold = bold;
	}

	public bool Bold
	{
		get { return bold; }
	}

	/// <summary>Draws the text centred in the header rectangle.</summary>
	public void DrawHeader(Graphics g, Font font, Rectangle bounds)
	{
		using (StringFormat format = new StringFormat())
		{
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.FormatFlags = StringFormatFlags.NoWrap;
			g.DrawString(text, font, Brushes.Black, bounds, format);
		}
	}
}

/// <summary>
/// The mouse and keyboard state a controller host hands to its controllers: where the mouse is,
/// which button and keys are down, and the item under the mouse once hit-tested.
/// </summary>
public interface IInputState
{
	Point Location { get; }
	System.Windows.Forms.MouseButtons Button { get; }
	System.Windows.Forms.Keys Modifiers { get; }
	IControllerItem HitItem { get; set; }
}
