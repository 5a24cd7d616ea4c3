using System;

// The text and time fields of the time chart area record of the week schedule (the time chart
// areas table): its name and description, the time of day it starts, how long it lasts and the
// weeks it is moved by.
public partial class TimeChartAreaRecord
{
	public virtual string Text
	{
		get { object value = this["Text"]; return value is DBNull ? string.Empty : (string)value; }
		set { this["Text"] = value; }
	}

	public virtual string Description
	{
		get { object value = this["Description"]; return value is DBNull ? string.Empty : (string)value; }
		set { this["Description"] = value; }
	}

	/// <summary>The time of day the area starts (its date part is not used).</summary>
	public virtual DateTime StartTime
	{
		get { object value = this["StartTime"]; return value is DBNull ? DateTime.MinValue : Convert.ToDateTime(value); }
		set { this["StartTime"] = value; }
	}

	public virtual TimeSpan Duration
	{
		get { object value = this["Duration"]; return value is DBNull ? TimeSpan.Zero : new TimeSpan(Convert.ToInt64(value)); }
		set { this["Duration"] = value.Ticks; }
	}

	public virtual int WeekOffset
	{
		get { object value = this["WeekOffset"]; return value is DBNull ? 0 : Convert.ToInt32(value); }
		set { this["WeekOffset"] = value; }
	}
}

// The column names of the time chart tables, for criteria and row reads.
public static class TimeChartColumnName
{
	public const string TimeChartId = "TimeChartId";
}

public static class TimeChartAreaColumnName
{
	public const string TimeChartId = "TimeChartId";
}

public partial class TimeChartEntry
{
	private void Initialize()
	{
	}
}
