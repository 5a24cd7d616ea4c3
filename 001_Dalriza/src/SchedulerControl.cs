/*
 * Week-view control that routes range queries and appointment creation through three managers
 * built over the sources given to Initialize: one for appointments, one for events and one for
 * time chart areas. Until Initialize runs, and after Dispose clears the managers, range queries
 * fall back to the base view and CreateNewAppointment returns null. UpdateData refreshes the
 * appointment and event managers, then rebuilds both selection lists from fresh instances.
 * SetActiveTimeChart filters the area source by time chart id, and area queries use the area
 * manager only while a valid id is active.
 */
using System;
using System.Collections;

public partial class SchedulerControl : AppointmentView
{
    /// <summary>
    /// Shared by the appointment and event managers, and the target of the batch update calls.
    /// </summary>
    private AppointmentResults m_dataSource;
    private TimeChartAreaList m_subScheduleFinder;
    private AppointmentManager m_scheduleItemManagers;
    private EventManager m_scheduleManagers;
    private TimeChartAreaManager m_containerManagers;
    /// <summary>
    /// Id of the active time chart; null until the first SetActiveTimeChart.
    /// </summary>
    private object m_activeContainerProvider;
    /// <summary>
    /// Project id given to every wrapped appointment created through CreateNewAppointment.
    /// </summary>
    private Guid m_assignProjectId;

    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public SchedulerControl(ViewContext database, AppointmentResults finder, TimeChartAreaList subScheduleFinder)
        : this(database, finder, subScheduleFinder, DateTime.Today)
    { 
    }

    // ===========================================================
    // Base Event Handlers
    // ===========================================================

    public override void UpdateData()
    {
        // Base data is refreshed first and the managers' instances next, and the selection comes
        // last because UpdateSelected looks up instances from the refreshed managers.
        base.UpdateData();

        if (m_scheduleItemManagers != null)
            m_scheduleItemManagers.RefreshInstances();

        if (m_scheduleManagers != null)
            m_scheduleManagers.RefreshInstances();

        UpdateSelected();
    }

    // ===========================================================
    // Operations
    // ===========================================================

    public virtual void Initialize(ViewContext database, AppointmentResults finder, TimeChartAreaList subScheduleFinder, DateTime date)
    {
        SetDatabase(database);
        m_dataSource = finder;
        m_subScheduleFinder = subScheduleFinder;
        
        // The sources are assigned before the managers are created, because each Create method
        // reads them.
        SetDate(date);

        // The Create methods also assign these fields themselves; the assignments here keep the
        // returned manager even if an override does not.
        m_scheduleItemManagers = CreateAppointmentManager();
        m_scheduleManagers = CreateEventManager();
        m_containerManagers = CreateTimeChartAreaManager();
    }

    public override ArrayList GetAppointmentsInRange(DateTime start, DateTime end)
    {
        // Both bounds are cut to midnight before delegating, so a query from 09:00 to 17:00 on one
        // day becomes a range whose start and end are equal.
        start = start.Date;
        end = end.Date;
        if (m_scheduleItemManagers != null)
            return m_scheduleItemManagers.GetAppointmentsInRange(start, end);
        else    
            return base.GetAppointmentsInRange(start, end);
    }

    public override ArrayList GetEventsInRange(DateTime start, DateTime end)
    {
        start = start.Date;
        end = end.Date;
        if (m_scheduleManagers != null)
            return m_scheduleManagers.GetEventsInRange(start, end);
        else    
            return base.GetEventsInRange(start, end);
    }

    public override ArrayList GetTimeChartAreasInRange(DateTime start, DateTime end)
    {
        start = start.Date;
        end = end.Date;

        // The area manager answers only while a valid time chart id is active; before any chart is
        // set the base view answers.
        if (RecordBase.IsValidId(m_activeContainerProvider) && m_containerManagers != null)
            return m_containerManagers.GetTimeChartAreasInRange(start, end);
        else
            return base.GetTimeChartAreasInRange(start, end);
    }

    public override Appointment CreateNewAppointment(DateTime start, DateTime end)
    {
        if (m_scheduleItemManagers != null)
        {
            // The manager builds the appointment and the view adds it before the project id is set
            // on the wrapped record; appointments of other types keep whatever project they had.
            AppointmentBase appt = m_scheduleItemManagers.CreateNewAppointment(start, end);
            AddNewAppointment(appt);

            WrappedAppointment ca = appt as WrappedAppointment;
            if (ca != null)
                ca.GetWrappedAppointment().ProjectId = m_assignProjectId;
            return appt;
        }
        else
            return null;
    }

