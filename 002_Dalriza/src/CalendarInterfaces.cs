/// <summary>
/// Declares the contracts a calendar view works through. ICalendarController supplies dates per
/// record index, appointments, events, selection state, brushes, icons and create/edit callbacks.
/// ICalendarEventRenderer answers layout and drawing queries for one event. ICalendarEvent is the
/// event model itself: comparable, with settable start, end, text and completion state.
/// CalendarEventHandler is the sender/args delegate carrying CalendarEventArgs. Ranges and result
/// sets pass through these contracts as untyped ArrayLists, so callers cast their elements.
/// </summary>
public delegate void CalendarEventHandler(object sender, CalendarEventArgs e);

public interface ICalendarController
{
    ColumnHeaderDisplay GetColumnHeaderDisplayInfo(int column);
    /// <summary>
    /// Ranges go in and appointments come out as untyped ArrayLists. Only implementations fix the
    /// element types, so callers must cast.
    /// </summary>
    System.Collections.ArrayList GetAppointmentsInRange(System.Collections.ArrayList ranges);
    System.Collections.ArrayList GetEventsInRange(System.Collections.ArrayList ranges);
    /// <summary>
    /// GetDateInfo and GetRecordIndexForDate map in opposite directions, one from an int record
    /// index to a DateTime and the other from a DateTime back to an index.
    /// </summary>
    System.DateTime GetDateInfo(int recordIndex);
    int GetRecordIndexForDate(System.DateTime date);
    System.Collections.ArrayList GetRecordIndexInfo(int startIndex, int count, bool includeSkipped);
    bool IsSkipRecord(int recordIndex, bool includeSkipped);
    /// <summary>
    /// The next and previous searches take the same includeSkipped flag as IsSkipRecord. All three
    /// agree on which records are skipped only when callers pass the same value.
    /// </summary>
    int GetNextNonSkipRecord(int recordIndex, bool includeSkipped, int limit);
    int GetPreviousNonSkipRecord(int recordIndex, bool includeSkipped, int limit);
    bool IsAppointmentSelected(CalendarAppointment appointment);
    bool HasSelection
    {
        get;
    }
    System.Collections.ArrayList GetSelectedAppointments();
    void SelectAppointment(CalendarAppointment appointment, bool extendSelection);
    void UnselectAppointment(CalendarAppointment appointment);
    CalendarIconList GetAppointmentIcons(CalendarAppointment appointment);
    System.Drawing.Brush GetAppointmentBackgroundBrush(CalendarAppointment appointment);
    System.Drawing.Brush GetAppointmentTimeBarBrush(CalendarAppointment appointment);
    bool IsEventSelected(ICalendarEvent calendarEvent);
    System.Collections.ArrayList GetSelectedEvents();
    void SelectEvent(ICalendarEvent calendarEvent, bool extendSelection);
    void UnselectEvent(ICalendarEvent calendarEvent);
    CalendarIconList GetCalendarEventIcons(ICalendarEvent calendarEvent);
    System.Drawing.Brush GetCalendarEventBackgroundBrush(ICalendarEvent calendarEvent);
    void ClearSelection();
    event System.EventHandler AppointmentSelectionChanged;
    event System.EventHandler EventSelectionChanged;
    void AppointmentChanged(CalendarAppointment appointment);
    /// <summary>
    /// Creation is split into steps. This method returns a new appointment for a start/end pair,
    /// and the caller then passes it to CompleteAppointmentCreate with an edit flag, or to
    /// CancelAppointmentCreate.
    /// </summary>
    CalendarAppointment CreateNewAppointment(System.DateTime start, System.DateTime end);
    void CompleteAppointmentCreate(CalendarAppointment appointment, bool edit);
    void CancelAppointmentCreate(CalendarAppointment appointment);
    void EventChanged(ICalendarEvent calendarEvent);
    ICalendarEvent CreateNewEvent(System.DateTime start, System.DateTime end);
    void CompleteEventCreate(ICalendarEvent calendarEvent, bool edit);
    void CancelEventCreate(ICalendarEvent calendarEvent);
    /// <summary>
    /// CreateCopy is overloaded on CalendarAppointment and ICalendarEvent. Overload resolution
    /// picks by the static argument type, so a value typed only as object binds to neither.
    /// </summary>
    CalendarAppointment CreateCopy(CalendarAppointment appointment);
    ICalendarEvent CreateCopy(ICalendarEvent calendarEvent);
    System.Collections.ArrayList GetTimeChartAreasInRange(System.Collections.ArrayList ranges);
    System.Drawing.Brush GetTimeChartAreaBrush(CalendarAppointment area);
    void UpdateAllViews();
    /// <summary>
    /// The action name is given only to the opening call. EndCompoundAction takes no arguments.
    /// </summary>
    void BeginCompoundAction(string actionName);
    void EndCompoundAction();
    /// <summary>
    /// ToggleCompletionState is overloaded the same way as CreateCopy, by static argument type.
    /// </summary>
    void ToggleCompletionState(CalendarAppointment appointment);
    void ToggleCompletionState(ICalendarEvent calendarEvent);
}

