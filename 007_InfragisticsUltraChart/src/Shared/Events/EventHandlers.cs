namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>Handles a click on a data item.</summary>
	public delegate void ChartDataClickedEventHandler(object sender, ChartDataEventArgs e);

	/// <summary>Handles the pointer moving onto a data item.</summary>
	public delegate void DataItemOverEventHandler(object sender, ChartDataEventArgs e);

	/// <summary>Handles the pointer leaving a data item.</summary>
	public delegate void DataItemOutEventHandler(object sender, ChartDataEventArgs e);

	/// <summary>Handles a drill-down into a data item.</summary>
	public delegate void DrillDownEventHandler(object sender, ChartDataEventArgs e);

	/// <summary>Handles data the chart cannot draw.</summary>
	public delegate void ChartDataInvalidEventHandler(object sender, ChartDataInvalidEventArgs e);

	/// <summary>Handles a scroll or scale change of an axis.</summary>
	public delegate void ChartScrollScaleEventHandler(object sender, ChartScrollScaleEventArgs e);

	/// <summary>Handles the drawing of one primitive.</summary>
	public delegate void ChartDrawItemEventHandler(object sender, ChartDrawItemEventArgs e);

	/// <summary>Handles a change of the 3D view.</summary>
	public delegate void ChartTransform3DEventHandler(object sender, ChartTransform3DEventArgs e);

	/// <summary>Handles the interpolation of missing values.</summary>
	public delegate void InterpolateValuesEventHandler(object sender, InterpolateValuesEventArgs e);
}

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>Handles data the chart cannot draw (message form).</summary>
	public delegate void InvalidDataEventHandler(object sender, string info);
}
