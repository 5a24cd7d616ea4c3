/*
 * Wraps a SubjectAppointment as a calendar event for the week view. Update copies the
 * appointment's dates and subject into the base event, and brush, reminder, completion and flag
 * queries are forwarded to the appointment. Most members first check the appointment's IsValid and
 * fall back to a neutral value when it is not valid: a white brush, false, Unspecified or empty
 * text. Equality combines the base event id with the appointment's Matches test, while the hash
 * uses the event id alone, so equal instances always hash alike.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Dalriza.WeekView;
using Dalriza.Achieve.DWP;

public class AppointmentInstance : CalendarEventBase
{
    /// <summary>
    /// The wrapped appointment, taken by reference from the instance this one was copied from and
    /// replaceable through SetAppointment.
    /// </summary>
    private SubjectAppointment m_evt;
    /// <summary>
    /// Set only in the copy constructor; SetAppointment does not update it.
    /// </summary>
    private bool m_isRecurring;

    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public AppointmentInstance( AppointmentInstance appt)
        : base(appt)
    {
        // Defaults to non-recurring so that an invalid appointment reports false.
        m_isRecurring = false;
        m_evt = appt.m_evt;

        if (m_evt.IsValid == true)
            m_isRecurring = m_evt.IsRecurring;
    }

    public override bool Equals(object o)
    {
        // Two instances are equal only when their event ids are equal and either both have no
        // appointment or both appointments match; an argument of another type falls through to the
        // base comparison.
        if (o is AppointmentInstance otherAppt)
        {
            bool cmpId = (GetEventId().Equals(otherAppt.GetEventId()));
            if (cmpId == false)
                return false;

            if (m_evt == null && otherAppt.m_evt == null)
                return true;

            if (m_evt != null && otherAppt.m_evt != null)
                return m_evt.Matches(otherAppt.m_evt);

            return false;
        }

        return base.Equals(o);
    }

    /// <summary>
    /// Hashes the event id only, which is consistent with Equals because equal instances must share
    /// an event id.
    /// </summary>
    public override int GetHashCode()
    {
        return GetEventId().GetHashCode();
    }

    // ===========================================================
    // Operations
    // ===========================================================

    public override void Update()
    {
        // The start is set before the end. For recurring instances the dates are then adjusted to
        // the instance start date carried in the event id, after both dates are in place.
        if (m_evt.IsValid)
        {
            if (m_evt.HasStartDateTime)
                SetStartDate(m_evt.StartDateTime, false);

            if (m_evt.HasEndDateTime)
                SetEndDate(m_evt.EndDateTime, true);

            if (IsRecurring)
                AdjustInstanceDate(GetEventId().InstanceStartDate);

            SetText(m_evt.Subject);
        }
    }

    /// <summary>
    /// Returns a new white brush on each call when the appointment is not valid.
    /// </summary>
    public override Brush CreateBackgroundBrush()
    {
        if (m_evt.IsValid)
            return m_evt.CreateBackgroundBrush();
        else
            return new SolidBrush(Color.White);
    }

    /// <summary>
    /// Does nothing when the appointment is not valid.
    /// </summary>
    public override void InitializeReminder(int reminderMinutesBeforeStart)
    {
        if (m_evt.IsValid)
            m_evt.InitializeReminder(reminderMinutesBeforeStart);
    }

    // ===========================================================
    // Accessor Methods
    // ===========================================================

    public override bool IsRecurring
    {
        get { return m_isRecurring; }
    }

    public SubjectAppointment GetAppointment()
    {
        return m_evt;
    }

    public void SetAppointment(SubjectAppointment value)
    {
        m_evt = value;
    }

    public override bool HasReminder
    {
        get
        {
            if (!m_evt.IsValid)
                return false;

            return m_evt.HasReminder;
        }
    }

    public override bool IsMVP
    {
        get
        {
            if (!m_evt.IsValid)
                return false;

            return m_evt.IsMVP;
        }
    }

    public override bool BreaksRecurrence
    {
        get
        {
            if (!m_evt.IsValid)
                return false;

            return m_evt.BreaksRecurrence;
        }
    }

    public override CompletionState CompletionState
    {
        set
        {
            // Maps the view's completion enum onto the appointment's enum member by member; other
            // values, or a null or invalid appointment, leave the appointment unchanged.
            if (m_evt != null && m_evt.IsValid)
            {
                switch (value)
                {
                    case CompletionState.Unspecified:
                        m_evt.CompletionState = AppointmentCompletionState.Unspecified;
                        break;
                    case CompletionState.Completed:
                        m_evt.CompletionState = AppointmentCompletionState.Completed;
                        break;
                    case CompletionState.NotCompleted:
                        m_evt.CompletionState = AppointmentCompletionState.NotCompleted;
                        break;
                    default:
                        break;
                }
            }
        }

        get
        {
            // A null or invalid appointment, or a stored value with no case here, yields
            // Unspecified.
            if (m_evt != null && m_evt.IsValid)
            {
                switch (m_evt.CompletionState)
                {
                    case AppointmentCompletionState.Unspecified:
                        return CompletionState.Unspecified;
                    case AppointmentCompletionState.Completed:
                        return CompletionState.Completed;
                    case AppointmentCompletionState.NotCompleted:
                        return CompletionState.NotCompleted;
                }
            }

            return CompletionState.Unspecified;
        }
    }

    public override Boolean HasCompletionState
    {
        // Always true, so every instance is treated as supporting a completion state even when its
        // appointment is not valid.
        get { return true; }
    }

    public override String DisplayText
    {
        get
        {
            // Combines the base text with the appointment's master project, associated task and
            // location; an invalid appointment shows empty text.
            if (m_evt.IsValid)
                return SubjectAppointment.FormatDisplayText(base.DisplayText, m_evt.MasterProject, m_evt.AssociatedTask, m_evt.Location);

            return String.Empty;
        }
    }
}
