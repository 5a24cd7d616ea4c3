using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>A series of points with x and y values.</summary>
	public class XYSeries : SeriesBase
	{
		private readonly XYDataPointCollection points;
		private readonly PointsDataAppearance data;

		public XYSeries() : this(null)
		{
		}

		public XYSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			this.points = new XYDataPointCollection(chartComponent);
			this.data = new PointsDataAppearance(chartComponent);
		}

		public XYDataPointCollection Points
		{
			get { return this.points; }
		}

		public override IProvideDataPoints ProvidePoints()
		{
			return this.points;
		}

		protected override SeriesDataAppearance GetDataAppearance()
		{
			return this.data;
		}

		protected override ISeries OnClone()
		{
			XYSeries clone = new XYSeries(this.ChartComponent);
			clone.Key = this.Key;
			clone.Label = this.Label;
			clone.Visible = this.Visible;
			foreach (XYDataPoint point in this.points)
				clone.points.Add(point.Clone());
			return clone;
		}
	}

	/// <summary>A series of points with x, y and z values.</summary>
	public class XYZSeries : SeriesBase
	{
		private readonly XYZDataPointCollection points;
		private readonly PointsDataAppearance data;

		public XYZSeries() : this(null)
		{
		}

		public XYZSeries(IChartComponent chartComponent) : base(chartComponent)
		{
			this.points = new XYZDataPointCollection(chartComponent);
			this.data = new PointsDataAppearance(chartComponent);
		}

		public XYZDataPointCollection Points
		{
			get { return this.points; }
		}

		public override IProvideDataPoints ProvidePoints()
		{
			return this.points;
		}

		protected override SeriesDataAppearance GetDataAppearance()
		{
			return this.data;
		}

		protected override ISeries OnClone()
		{
			XYZSeries clone = new XYZSeries(this.ChartComponent);
			clone.Key = this.Key;
			clone.Label = this.Label;
			clone.Visible = this.Visible;
			foreach (XYZDataPoint point in this.points)
				clone.points.Add(point.Clone());
			return clone;
		}
	}

	/// <summary>The data source of a series whose points are given directly.</summary>
	internal class PointsDataAppearance : SeriesDataAppearance
	{
		public PointsDataAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
		}
	}
}
