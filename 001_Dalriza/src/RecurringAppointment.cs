/*
 * Recurring appointment record that converts its stored recurrence fields to and from a
 * RecurrenceRule and uses that rule to find occurrences. Each search method either reuses a rule
 * built earlier by CreateIterator or builds a temporary one for the call and releases it in a
 * finally block. Callers doing many lookups can therefore bracket them with CreateIterator and
 * ReleaseIterator. An occurrence is skipped when HasExceptionOn finds a valid deletion or a
 * recurrence-breaking appointment on the same calendar date.
 */
using System;
using System.Data;

public class RecurringAppointment : RecurrenceBase
{
    /// <summary>
    /// Rule cached between CreateIterator and ReleaseIterator; while it is null, each search builds
    /// and discards its own.
    /// </summary>
    private RecurrenceRule _CalendarSchedule;

    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public RecurringAppointment( PlannerDatabase database )
        : base( database )
    {
    }

    public RecurringAppointment( RecurringAppointment record )
        : base( record )
    {
    }

    public RecurringAppointment( DataRow row )
        : base( row )
    {
    }

    // ===========================================================
    // Operations
    // ===========================================================

    public RecurrenceRule GetKindCode()
    {
        // Builds a new rule on each call, passing the range start to the constructor and assigning
        // the other recurrence fields.
        var ri = new RecurrenceRule( RangeStart );
        ri.RecurrencePattern = RecurrencePattern;
        ri.Period = Period;
        ri.Data1 = Data1;
        ri.Data2 = Data2;
        ri.RangeType = RangeType;
        ri.RangePeriod = RangePeriod;
        ri.RangeEnd = RangeEnd;
        return ri;
    }

    /// <summary>
    /// Inverse of GetKindCode: writes every field of the rule back onto the record, including the
    /// range start.
    /// </summary>
    public void LoadRecurrenceData( RecurrenceRule ri )
    {
        RecurrencePattern = ri.RecurrencePattern;
        Period = ri.Period;
        Data1 = ri.Data1;
        Data2 = ri.Data2;
        RangeStart = ri.RangeStart;
        RangeType = ri.RangeType;
        RangePeriod = ri.RangePeriod;
        RangeEnd = ri.RangeEnd;
    }

    public void CreateIterator()
    {
        // Replaces any rule cached before with one built from the current fields.
        _CalendarSchedule = GetKindCode();
    }

    public void ReleaseIterator()
    {
        _CalendarSchedule = null;
    }

    public bool FindNextOccurrenceInSpan( System.TimeSpan time, DateTime startDate, DateTime startRangeDate, ref DateTime nextRangeDate )
    {
        // Tracks whether this call built the rule, so only a temporary rule is released and a rule
        // from the caller's CreateIterator survives.
        bool setup = false;

        if ( _CalendarSchedule == null )
        {
            setup = true;
            CreateIterator();
        }

        try
        {
            // Gets the first range, then steps with GetNextDate until it reaches a date without an
            // exception; false means the rule ran out of dates.
            bool success = _CalendarSchedule.GetNextDateRange( time, startDate, startRangeDate, ref nextRangeDate );
            while ( success )
            {
                if ( HasExceptionOn( nextRangeDate ) == false )
                    return true;

                success = _CalendarSchedule.GetNextDate( startRangeDate, ref nextRangeDate );
            }

            return false;
        }
        finally
        {
            if ( setup )
                ReleaseIterator();
        }
    }

    public bool FindNextOccurrenceFrom( DateTime startDate, ref DateTime nextDate )
    {
        bool setup = false;

        if ( _CalendarSchedule == null )
        {
            setup = true;
            CreateIterator();
        }

        try
        {
            // Same skip loop as FindNextOccurrenceInSpan, stepping with GetNextDate from the
            // start.
            var s = _CalendarSchedule.GetNextDate( startDate, ref nextDate );
            while ( s )
            {
                if ( HasExceptionOn( nextDate ) == false )
                    return true;

                s = _CalendarSchedule.GetNextDate( startDate, ref nextDate );
            }

            return false;
        }
        finally
        {
            if ( setup )
                ReleaseIterator();
        }
    }

    public bool HasRecurrenceDeletions()
    {
        // Counts every deletion, valid or not, whereas HasExceptionOn only honours valid ones.
        return RecurrenceDeletions.Count > 0;
    }

    public bool HasBreakingAppointments()
    {
        foreach ( SubjectAppointment appt in Appointments )
        {
            if ( appt.BreaksRecurrence )
                return true;
        }

        return false;
    }

    public bool HasExceptionOn( DateTime value )
    {
        // Compares calendar dates only, so a deletion at 10:00 on a day matches a query at 18:00
        // on that day. With no database attached, the method returns false without checking.
        value = value.Date;
        var db = Database;
        if ( db != null )
        {
            DateTime dt;

            // Deletions count only when valid; breaking appointments count by their recurrence
            // date.
            foreach ( RecurringDeletion r in RecurrenceDeletions )
            {
                if ( r.IsValid )
                {
                    dt = r.Date;
                    if ( dt.Date == value )
                        return true;
                }
            }

            foreach ( SubjectAppointment r in Appointments )
            {
                if ( r.BreaksRecurrence )
                {
                    dt = r.RecurrenceDate;
                    if ( dt.Date == value )
                        return true;
                }
            }
        }

        return false;
    }

    public bool IsWithinRecurrenceRange( DateTime start, DateTime end )
    {
        bool setup = false;

        if ( _CalendarSchedule == null )
        {
            setup = true;
            CreateIterator();
        }

        try
        {
            // MinValue and MaxValue act as no bound. A real start must not be later than the
            // rule's range start, and a real end needs a bounded rule whose range end is not after
            // it. For example, with a range from day 10 to day 20, a start on day 5 and an end on
            // day 25 give true, while an end on day 15 gives false.
            if ( start > DateTime.MinValue )
            {
                DateTime i = _CalendarSchedule.RangeStart;
                if ( start > i )
                    return false;
            }

            if ( end < DateTime.MaxValue )
            {
                if ( _CalendarSchedule.IsOpenEnded )
                    return false;

                DateTime dt = _CalendarSchedule.RangeEnd;
                if ( end < dt )
                    return false;
            }

            return true;
        }
        finally
        {
            if ( setup )
                ReleaseIterator();
        }
    }

    public bool MatchesRecurrence( RecurringAppointment item )
    {
        // Compares rules built fresh from both records, so a rule cached by CreateIterator on
        // either side is not used.
        var ri1 = GetKindCode();
        var ri2 = item.GetKindCode();

        return ri1.Matches( ri2 );
    }

    // ===========================================================
    // General overrides
    // ===========================================================

    protected override void OnRecordChanged()
    {
        // Stamps local time, not UTC.
        DateModified = System.DateTime.Now;
    }
    
    // ===========================================================
    // Other nested classes
    // ===========================================================

    public class RecurringAppointmentMarker : RecurrenceBase.RecurrenceScope
    {
    }
}
