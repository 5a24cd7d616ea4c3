using System;

// The fields of the time chart area record (the time chart areas table): its id, the time chart
// and result area it belongs to, its label and the weekday it stands for.
public partial class TimeChartArea
{
    [FieldMapping( "TimeChartAreaId" )]
    public virtual Guid TimeChartAreaId
    {
        get { return RecordFieldValues.GetGuid( this[0] ); }
        set { this[0] = value; }
    }

    [FieldMapping( "TimeChartId" )]
    public virtual Guid TimeChartId
    {
        get { return RecordFieldValues.GetGuid( this[1] ); }
        set { this[1] = RecordFieldValues.SetGuid( value ); }
    }

    [FieldMapping( "ResultAreaId" )]
    public virtual Guid ResultAreaId
    {
        get { return RecordFieldValues.GetGuid( this[2] ); }
        set { this[2] = RecordFieldValues.SetGuid( value ); }
    }

    [FieldMapping( "LabelDataId" )]
    public virtual Guid LabelDataId
    {
        get { return RecordFieldValues.GetGuid( this[3] ); }
        set { this[3] = RecordFieldValues.SetGuid( value ); }
    }

    [FieldMapping( "Weekday" )]
    public virtual DayOfWeek Weekday
    {
        get
        {
            object value = this["Weekday"];
            return value is DBNull ? DayOfWeek.Sunday : (DayOfWeek)Convert.ToInt32( value );
        }
        set { this["Weekday"] = (int)value; }
    }
}
