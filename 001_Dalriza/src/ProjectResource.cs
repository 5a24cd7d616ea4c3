using System;
using System.Data;

public class ProjectResource :
	Resource
{
	public ProjectResource(PlannerDatabase database) : base((DataSetBase) database)
	{
	}

	public ProjectResource(ProjectResource source) : base(source)
	{
	}

	public ProjectResource(DataRow row) : base (row)
	{
	}

	/// <summary>
	/// Reads a string column value from the supplied DataRow
	/// </summary>
	/// <param name="row"></param>
	/// <returns></returns>
	public static string GetNullableColumnValue(DataRow row)
	{
		return row[StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?")] as string;
	}

	/// <summary>
	/// Is true if this resource has effort available in the future
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public virtual bool HasAvailableFutureWorkEffort(DateTime date)
	{
        if (date >= DateTime.MaxValue.Date)
        {
            return false;
        }

        // Do not enumerate available effort if there is none assigned
        if (MaxUnits <= 0 || Effectiveness <= 0)
            return false;

		if (GetSunday().HasFreeWorkTime())
			return true;
		if (GetMonday().HasFreeWorkTime())
			return true;
		if (GetTuesday().HasFreeWorkTime())
			return true;
		if (GetWednesday().HasFreeWorkTime())
			return true;
		if (GetThursday().HasFreeWorkTime())
			return true;
		if (GetFriday().HasFreeWorkTime())
			return true;
		if (GetSaturday().HasFreeWorkTime())
			return true;
        return false;
	}

	/// <summary>
	/// Returns (or, in overriding classes, computes) the next available future date on which something can be done
	/// </summary>
	/// <param name="date"></param>
	public virtual DateTime GetNextAvailableFutureWorkDate(DateTime date)
	{
        DateTime maxDate = DateTime.MaxValue.Date;
        while (date < maxDate)
        {
            // Start off the future
            date = date.AddDays(1).Date;

            // Check the next seven days for work
            for (int day = 0; day < 7; day++)
            {
                // Advance if no effort on this day
                if (!GetDay(date.DayOfWeek).HasFreeWorkTime())
                {
                    date = date.AddDays(1);
                    continue;
                }

                // There is effort on this day
                break;
            }

            DateTime calendarDate = ApplyCalendarDate(date);
            if (calendarDate == date)
            {
                // Stop the check
                return date;
            }
        }
		return date;
	}

	/// <summary>
	/// Returns the supplied date
	/// </summary>
	/// <param name="date"></param>
	/// <returns></returns>
	public DateTime ApplyCalendarDate(DateTime date)
	{
        return date;
	}

	/// <summary>
	/// Automatically constructs a calendar for this resource
	/// </summary>
	/// <returns></returns>
	public Calendar GetOrCreateCalendar()
	{
		Calendar calendar = Calendar;
		if (calendar == null)
		{
			calendar = new Calendar(Database);
			calendar.Name = ResourceName;
			calendar.InitializeDefaults();
			Calendar = calendar;
		}
		return calendar;
	}

	/// <summary>
	/// Returns sorted list of resource names
	/// </summary>
	/// <param name="host"></param>
	/// <returns></returns>
	public static System.Collections.ArrayList GetResourceNames(ViewContext host)
	{
        // Create empty array
		System.Collections.ArrayList names = new System.Collections.ArrayList();
        
        // Collect resources
		System.Collections.ArrayList resources = 
			((DataSetBase) host.GetDatabase()).GetTables().GetResourceTable().Select((Dalriza.Record.RecordSelectCriteria)null);

        // Loop through all resources, adding names to the list
		foreach (ProjectResource resource in resources)
		{
			names.Add(resource.ResourceName);
		}
        
        // Sort alphabetically
		names.Sort();
		return names;
	}

	public override string ResourceName
	{
		get
		{
			return base.ResourceName;
		}
		set
		{
			string name = value.Trim();
			CheckUniqueResourceName(name);
			base.ResourceName = name;
		}
	}

	public virtual int Overhead
	{
		get
		{
			return 10000 - MaxUnits;
		}
		set
		{
			MaxUnits = 10000 - value;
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

	public class ResourceSnapshot : Resource.ResourceMarker
	{
		public ResourceSnapshot() : base()
		{
		}
	}
}
