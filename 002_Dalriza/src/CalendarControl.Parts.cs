using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

// The calendar control's set-up, its time bar, its day column layout and its drag handlers.
public partial class CalendarControl
{
	public CalendarControl()
	{
		dayColumns = new ArrayList();
		visibleEvents = new ArrayList();
		calendarEventUIs = new ArrayList();
		selectedRangeEnd = new InsertionPosition(0);
		selectedRangePivot = new InsertionPosition(0);
		interactive = true;
		showsDayHeaders = true;
		scrollBarEnabled = true;
		scrollBarSize = new Size(SystemInformation.VerticalScrollBarWidth, SystemInformation.HorizontalScrollBarHeight);

		SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		// The layout parts come first: InitializeComponent sets the size, which lays them out.
		timeBar = new TimeBar(this);
		eventLayout = new EventLayout(this);
		SetSystemDependentStandardSize();
		InitializeComponent();
		Controls.Add(timeBar);
		timeBar.EventActivated += new CalendarEventHandler(HandleEventActivated);
		timeBar.Changed += new EventHandler(HandleChanged);

		focusController = new FocusController(this);
		selectionController = new SelectionController(this);
		insertionController = new InsertionController(this);
		scrollController = new ScrollController(this);
		dataTipController = new DataTipController(this);
		clickController = new ClickController(this);
		editController = new EditController(this);
		// The edit controller sees a press first, before the selection controller changes the item chosen for editing.
		foreach (ToolController controller in new ToolController[] { editController, focusController, selectionController, insertionController, scrollController, dataTipController, clickController })
			controller.HookControl(this);
	}

	/// <summary>
	/// Makes the column of the date (its record) the first one shown. A calendar whose scroll range
	/// nobody set scrolls over the ten years either side of the date.
	/// </summary>
	public void SetFirstDate(DateTime date)
	{
		if (eventStore == null)
			return;
		int record = eventStore.GetRecordIndexForDate(date.Date);
		if (scrollRange_Minimum == 0 && scrollRange_Maximum == 0)
		{
			scrollRange_Minimum = record - 3653;
			scrollRange_Maximum = record + 3653;
		}
		ScrollToRecord(record, false);
	}

	protected partial class DayColumn
	{
		private const int HandleSize = 5;

		/// <summary>
		/// Places the column: its header label, and below it down to the top border its body,
		/// where the events are drawn; the drag handles sit in the body's lower corners and the
		/// more-indicator in the header's upper right corner.
		/// </summary>
		public void SetLayout(Rectangle headerRect, Rectangle topBorder, Rectangle bottomBorder)
		{
			this.headerRect = headerRect;
			this.bodyRect = new Rectangle(headerRect.X, headerRect.Bottom, headerRect.Width, Math.Max(0, topBorder.Top - headerRect.Bottom));
			this.leftHandleRect = new Rectangle(bodyRect.Left + 1, bodyRect.Bottom - HandleSize - 2, HandleSize, HandleSize);
			this.rightHandleRect = new Rectangle(bodyRect.Right - HandleSize - 1, bodyRect.Bottom - HandleSize - 2, HandleSize, HandleSize);
			this.moreIndicatorRect = new Rectangle(headerRect.Right - HandleSize - 1, headerRect.Top + 1, HandleSize, HandleSize);
		}
	}

	/// <summary>
	/// The hours of the shown days below the day headers: a label column with the hours and a
	/// column of hour rows per day. Pressing and dragging selects a time range (whole hours);
	/// collapsed, the bar shows rows of the font's height from its first hour on, expanded it fits
	/// all 24 hours.
	/// </summary>
	protected class TimeBar : Control
	{
		private const int WorkdayStartHour = 8;
		private readonly CalendarControl calendar;
		private int labelWidth = 40;
		private int columnCount;
		private ArrayList records = new ArrayList();
		private ArrayList appointments = new ArrayList();
		private ArrayList areas = new ArrayList();
		private int firstHour = WorkdayStartHour;
		private bool expanded;
		private bool hasSelection;
		private DateTime selectionStart;
		private DateTime selectionEnd;
		private bool selecting;

		public TimeBar(CalendarControl calendar)
		{
			this.calendar = calendar;
			BackColor = Color.White;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		}

