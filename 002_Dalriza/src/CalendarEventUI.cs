using System;
using System.Collections;
using System.Drawing;

/// <summary>
/// A calendar event as the calendar control shows it: drawn as a bar over the day columns it
/// spans, with the completion icon first when the event has a completion state, then its text.
/// </summary>
public class CalendarEventUI
{
	public enum HitTestResult
	{
		NoHit,
		Icon,
		Text,
	}

	private readonly ICalendarEvent calendarEvent;

	public CalendarEventUI(ICalendarEvent calendarEvent)
	{
		this.calendarEvent = calendarEvent;
	}

	public ICalendarEvent Event
	{
		get { return calendarEvent; }
	}

	/// <summary>True when the event can be moved as it is (an event, not an appointment shown in the time bar).</summary>
	public static bool CanMoveEvent(ICalendarEvent calendarEvent)
	{
		return calendarEvent != null && calendarEvent.IsEvent;
	}

	/// <summary>True when the event has a length that a move keeps.</summary>
	public static bool CanMoveEventDuration(ICalendarEvent calendarEvent)
	{
		return calendarEvent != null && calendarEvent.GetDuration() > TimeSpan.Zero;
	}

	/// <summary>What of the event lies under the (logical) point: its completion icon, its text, or nothing.</summary>
	public HitTestResult HitTest(CalendarControl calendar, Point pt)
	{
		Rectangle bounds = calendar.GetCalendarEventRect(calendarEvent, false);
		if (!bounds.Contains(pt))
			return HitTestResult.NoHit;
		return GetIconRect(bounds).Contains(pt) ? HitTestResult.Icon : HitTestResult.Text;
	}

	/// <summary>The id of the icon under the point: the calendar's completion icon id, or Guid.Empty.</summary>
	public Guid HitTestIcon(CalendarControl calendar, Point pt)
	{
		Rectangle bounds = calendar.GetCalendarEventRect(calendarEvent, false);
		if (calendarEvent.HasCompletionState && GetIconRect(bounds).Contains(pt))
			return CalendarControl.calendarEventIconId;
		return Guid.Empty;
	}

	/// <summary>Draws the event: its background and border, the completion box (ticked when completed) and the text.</summary>
	public void DrawCalendarEvent(Graphics g, ICalendarEventRenderer renderer)
	{
		Rectangle bounds = renderer.GetCalendarEventRect(calendarEvent, true);
		if (bounds.Width <= 0 || bounds.Height <= 0)
			return;
		bool selected = renderer.IsCalendarEventSelected(calendarEvent);
		using (Brush background = renderer.GetCalendarEventBackgroundBrush(calendarEvent) ?? new SolidBrush(Color.White))
			g.FillRectangle(background, bounds);

		Rectangle textBounds = bounds;
		if (calendarEvent.HasCompletionState)
		{
			Rectangle icon = GetIconRect(bounds);
			g.DrawRectangle(Pens.Black, icon);
			if (calendarEvent.CompletionState == Dalriza.WeekView.CompletionState.Completed)
			{
				g.DrawLine(Pens.Black, icon.Left + 2, icon.Top + icon.Height / 2, icon.Left + icon.Width / 2, icon.Bottom - 2);
				g.DrawLine(Pens.Black, icon.Left + icon.Width / 2, icon.Bottom - 2, icon.Right - 2, icon.Top + 2);
			}
			textBounds.X = icon.Right + 2;
			textBounds.Width = bounds.Right - textBounds.X;
		}

		using (Font font = renderer.GetCalendarEventTextFont(calendarEvent))
		using (Brush text = renderer.GetCalendarEventTextBrush(calendarEvent))
		using (StringFormat format = new StringFormat())
		{
			format.LineAlignment = StringAlignment.Center;
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.FormatFlags = StringFormatFlags.NoWrap;
			g.DrawString(calendarEvent.DisplayText, font, text, textBounds, format);
		}
		using (Pen border = renderer.GetCalendarEventPen(calendarEvent))
		{
			if (selected)
				border.Width = 2;
			g.DrawRectangle(border, RectangleHelper.ToDrawingRect(bounds));
		}
	}

	// The completion icon: a square as high as the bar less its margins, at its left.
	private static Rectangle GetIconRect(Rectangle bounds)
	{
		int size = Math.Max(0, Math.Min(bounds.Height - 6, 12));
		return new Rectangle(bounds.Left + 3, bounds.Top + (bounds.Height - size) / 2, size, size);
	}
}

