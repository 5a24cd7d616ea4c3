using System;

// The text and time fields of the time chart area record: its name and description, the time of
// day it starts, how long it lasts and the weeks it is moved by from its week.
public partial class TimeChartArea
{
    [FieldMapping( "Text" )]
    public virtual string Text
    {
        get { object value = this["Text"]; return value is DBNull ? string.Empty : (string)value; }
        set { this["Text"] = value; }
    }

    [FieldMapping( "Description" )]
    public virtual string Description
    {
        get { object value = this["Description"]; return value is DBNull ? string.Empty : (string)value; }
        set { this["Description"] = value; }
    }

    /// <summary>The time of day the area starts (its date part is not used).</summary>
    [FieldMapping( "StartTime" )]
    public virtual DateTime StartTime
    {
        get { object value = this["StartTime"]; return value is DBNull ? DateTime.MinValue : Convert.ToDateTime( value ); }
        set { this["StartTime"] = value; }
    }

    public virtual bool HasStartTime
    {
        get { return !( this["StartTime"] is DBNull ); }
    }

    [FieldMapping( "Duration" )]
    public virtual TimeSpan Duration
    {
        get { object value = this["Duration"]; return value is DBNull ? TimeSpan.Zero : new TimeSpan( Convert.ToInt64( value ) ); }
        set { this["Duration"] = value.Ticks; }
    }

    [FieldMapping( "WeekOffset" )]
    public virtual int WeekOffset
    {
        get { object value = this["WeekOffset"]; return value is DBNull ? 0 : Convert.ToInt32( value ); }
        set { this["WeekOffset"] = value; }
    }
}