		/// <summary>A point of time in the bar.</summary>
		public class TimeBarPoint
		{
			private readonly DateTime date;

			public TimeBarPoint(DateTime date)
			{
				this.date = date;
			}

			public DateTime GetDate()
			{
				return date;
			}
		}

		// Columns ////////////////////////////////////////////////////////////////////////////

		/// <summary>Raised when the bar shows other days (the calendar was scrolled or got another column count).</summary>
		public event EventHandler Changed;

		public void SetRecords(int count, ArrayList recordIndexes, bool invalidate)
		{
			columnCount = count;
			records = recordIndexes ?? new ArrayList();
			if (invalidate)
				Invalidate();
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public int GetColumnCount()
		{
			return columnCount;
		}

		/// <summary>The number of day columns (as GetColumnCount).</summary>
		public int GetColumns()
		{
			return columnCount;
		}

		/// <summary>The width of a day column: the width right of the labels shared out, the last column taking what is left.</summary>
		public int GetColumnWidth(int index)
		{
			int available = Math.Max(0, Width - labelWidth);
			int count = Math.Max(1, columnCount);
			int width = available / count;
			return index == count - 1 ? available - width * (count - 1) : width;
		}

		public Rectangle GetLabelBounds()
		{
			return new Rectangle(0, 0, labelWidth, Height);
		}

		public int GetTimeBarWidth()
		{
			return labelWidth;
		}

		/// <summary>Sets the width of the hour labels.</summary>
		public void SetWidth(int value)
		{
			labelWidth = Math.Max(0, value);
			Invalidate();
		}

		public void SetVisible(bool value)
		{
			Visible = value;
		}

		// Appointments ///////////////////////////////////////////////////////////////////////

		/// <summary>Reads the appointments of the shown days again.</summary>
		public void Rebuild(bool invalidate)
		{
			appointments = calendar.eventStore != null ? calendar.eventStore.GetAppointmentsInRange(records) : null;
			if (appointments == null)
				appointments = new ArrayList();
			areas = calendar.eventStore != null ? calendar.eventStore.GetTimeChartAreasInRange(records) : null;
			if (areas == null)
				areas = new ArrayList();
			if (invalidate)
				Invalidate();
		}

		public void AddAppointment(CalendarAppointment appointment)
		{
			appointments.Add(appointment);
			Invalidate();
		}

		public bool HasEventOnDate(DateTime date)
		{
			if (calendar.eventStore == null)
				return false;
			ArrayList range = new ArrayList();
			range.Add(calendar.eventStore.GetRecordIndexForDate(date.Date));
			ArrayList found = calendar.eventStore.GetAppointmentsInRange(range);
			return found != null && found.Count > 0;
		}

		// Selection //////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// With select, selects the first shown hour of the record's day (with extend, the range
		/// grows to it); without, clears the selection.
		/// </summary>
		public void SetSelection(bool select, bool extend, bool scrollIntoView, int recordIndex)
		{
			if (select && calendar.eventStore != null)
			{
				DateTime time = calendar.eventStore.GetDateInfo(recordIndex).Date.AddHours(firstHour);
				if (!(extend && hasSelection))
					selectionStart = time;
				selectionEnd = time.AddHours(1);
				hasSelection = true;
			}
			else
				hasSelection = false;
			Invalidate();
		}

		public bool HasSelection()
		{
			return hasSelection;
		}

		public void GetSelectionRange(out DateTime minDate, out DateTime maxDate)
		{
			if (hasSelection)
			{
				minDate = selectionStart < selectionEnd ? selectionStart : selectionEnd;
				maxDate = selectionStart < selectionEnd ? selectionEnd : selectionStart;
			}
			else
			{
				minDate = GetDefaultDate();
				maxDate = minDate.AddHours(1);
			}
		}

		/// <summary>The start of the selection; without one, the first shown hour of the first day.</summary>
		public DateTime GetDefaultDate()
		{
			if (hasSelection)
				return selectionStart < selectionEnd ? selectionStart : selectionEnd;
			DateTime first = records.Count > 0 && calendar.eventStore != null ? calendar.eventStore.GetDateInfo((int)records[0]).Date : DateTime.Today;
			return first.AddHours(firstHour);
		}

		public TimeBarPoint GetInsertionPoint()
		{
			return new TimeBarPoint(GetDefaultDate());
		}

		/// <summary>Selects where pasted events went: from the paste time to the end of the latest of them (at least an hour).</summary>
		public void SelectPasted(ClipboardContent content, DateTime pasteTime)
		{
			DateTime end = pasteTime.AddHours(1);
			foreach (ICalendarEvent calendarEvent in content.Events)
			{
				DateTime eventEnd = pasteTime.Date + content.GetEventOffset(calendarEvent) + calendarEvent.GetDuration();
				if (eventEnd > end)
					end = eventEnd;
			}
			selectionStart = pasteTime;
			selectionEnd = end;
			hasSelection = true;
			Invalidate();
		}

		/// <summary>Left shows the selection going on into the column from a day before, right that it goes on after it.</summary>
		public void GetDragHandleState(int columnIndex, out bool drawLeft, out bool drawRight)
		{
			drawLeft = drawRight = false;
			if (!hasSelection || columnIndex < 0 || columnIndex >= records.Count || calendar.eventStore == null)
				return;
			DateTime day = calendar.eventStore.GetDateInfo((int)records[columnIndex]).Date;
			DateTime min, max;
			GetSelectionRange(out min, out max);
			drawLeft = min.Date < day && max > day;
			drawRight = max > day.AddDays(1) && min.Date <= day;
		}

		/// <summary>Ends a selection the mouse is making.</summary>
		public void EndEdit()
		{
			selecting = false;
			Capture = false;
		}

		// Hours shown ////////////////////////////////////////////////////////////////////////

		public void Expand()
		{
			expanded = true;
			firstHour = 0;
			Invalidate();
		}

		public void Collapse()
		{
			expanded = false;
			firstHour = WorkdayStartHour;
			Invalidate();
		}

		public bool IsExpanded()
		{
			return expanded;
		}

		/// <summary>Makes the hour of the date the first one shown.</summary>
		public void SetDate(DateTime date)
		{
			firstHour = ClampFirstHour(date.Hour);
			Invalidate();
		}

		public void HandleScroll(object sender, ScrollEventArgs e)
		{
			switch (e.Type)
			{
				case ScrollEventType.SmallDecrement: firstHour--; break;
				case ScrollEventType.SmallIncrement: firstHour++; break;
				case ScrollEventType.LargeDecrement: firstHour -= VisibleRows(); break;
				case ScrollEventType.LargeIncrement: firstHour += VisibleRows(); break;
				case ScrollEventType.First: firstHour = 0; break;
				case ScrollEventType.Last: firstHour = 24; break;
				case ScrollEventType.ThumbTrack:
				case ScrollEventType.ThumbPosition: firstHour = e.NewValue; break;
			}
			firstHour = ClampFirstHour(firstHour);
			Invalidate();
		}

		private int RowHeight()
		{
			return expanded ? Math.Max(1, Height / 24) : Font.Height + 4;
		}

		private int VisibleRows()
		{
			return Math.Max(1, Height / RowHeight());
		}

		private int ClampFirstHour(int hour)
		{
			return Math.Max(0, Math.Min(hour, 24 - Math.Min(24, VisibleRows())));
		}

		// The column under a point (the last one right of all), and where that column starts.
		private int ColumnAt(Point pt, out int left)
		{
			left = labelWidth;
			int column = 0;
			for (; column < columnCount - 1 && pt.X >= left + GetColumnWidth(column); column++)
				left += GetColumnWidth(column);
			return column;
		}

		// The day a column shows.
		private DateTime DayOf(int column)
		{
			return column < records.Count && calendar.eventStore != null ? calendar.eventStore.GetDateInfo((int)records[column]).Date : DateTime.Today;
		}

		// The time under a point: the day of the column and the hour of the row.
		private DateTime TimeAt(Point pt)
		{
			int left;
			DateTime day = DayOf(ColumnAt(pt, out left));
			int hour = Math.Max(0, Math.Min(23, firstHour + Math.Max(0, pt.Y) / RowHeight()));
			return day.AddHours(hour);
		}

		// Mouse //////////////////////////////////////////////////////////////////////////////

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || e.X < labelWidth)
				return;
			Focus();
			CalendarAppointment appointment = calendar.eventStore != null ? AppointmentAt(e.Location) : null;
			if (appointment != null)
			{
				// A press on an appointment selects it (with Ctrl, adds it to the selection).
				calendar.eventStore.SelectAppointment(appointment, (ModifierKeys & Keys.Control) != 0);
				hasSelection = false;
				Invalidate();
				return;
			}
			selectionStart = TimeAt(e.Location);
			selectionEnd = selectionStart.AddHours(1);
			hasSelection = true;
			selecting = true;
			Capture = true;
			calendar.SetFocusState(false, false, false);
			Invalidate();
		}