/// <summary>An event of the calendar as a controller item: the event's UI and the part of it that was hit.</summary>
public class ControllerItem : IControllerItem, IDataTipSource
{
	private readonly CalendarEventUI eventUI;
	private readonly CalendarEventUI.HitTestResult hitResult;

	public ControllerItem(CalendarEventUI eventUI, CalendarEventUI.HitTestResult hitResult)
	{
		this.eventUI = eventUI;
		this.hitResult = hitResult;
	}

	public CalendarEventUI EventUI
	{
		get { return eventUI; }
	}

	public ICalendarEvent Event
	{
		get { return eventUI.Event; }
	}

	public CalendarEventUI.HitTestResult HitResult
	{
		get { return hitResult; }
	}

	public bool IsSelectable { get { return true; } }
	public bool IsActivatable { get { return true; } }
	public bool IsDraggable { get { return hitResult != CalendarEventUI.HitTestResult.Icon; } }
	public bool IsEditable { get { return hitResult == CalendarEventUI.HitTestResult.Text; } }
	public bool IsClickable { get { return true; } }
	public bool IsDoubleClickable { get { return true; } }

	/// <summary>True for an item of the same event.</summary>
	public bool Matches(IControllerItem item)
	{
		ControllerItem other = item as ControllerItem;
		return other != null && other.Event.MatchesId(Event);
	}

	public bool MatchesDataTipItem(IDataTipSource item)
	{
		return Matches(item as IControllerItem);
	}

	public bool NeedsDataTip(Point point, IControllerHost host)
	{
		return !String.IsNullOrEmpty(Event.DisplayText);
	}

	/// <summary>The event's text with its dates.</summary>
	public string GetDataTipText(Point point, IControllerHost host)
	{
		DateTime start = Event.GetStartDate();
		DateTime end = Event.GetEndDate();
		string dates = start.Date == end.Date ? start.ToShortDateString() : start.ToShortDateString() + " - " + end.ToShortDateString();
		return Event.DisplayText + " (" + dates + ")";
	}
}

/// <summary>An insertion position of the calendar: the record index of a day column; a reset position stands for no position in the columns.</summary>
public class InsertionPosition : IInsertionPosition
{
	private int index;
	private readonly bool reset;

	public InsertionPosition(int index) : this(false, index)
	{
	}

	public InsertionPosition(bool reset, int index)
	{
		this.reset = reset;
		this.index = index;
	}

	public int Index
	{
		get { return index; }
		set { index = value; }
	}

	public bool IsReset
	{
		get { return reset; }
	}

	public int CompareTo(object obj)
	{
		InsertionPosition other = obj as InsertionPosition;
		return other == null ? 1 : index.CompareTo(other.index);
	}

	public bool Matches(IInsertionPosition position)
	{
		InsertionPosition other = position as InsertionPosition;
		return other != null && other.index == index && other.reset == reset;
	}
}

/// <summary>
/// Calendar events and appointments cut or copied for pasting. Each event keeps its distance
/// in days from the earliest of them, so a paste puts the group on the chosen day as it was.
/// </summary>
public class ClipboardContent
{
	private readonly ArrayList appointments = new ArrayList();
	private readonly ArrayList events = new ArrayList();
	private bool createsCopies;
	private DateTime baseDate = DateTime.MaxValue;

	public ArrayList Appointments
	{
		get { return appointments; }
	}

	public ArrayList Events
	{
		get { return events; }
	}

	/// <summary>True when pasting makes copies; false when it moves the events.</summary>
	public bool CreatesCopies
	{
		get { return createsCopies; }
		set { createsCopies = value; }
	}

	/// <summary>Finds the earliest day of the events, from which the offsets count.</summary>
	public void PrepareForPaste()
	{
		baseDate = DateTime.MaxValue;
		foreach (ICalendarEvent calendarEvent in events)
		{
			if (calendarEvent.GetStartDate().Date < baseDate)
				baseDate = calendarEvent.GetStartDate().Date;
		}
	}

	/// <summary>How far the event starts after the earliest day (PrepareForPaste), time of day included.</summary>
	public TimeSpan GetEventOffset(ICalendarEvent calendarEvent)
	{
		if (baseDate == DateTime.MaxValue)
			PrepareForPaste();
		return calendarEvent.GetStartDate() - baseDate;
	}
}
