using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Achieve.PTA;
using Dalriza.Record;

/// <summary>
/// The class that represents a resource.
/// </summary>
public class Resource2 : Resource
{
    private static readonly IComparer availabilityComparer;

    #region Inherited Methods

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public Resource2(PlannerDatabase database) :
        base(database)
    { }

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public Resource2(Resource2 original) :
        base(original)
    { }

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public Resource2(DataRowView row) :
        base(row)
    { }

    /// <summary>
    /// Constructor for the class for an existing record.
    /// </summary>
    public Resource2(DataRow row) :
        base(row)
    { }

    static Resource2()
    {
        availabilityComparer = new AvailabilityDateComparer();
    }

    public static new string GetColumnValueOrNull(DataRow dr)
    {
        return dr[StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?")] as string;
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Gets the effort that is available during the provided day for this resource.
    /// This method is designed for querying the database for availability which takes into account any set resource availability edits. 
    /// </summary>
    /// <param name="onDateTime">The Dateime instance containing the day that you want the available effort for.</param>
    /// <returns>The amount of effort that this resource can provided for the day.</returns>
    public virtual Duration GetAvailableEffort(DateTime onDateTime)
    {
        DateTime compareDate = onDateTime;
        if (compareDate >= DateTime.MaxValue.Date)
            return Duration.Zero;

        Duration spanForEffortPerUnitOfTimeForJob = this.GetWorkHoursForDay(onDateTime.DayOfWeek);
        Calendar calendarForJob = this.Calendar;
        Duration foo = this.ComputeEffort(onDateTime, calendarForJob, spanForEffortPerUnitOfTimeForJob, this.MaxUnits, this.Effectiveness);
        return foo;
    }

    /// <summary>
    /// Computes the effort for the provided day from the nominal effort, the calendar, the availability edits and the given units.
    /// </summary>
    public Duration ComputeEffort(DateTime onDateTime, Calendar calendar, Duration effort, int maxUnits, int effectiveness)
    {
        if (calendar != null)
            effort = calendar.ApplyToEffort(onDateTime, effort);

        if (this.ResourceAvailabilityRecords.Count > 0)
        {
            int index = this.ResourceAvailabilityRecords.BinarySearch(onDateTime, availabilityComparer);
            if (index >= 0)
            {
                TaskDataRow availability = this.ResourceAvailabilityRecords.GetRecordAt(index);
                if (availability.AsPercentage)
                    effort.ScaleByPercentage(availability.Availability);
                else
                    effort.SetUnitTotal(availability.Availability);
            }
        }

        effort.ScaleByPercentage(maxUnits);
        effort.ScaleByPercentage(effectiveness);
        return effort;
    }

    /// <summary>
    /// Gets the effort that is available during the seven days beginning on the provided day.
    /// </summary>
    public virtual Duration GetAvailableEffortForWeek(DateTime onDateTime)
    {
        Duration total = Duration.Zero;
        for (int i = 0; i < 7; i++)
        {
            DateTime day = onDateTime.AddDays(i);
            total.SetUnitTotal(total.UnitTotal + this.GetAvailableEffort(day).UnitTotal);
        }

        return total;
    }

    /// <summary>
    /// Gets whether or not this resource has availability in the future.
    /// </summary>
    /// <returns>True, if the resource has availability, otherwise false.</returns>
    public virtual bool HasAvailableFutureWorkEffort(DateTime onDateTime)
    {
        DateTime compareDate = onDateTime;
        if (compareDate >= DateTime.MaxValue.Date)
            return false;

        if (this.MaxUnits <= 0 || this.Effectiveness <= 0)
            return false;

        if (this.GetWorkHoursMonday().IsZero == false)
            return true;

        if (this.GetWorkHoursTuesday().IsZero == false)
            return true;

        if (this.GetWorkHoursWednesday().IsZero == false)
            return true;

        if (this.GetWorkHoursThursday().IsZero == false)
            return true;

        if (this.GetWorkHoursFriday().IsZero == false)
            return true;

        if (this.GetWorkHoursSaturday().IsZero == false)
            return true;

        return this.GetWorkHoursSunday().IsZero == false;
    }

    /// <summary>
    /// Gets the next available work day for the given date beginning on the provided date.
    /// </summary>
    /// <param name="onDateTime">The DateTime instance containing the date that we are searching from in the future.</param>
    /// <returns>The next day that this resource is available for work.</returns>
    public virtual DateTime GetNextAvailableFutureWorkDate(DateTime onDateTime)
    {
        DateTime maxValueDate = DateTime.MaxValue.Date;
        while (onDateTime < maxValueDate)
        {
            onDateTime = onDateTime.AddDays(1).Date;

            bool foundPossibleOne = false;
            for (int i = 0; i < 7; i++)
            {
                if (this.GetWorkHoursForDay(onDateTime.DayOfWeek).IsZero == true)
                    onDateTime = onDateTime.AddDays(1);
                else
                {
                    foundPossibleOne = true;
                    break;
                }
            }

            DateTime availableDateTime = AdjustForAvailability(onDateTime);
            if (availableDateTime == onDateTime)
                return onDateTime;
            onDateTime = availableDateTime;
        }

        return onDateTime;
    }

    /// <summary>
    /// Moves the provided date past an availability edit that leaves no availability on it.
    /// </summary>
    /// <param name="onDateTime">The date to check.</param>
    /// <returns>The provided date, or the date that the blocking availability edit ends.</returns>
    public DateTime AdjustForAvailability(DateTime onDateTime)
    {
        if (this.ResourceAvailabilityRecords.Count > 0)
        {
            int index = this.ResourceAvailabilityRecords.BinarySearch(onDateTime, availabilityComparer);
            if (index >= 0)
            {
                TaskDataRow availability = this.ResourceAvailabilityRecords.GetRecordAt(index);
                if (availability.Availability == 0)
                {
                    if (availability.IsConstrained)
                        onDateTime = availability.EndDate;
                    else
                        onDateTime = DateTime.MaxValue;
                }
            }
        }

        return onDateTime;
    }

    /// <summary>
    /// Gets the nominal amount of resource availability for a given day.
    /// </summary>
    /// <param name="onDay">The DayOfWeek representing the day you are getting availability for.</param>
    /// <returns>The TimeSpan representing the resources availability.</returns>
    public Duration GetWorkHoursForDay(DayOfWeek onDay)
    {
        Duration capacity = Duration.Zero;

        switch (onDay)
        {
            case DayOfWeek.Sunday:
                capacity = this.GetWorkHoursSunday();
                break;
            case DayOfWeek.Monday:
                capacity = this.GetWorkHoursMonday();
                break;
            case DayOfWeek.Tuesday:
                capacity = this.GetWorkHoursTuesday();
                break;
            case DayOfWeek.Wednesday:
                capacity = this.GetWorkHoursWednesday();
                break;
            case DayOfWeek.Thursday:
                capacity = this.GetWorkHoursThursday();
                break;
            case DayOfWeek.Friday:
                capacity = this.GetWorkHoursFriday();
                break;
            case DayOfWeek.Saturday:
                capacity = this.GetWorkHoursSaturday();
                break;
        }

        return capacity;
    }

    /// <summary>The names of all work resources, sorted (the choices of a resource column).</summary>
    public static ArrayList GetResourceNames(ViewContext context)
    {
        ArrayList names = new ArrayList();
        foreach (Resource2 resource in ((DataSetBase)context.GetDatabase()).TableOf(DataSetBase.RecordType.WorkResourcesTable).Select((RecordSelectCriteria)null))
            names.Add(resource.ResourceName);
        names.Sort();
        return names;
    }

    /// <summary>
    /// Throws if another resource already uses the provided name.
    /// </summary>
    public virtual bool CheckUniqueResourceName(string name)
    {
        if (this.Database != null && name != null && name.Length > 0)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?"), StringDecoder.DecodeString("g"), name);
            Resource2[] matches = (Resource2[]) this.Database.TableOf(DataSetBase.RecordType.WorkResourcesTable).Select(criteria).ToArray(typeof(Resource2));
            if (matches.Length > 0)
            {
                foreach (Resource2 match in matches)
                {
                    if (!match.ResourceId.Equals(this.ResourceId))
                        throw new UserMessageException(string.Format(StringDecoder.DecodeString(""), name));
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Gets the calendar of this resource, creating one if there is none.
    /// </summary>
    public Calendar GetOrCreateCalendar()
    {
        Calendar calendar = this.Calendar;
        if (calendar == null)
        {
            calendar = new Calendar(this.Database);
            calendar.Name = this.ResourceName;
            calendar.AddRecord();
            this.CalendarId = calendar.CalendarId;
        }

        return calendar;
    }

    #endregion

    public override string ResourceName
    {
        get 
        { 
            return base.ResourceName; 
        }

        set 
        {
            string name = value.Trim();
            this.CheckUniqueResourceName(name);

            base.ResourceName = name; 
        }
    }

    public override int MaxUnits
    {
        get 
        { 
            return base.MaxUnits; 
        }

        set 
        { 
            base.MaxUnits = Math.Max(0, value);
        }
    }

    public override int Effectiveness
    {
        get
        {
            return base.Effectiveness;
        }

        set
        {
            base.Effectiveness = Math.Max(0, value);
        }
    }
    #region Work Hours

    public Duration GetWorkHoursMonday()
    {
        return new Duration(this.WorkHoursMonday);
    }

    public void SetWorkHoursMonday(Duration value)
    {
        this.WorkHoursMonday = value.UnitTotal;
    }

    public Duration GetWorkHoursTuesday()
    {
        return new Duration(this.WorkHoursTuesday);
    }

    public void SetWorkHoursTuesday(Duration value)
    {
        this.WorkHoursTuesday = value.UnitTotal;
    }

    public Duration GetWorkHoursWednesday()
    {
        return new Duration(this.WorkHoursWednesday);
    }

    public void SetWorkHoursWednesday(Duration value)
    {
        this.WorkHoursWednesday = value.UnitTotal;
    }

    public Duration GetWorkHoursThursday()
    {
        return new Duration(this.WorkHoursThursday);
    }

    public void SetWorkHoursThursday(Duration value)
    {
        this.WorkHoursThursday = value.UnitTotal;
    }

    public Duration GetWorkHoursFriday()
    {
        return new Duration(this.WorkHoursFriday);
    }

    public void SetWorkHoursFriday(Duration value)
    {
        this.WorkHoursFriday = value.UnitTotal;
    }

    public Duration GetWorkHoursSaturday()
    {
        return new Duration(this.WorkHoursSaturday);
    }

    public void SetWorkHoursSaturday(Duration value)
    {
        this.WorkHoursSaturday = value.UnitTotal;
    }

    public Duration GetWorkHoursSunday()
    {
        return new Duration(this.WorkHoursSunday);
    }

    public void SetWorkHoursSunday(Duration value)
    {
        this.WorkHoursSunday = value.UnitTotal;
    }
    #endregion
    [RecurringCalendarEvent("MaxUnitsText")]
    public virtual string MaxUnitsText
    {
        get 
        { 
            return AssignmentCodes.ToEffortString(this.MaxUnits); 
        }
        set 
        { 
            this.MaxUnits = AssignmentCodes.ToEffortOrSimpleCapacityUnits(value);
        }
    }

    [RecurringCalendarEvent("EffectivenessText")]
    public virtual string EffectivenessText
    {
        get 
        { 
            return AssignmentCodes.ToEffortString(this.Effectiveness); 
        }
        set 
        { 
            this.Effectiveness = AssignmentCodes.ToEffortOrSimpleCapacityUnits(value); 
        }
    }

    /// <summary>
    /// Gets the full name of the contact of this resource.
    /// </summary>
    [RecurringCalendarEvent("ContactFullName")]
    public virtual string ContactFullName
    {
        get
        {
            PersonContact contact = this.Contact;
            if (contact != null)
                return contact.FullNameLastFirst;

            return TextFormatter.Format(StringDecoder.DecodeString("\u0008?)5/(9?\u001E;.;\u0005\u00145\u001954.;9."), StringDecoder.DecodeString("\u001454?"));
        }
    }

    /// <summary>
    /// Gets or sets the overhead percentage for this resource. This is really just what is inverse within the maximum availability of this resource.
    /// </summary>
    public virtual int Overhead
    {
        get
        {
            return (100 * 100) - this.MaxUnits;
        }
        set
        {
            this.MaxUnits = (100 * 100) - value;
        }
    }

    /// <summary>
    /// Gets or sets a string representation of the resource overhead.
    /// </summary>
    [RecurringCalendarEvent("OverheadText")]
    public virtual string OverheadText
    {
        get
        {
            return AssignmentCodes.ToEffortString(Overhead);
        }

        set
        {
            this.Overhead = AssignmentCodes.ToEffortOrSimpleCapacityUnits(value);
        }
    }

    #region Nested Types
    public class ResourceDefaults : Resource.ResourceMarker
    { }

    /// <summary>
    /// Compares a date with a resource availability record.
    /// </summary>
    public class AvailabilityDateComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            TaskDataRow availability = y as TaskDataRow;
            if (availability != null)
                return availability.CheckDateConstraint((DateTime)x, true);

            DateTime date = (DateTime)y;
            availability = (TaskDataRow)x;
            return availability.CheckDateConstraint(date, false);
        }
    }

    #endregion
}