		/// <summary>
		/// Raised when an appointment (or time chart area) is double-clicked, or Enter is pressed on
		/// the selected ones; a double-click on free hours raises it without an appointment.
		/// </summary>
		public event CalendarEventHandler EventActivated;

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (e.Button != MouseButtons.Left || e.X < labelWidth || calendar.eventStore == null || EventActivated == null)
				return;
			EventActivated(this, new CalendarEventArgs(AppointmentAt(e.Location)));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || e.KeyCode != Keys.Enter || calendar.eventStore == null || EventActivated == null)
				return;
			e.Handled = true;
			foreach (CalendarAppointment appointment in new ArrayList(calendar.eventStore.GetSelectedAppointments()))
				EventActivated(this, new CalendarEventArgs(appointment));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!selecting)
				return;
			DateTime time = TimeAt(e.Location);
			selectionEnd = time >= selectionStart ? time.AddHours(1) : time;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			EndEdit();
		}

		// Painting ///////////////////////////////////////////////////////////////////////////

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			PaintHours(e.Graphics, firstHour, 24, RowHeight());
		}

		/// <summary>Draws the bar for printing, the hours from the start's to the end's (all the day when they are the same) over its height.</summary>
		public void Print(Graphics g, DateTime startDate, DateTime endDate)
		{
			int last = endDate.Hour > startDate.Hour ? endDate.Hour + (endDate.Minute > 0 ? 1 : 0) : 24;
			PaintHours(g, startDate.Hour, last, Math.Max(1, Height / (last - startDate.Hour)));
		}

		/// <summary>
		/// Lays out the day's column: the time chart's areas of the day first (drawn under the
		/// appointments, over the column's width), then the appointments in the order of their tops,
		/// each from its start to its end hour (cut to the day, at least a line high). Appointments
		/// that overlap share the width: each takes the first lane free at its top, and a group of
		/// them that overlap gets as many lanes as it uses. Fills places with each one's place.
		/// </summary>
		private ArrayList LayOutDay(DateTime day, int x, int width, int fromHour, int rowHeight, ArrayList places)
		{
			ArrayList items = new ArrayList();
			ArrayList all = new ArrayList(areas);
			all.AddRange(appointments);
			int areaCount = 0;
			foreach (object item in all)
			{
				CalendarAppointment appointment = item as CalendarAppointment;
				if (appointment == null || !appointment.IsInDate(day))
					continue;
				DateTime start = appointment.GetStartDateTime() > day ? appointment.GetStartDateTime() : day;
				DateTime end = appointment.GetEndDateTime() < day.AddDays(1) ? appointment.GetEndDateTime() : day.AddDays(1);
				int top = (int)((start - day).TotalHours * rowHeight) - fromHour * rowHeight;
				int bottom = Math.Max(top + Font.Height, (int)((end - day).TotalHours * rowHeight) - fromHour * rowHeight);
				int at = items.Count;
				if (areas.Contains(appointment))
					at = areaCount++;
				else
					while (at > areaCount && ((Rectangle)places[at - 1]).Top > top)
						at--;
				items.Insert(at, appointment);
				places.Insert(at, new Rectangle(x, top, width, bottom - top));
			}
			int[] lanes = new int[items.Count];
			ArrayList laneBottoms = new ArrayList();
			int groupStart = areaCount;
			int groupBottom = int.MinValue;
			for (int i = areaCount; i <= items.Count; i++)
			{
				Rectangle place = i < items.Count ? (Rectangle)places[i] : Rectangle.Empty;
				if (i == items.Count || place.Top >= groupBottom)
				{
					// The group ends: its appointments get their lanes' share of the width.
					for (int j = groupStart; j < i; j++)
					{
						Rectangle done = (Rectangle)places[j];
						int left = x + width * lanes[j] / laneBottoms.Count;
						int right = x + width * (lanes[j] + 1) / laneBottoms.Count;
						places[j] = new Rectangle(left, done.Top, right - left, done.Height);
					}
					if (i == items.Count)
						break;
					laneBottoms.Clear();
					groupStart = i;
				}
				int lane = 0;
				while (lane < laneBottoms.Count && (int)laneBottoms[lane] > place.Top)
					lane++;
				if (lane == laneBottoms.Count)
					laneBottoms.Add(0);
				laneBottoms[lane] = place.Bottom;
				lanes[i] = lane;
				groupBottom = Math.Max(groupBottom, place.Bottom);
			}
			return items;
		}

		/// <summary>
		/// Draws the time chart's areas and the appointments of the day in its column, each in its
		/// place (LayOutDay), filled with the brush the controller gives it and labelled with its text.
		/// </summary>
		private void PaintAppointments(Graphics g, DateTime day, int x, int width, int fromHour, int rowHeight)
		{
			ArrayList places = new ArrayList();
			ArrayList items = LayOutDay(day, x, width, fromHour, rowHeight, places);
			for (int i = 0; i < items.Count; i++)
			{
				CalendarAppointment appointment = (CalendarAppointment)items[i];
				// The time chart's areas lie under the appointments, filled with their own brush.
				bool area = areas.Contains(appointment);
				Rectangle place = (Rectangle)places[i];
				Rectangle bounds = new Rectangle(place.X + 3, place.Y + 1, Math.Max(1, place.Width - 6), Math.Max(1, place.Height - 1));
				Brush brush = area ? calendar.eventStore.GetTimeChartAreaBrush(appointment) : calendar.eventStore.GetAppointmentBackgroundBrush(appointment);
				g.FillRectangle(brush, bounds);
				brush.Dispose();
				g.DrawRectangle(calendar.eventStore.IsAppointmentSelected(appointment) ? SystemPens.Highlight : SystemPens.ControlDarkDark, bounds);
				TextRenderer.DrawText(g, appointment.DisplayText, Font, bounds, SystemColors.ControlText, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
			}
		}

		/// <summary>The appointment drawn at the point (else the time chart area there), or null.</summary>
		public CalendarAppointment AppointmentAt(Point pt)
		{
			int x;
			int column = ColumnAt(pt, out x);
			ArrayList places = new ArrayList();
			ArrayList items = LayOutDay(DayOf(column), x, GetColumnWidth(column), firstHour, RowHeight(), places);
			// The appointments lie over the areas: the last one drawn at the point is the one found.
			for (int i = items.Count - 1; i >= 0; i--)
			{
				if (((Rectangle)places[i]).Contains(pt))
					return (CalendarAppointment)items[i];
			}
			return null;
		}

		private void PaintHours(Graphics g, int fromHour, int toHour, int rowHeight)
		{
			using (SolidBrush back = new SolidBrush(BackColor))
				g.FillRectangle(back, ClientRectangle);
			g.FillRectangle(SystemBrushes.Control, GetLabelBounds());

			DateTime min, max;
			GetSelectionRange(out min, out max);
			int x = labelWidth;
			for (int column = 0; column < columnCount; column++)
			{
				int width = GetColumnWidth(column);
				DateTime day = DayOf(column);
				for (int hour = fromHour; hour < toHour; hour++)
				{
					int y = (hour - fromHour) * rowHeight;
					if (y > Height)
						break;
					DateTime slot = day.AddHours(hour);
					if (hasSelection && slot >= min && slot < max)
						g.FillRectangle(SystemBrushes.Highlight, x + 1, y + 1, width - 1, rowHeight - 1);
					g.DrawLine(SystemPens.ControlLight, x, y + rowHeight, x + width, y + rowHeight);
				}
				PaintAppointments(g, day, x, width, fromHour, rowHeight);
				g.DrawLine(SystemPens.ControlDark, x, 0, x, Height);
				x += width;
			}
			for (int hour = fromHour; hour < toHour; hour++)
			{
				int y = (hour - fromHour) * rowHeight;
				if (y > Height)
					break;
				TextRenderer.DrawText(g, DateTime.Today.AddHours(hour).ToShortTimeString(), Font,
					new Rectangle(0, y, labelWidth - 2, rowHeight), SystemColors.ControlText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
			}
		}
	}

	/// <summary>
	/// Drags calendar events by whole days: while dragging, copies of the events move with the
	/// mouse; at the end the events themselves move, or with Ctrl the copies are the result.
	/// </summary>
	protected abstract class DragHandler : IDisposable
	{
		protected readonly CalendarControl calendar;
		private readonly ArrayList originals = new ArrayList();
		private ArrayList dragUIs = new ArrayList();
		private DateTime startDate;
		private int days;
		private bool started;
		private bool copy;
		private bool ended;

		protected DragHandler(CalendarControl calendar, ArrayList eventUIs)
		{
			this.calendar = calendar;
			originals.AddRange(eventUIs);
		}

		public bool DragStarted { get { return started; } }
		public bool PerformingCopy { get { return copy; } }
		public bool EventInfoHasChanged { get { return days != 0; } }
		public bool DrawDragEvent { get { return started; } }
		/// <summary>The events stay drawn where they were until the drag starts, and while copying.</summary>
		public bool DrawOriginalEvent { get { return !started || copy; } }

		public bool DragStart(Point clientPt, bool makeCopies)
		{
			if (originals.Count == 0)
				return false;
			startDate = calendar.GetDateAtPoint(clientPt).Date;
			copy = makeCopies;
			dragUIs = new ArrayList();
			foreach (CalendarEventUI ui in originals)
				dragUIs.Add(new CalendarEventUI(ui.Event.CloneCalendarEvent()));
			started = true;
			return true;
		}

		public void DragMove(Point clientPt, bool makeCopies)
		{
			copy = makeCopies;
			MoveTo(clientPt);
		}

		/// <summary>Ends the drag at the point; a move moves the events themselves by the days dragged.</summary>
		public void DragEnd(Point clientPt, bool makeCopies, bool draggedToContextMenu)
		{
			copy = makeCopies;
			MoveTo(clientPt);
			if (!copy && days != 0)
			{
				foreach (CalendarEventUI ui in originals)
					ui.Event.MoveEvent(ui.Event.GetStartDate().AddDays(days));
			}
			ended = true;
		}

		/// <summary>The events dragged: the moving copies while dragging; after the end, the moved events or the copies.</summary>
		public ArrayList GetDragEventUIs()
		{
			return ended && !copy ? originals : dragUIs;
		}

		/// <summary>True when the event of the UI is one of those dragged.</summary>
		public bool Matches(CalendarEventUI eventUI)
		{
			foreach (CalendarEventUI ui in originals)
			{
				if (ui.Event.MatchesId(eventUI.Event))
					return true;
			}
			return false;
		}

		public void UpdateControlKeyState(bool controlDown)
		{
			copy = controlDown;
			calendar.Invalidate();
		}

		public void Dispose()
		{
			dragUIs.Clear();
			started = false;
		}

		private void MoveTo(Point clientPt)
		{
			if (!started)
				return;
			days = (calendar.GetDateAtPoint(clientPt).Date - startDate).Days;
			for (int i = 0; i < originals.Count; i++)
			{
				ICalendarEvent original = ((CalendarEventUI)originals[i]).Event;
				((CalendarEventUI)dragUIs[i]).Event.MoveEvent(original.GetStartDate().AddDays(days));
			}
			calendar.Invalidate();
		}
	}

	/// <summary>Drags the one event that was hit.</summary>
	protected class SingleItemDragHandler : DragHandler
	{
		public SingleItemDragHandler(CalendarControl calendar, ControllerItem hit)
			: base(calendar, new ArrayList(new object[] { hit.EventUI }))
		{
		}
	}

	/// <summary>Drags the selected events, with the one that was hit.</summary>
	protected class MultiItemDragHandler : DragHandler
	{
		public MultiItemDragHandler(CalendarControl calendar, ControllerItem hit, ArrayList selectedUIs)
			: base(calendar, WithHit(hit, selectedUIs))
		{
		}

		private static ArrayList WithHit(ControllerItem hit, ArrayList selectedUIs)
		{
			ArrayList uis = new ArrayList(selectedUIs);
			foreach (CalendarEventUI ui in selectedUIs)
			{
				if (ui.Event.MatchesId(hit.Event))
					return uis;
			}
			uis.Add(hit.EventUI);
			return uis;
		}
	}
}
