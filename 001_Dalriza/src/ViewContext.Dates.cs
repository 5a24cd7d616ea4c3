using System;

/// <summary>The date the views of the model work on (today unless a view sets another).</summary>
public partial class ViewContext
{
	private DateTime currentDate = DateTime.MinValue;

	/// <summary>Sets the date the views work on (its time of day is dropped).</summary>
	public void SetCurrentDate(DateTime date)
	{
		currentDate = date.Date;
	}

	/// <summary>The present moment on the date the views work on: the clock's time on that date (today when none is set).</summary>
	public DateTime GetNow()
	{
		DateTime now = DateTime.Now;
		if (currentDate == DateTime.MinValue)
			return now;
		return currentDate + now.TimeOfDay;
	}
}