public interface ICalendarEventRenderer
{
    bool IsCalendarEventSelected(ICalendarEvent calendarEvent);
    int GetColumnCount();
    bool IsCalendarEventVisible(ICalendarEvent calendarEvent);
    System.Drawing.Rectangle GetCalendarEventRect(ICalendarEvent calendarEvent, bool clipped);
    int GetCalendarEventStartColIndex(ICalendarEvent calendarEvent);
    int GetCalendarEventEndColIndex(ICalendarEvent calendarEvent);
    int GetTimeBarWidth();
    System.Drawing.Brush GetCalendarEventBackgroundBrush(ICalendarEvent calendarEvent);
    System.Drawing.Pen GetCalendarEventPen(ICalendarEvent calendarEvent);
    System.Drawing.Font GetCalendarEventTextFont(ICalendarEvent calendarEvent);
    System.Drawing.Brush GetCalendarEventTextBrush(ICalendarEvent calendarEvent);
    /// <summary>
    /// Unlike ICalendarController.GetCalendarEventIcons, which returns a CalendarIconList, this
    /// returns an untyped ArrayList.
    /// </summary>
    System.Collections.ArrayList GetCalendarEventIcons(ICalendarEvent calendarEvent);
}

/// <summary>
/// Extends IComparable, so implementers supply both CompareTo(object) and the typed Compare below.
/// </summary>
public interface ICalendarEvent : System.IComparable
{
    bool IsEvent
    {
        get;
    }
    bool MatchesId(ICalendarEvent calendarEvent);
    EventId GetEventId();
    int Compare(ICalendarEvent calendarEvent);
    bool Intersects(ICalendarEvent calendarEvent);
    System.DateTime GetStartDate();
    /// <summary>
    /// SetStartDate and SetEndDate return bool and take keepDuration. MoveEvent takes only a new
    /// start and returns nothing.
    /// </summary>
    bool SetStartDate(System.DateTime date, bool keepDuration);
    System.DateTime GetEndDate();
    bool SetEndDate(System.DateTime date, bool keepDuration);
    void MoveEvent(System.DateTime start);
    System.TimeSpan GetDuration();
    bool IsInDate(System.DateTime date);
    bool IsInContainer(System.DateTime date, int days);
    string GetText();
    void SetText(string text);
    string DisplayText
    {
        get;
    }
    ICalendarEvent CloneCalendarEvent();
    ExpansionBatch CreateAction();
    void CancelCreate();
    /// <summary>
    /// CompletionState can be read and written. HasCompletionState next to it is read-only.
    /// </summary>
    Dalriza.WeekView.CompletionState CompletionState
    {
        get;
        set;
    }
    bool HasCompletionState
    {
        get;
    }
}