    public override void SetActiveTimeChart(object timeChartRecordId)
    {
        if (m_containerManagers != null)
        {
            // Work happens only when the id changes. An id that is not valid is still stored, but
            // the filter and refresh are skipped, so area queries then fall back to the base view.
            if ((m_activeContainerProvider == null) || (m_activeContainerProvider.Equals(timeChartRecordId) == false))
            {
                m_activeContainerProvider = timeChartRecordId;

                if (RecordBase.IsValidId(timeChartRecordId))
                {
                    m_subScheduleFinder.FilterOnTimeChartId(timeChartRecordId);
                    m_containerManagers.RefreshInstances();
                }                  
            }
        }
    }

    /// <summary>
    /// Forwards to the source's BeginUpdate; the cast throws InvalidCastException when the source
    /// is not a RecordCollection2.
    /// </summary>
    public void BeginBatchUpdate()
    {
        ((RecordCollection2)m_dataSource).BeginUpdate();
    }

    public void EndBatchUpdate()
    {
        ((RecordCollection2)m_dataSource).EndUpdate();
    }

    // ===========================================================
    // General overrides
    // ===========================================================

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Drops references to the sources and managers before base disposal; afterwards
            // queries use the base view, as they do before Initialize.
            m_dataSource = null;
            m_subScheduleFinder = null;

            m_scheduleItemManagers = null;
            m_scheduleManagers = null;
            m_containerManagers = null;
        }

        base.Dispose(disposing);
    }

    protected virtual AppointmentManager CreateAppointmentManager()
    {
        m_scheduleItemManagers = new AppointmentManager(m_dataSource);
        return m_scheduleItemManagers;
    }

    protected virtual EventManager CreateEventManager()
    {
        m_scheduleManagers = new EventManager(m_dataSource);
        return m_scheduleManagers;
    }

    protected virtual TimeChartAreaManager CreateTimeChartAreaManager()
    {
        m_containerManagers = new TimeChartAreaManager(m_subScheduleFinder);
        return m_containerManagers;
    }
    
    protected override void UpdateSelected()
    {
        if (m_scheduleItemManagers != null)
        {
            // Each selected item is replaced by the manager's current instance for the same record
            // and id, after Update has copied fresh data into it. Items whose record is no longer
            // valid, or that have no instance, are dropped. Results go to a temporary list because
            // an ArrayList cannot be changed while it is being enumerated.
            ArrayList newScheduleItems = new ArrayList();
            foreach (WrappedAppointment appointment in m_selectedScheduleItems)
            {
                if (appointment.GetWrappedAppointment().IsValid)
                {
                    AppointmentBase instance = m_scheduleItemManagers.GetAppointmentInstance(appointment.GetWrappedAppointment(), appointment.GetAppointmentId());
                    if (instance != null)
                    {
                        instance.Update();
                        newScheduleItems.Add(instance);
                    }
                }
            }

            m_selectedScheduleItems.Clear();
            foreach (AppointmentBase ev in newScheduleItems)
                m_selectedScheduleItems.Add(ev);
        }

        if (m_scheduleManagers != null)
        {
            ArrayList newEvents = new ArrayList();
            // Same rebuild for selected events; each entry is cast to AppointmentInstance, so the
            // list must hold only that type.
            foreach (AppointmentInstance ev in m_selectedSchedules)
            {
                if (ev.GetAppointment().IsValid)
                {
                    CalendarEventBase instance = m_scheduleManagers.GetCalendarEventInstance(ev.GetAppointment(), ev.GetEventId());
                    if (instance != null)
                    {
                        instance.Update();
                        newEvents.Add(instance);
                    }
                }
            }

            m_selectedSchedules.Clear();
            foreach (CalendarEventBase ev in newEvents)
                m_selectedSchedules.Add(ev);
        }
    }

    // ===========================================================
    // General Impl Inherited Methods
    // ===========================================================

    public override object ActiveTimeChartId
    {
        // Null until a chart is set; it may hold an id that is not valid, as SetActiveTimeChart
        // stores any new id.
        get { return m_activeContainerProvider; }
    }

    public Guid GetProjectId()
    {
        return m_assignProjectId;
    }

    public void SetProjectId(Guid value)
    {
        m_assignProjectId = value;
    }
}
