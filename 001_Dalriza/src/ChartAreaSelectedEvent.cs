using System;

/// <summary>
/// Tells which area of a time chart was chosen (clicked or activated) in the chart.
/// </summary>
public class ChartAreaSelectedEvent : EventArgs
{
	private readonly object area;

	public ChartAreaSelectedEvent(object area)
	{
		this.area = area;
	}

	/// <summary>The area record chosen.</summary>
	public object a()
	{
		return area;
	}
}
