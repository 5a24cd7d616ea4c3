using System.Collections;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>A series of data points with its label, key and paint elements.</summary>
	public interface ISeries : System.ICloneable
	{
		IProvideDataPoints GetPoints();
		PaintElementCollection PEs { get; }
		string Label { get; set; }
		string Key { get; set; }
	}

	/// <summary>Indexed access to a series' data points.</summary>
	public interface IProvideDataPoints
	{
		IDataPoint this[int index] { get; set; }
		int Count { get; }
		int IndexOf(IDataPoint point);
	}

	/// <summary>One point of a series.</summary>
	public interface IDataPoint
	{
		PaintElement PE { get; set; }
		string Label { get; set; }
	}

	/// <summary>Labels of series and of the items within each series.</summary>
	public interface IProvideGroupedLabels
	{
		int GetItemCountSeries(int seriesIndex);
		string GetItemLabel(int seriesIndex, int itemIndex);
		string GetSeriesLabel(int seriesIndex);
		int SeriesCountTotal { get; }
		int ItemCountTotal { get; }
	}

	/// <summary>Data whose columns can be left out of the chart.</summary>
	public interface IChartDataFilter
	{
		int GetFilteredColumnNumber(int column);
		void IncludeColumn(int column, bool include);
	}

	/// <summary>A chart that gathers small values into one "others" point.</summary>
	public interface IPointsInOthers
	{
		IDataPoint OthersPoint { get; set; }
		IList PointsInOthers { get; }
	}
}
