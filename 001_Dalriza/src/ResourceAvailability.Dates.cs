using System;

/// <summary>The dates of an availability (or task schedule) period: its start and its end.</summary>
public partial class ResourceAvailability
{
	public virtual DateTime StartDate
	{
		get { return HasStartDate ? Convert.ToDateTime(this[2]) : DateTime.MinValue; }
		set { this[2] = value; }
	}

	public virtual DateTime EndDate
	{
		get { return HasEndDate ? Convert.ToDateTime(this[3]) : DateTime.MaxValue; }
		set { this[3] = value; }
	}
}
