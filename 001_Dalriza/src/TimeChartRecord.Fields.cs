using System;

// The key field of the time chart record (the time charts table).
public partial class TimeChartRecord
{
	[FieldMapping("TimeChartId")]
	public virtual Guid TimeChartId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}
}
