using System;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// The line chart: one polyline per data row (series) through the points of its columns,
	/// placed by the X axis (item) and the Y axis (value).
	/// </summary>
	public class LineLayer : ChartLayer
	{
		public LineLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		public override ChartAppearance GetAppearance()
		{
			return this.component.GetChartAppearance(ChartAppearanceTypes.Line);
		}

		/// <summary>The lines' appearance; null when the chart has none for this layer.</summary>
		protected LineChartAppearance LineAppearance
		{
			get { return this.GetAppearance() as LineChartAppearance; }
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph(scene);
			if (!this.dataIsValid)
				return;
			IAdvanceAxis x = this.Grid["X"] as IAdvanceAxis;
			IAdvanceAxis y = this.Grid["Y"] as IAdvanceAxis;
			if (x == null || y == null)
				return;

			LineChartAppearance appearance = this.LineAppearance;
			NullHandling nullHandling = appearance != null ? appearance.NullHandling : NullHandling.Zero;
			int thickness = appearance != null ? appearance.Thickness : 2;
			int rows = this.data.GetRowCount();
			int columns = this.data.GetColumnCount();
			double[] stack = new double[columns];

			for (int row = 0; row < rows; row++)
			{
				this.core.Environment["SERIES_LABEL"] = this.data.GetRowLabel(row);
				ArrayList points = new ArrayList();
				for (int column = 0; column < columns; column++)
				{
					object raw = this.data.GetObjectValue(row, column);
					if (raw == null && nullHandling == NullHandling.DontPlot)
						continue;
					double value = raw == null ? 0 : this.data.GetValue(row, column);
					if (this.Stacked)
					{
						stack[column] += value;
						value = stack[column];
					}
					if (!x.ItemVisible(column))
						continue;
					Point p = new Point((int)Math.Round(x.Map(column)), (int)Math.Round(y.Map(value)));
					DataPoint point = new DataPoint(p);
					point.Row = row;
					point.Column = column;
					point.Value = value;
					point.Layer = this;
					point.Chart = this.core.ChartType;
					point.Caps = PCaps.HitTest | PCaps.Tooltip | PCaps.Data;
					point.Path = this.Path;
					points.Add(point);
				}
				if (points.Count == 0)
					continue;

				LineStyle style = new LineStyle();
				if (appearance != null)
				{
					style.DrawStyle = appearance.DrawStyle;
					style.StartStyle = appearance.StartStyle;
					style.EndStyle = appearance.EndStyle;
					style.MidPointAnchors = appearance.MidPointAnchors;
				}
				Polyline line = this.CreateLine((DataPoint[])points.ToArray(typeof(DataPoint)), style);
				line.Row = row;
				line.Column = -1;
				line.Layer = this;
				line.Chart = this.core.ChartType;
				line.Path = this.Path;
				line.Caps = PCaps.HitTest | PCaps.Tooltip | PCaps.Skin | PCaps.Data;
				Color color = this.colorModel != null ? this.colorModel.getFillColor(0, row, 0) : Color.Black;
				line.PE = new PaintElement(color);
				line.PE.Stroke = color;
				line.PE.StrokeWidth = thickness;
				scene.Add(line);
			}
		}

		/// <summary>The line through the points; the spline and step layers draw theirs otherwise.</summary>
		protected virtual Polyline CreateLine(DataPoint[] points, LineStyle style)
		{
			return new Polyline(points, style);
		}
	}

	/// <summary>The spline chart: the line chart drawn as a smooth curve.</summary>
	public class SplineLayer : LineLayer
	{
		public SplineLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		public override ChartAppearance GetAppearance()
		{
			return this.component.GetChartAppearance(ChartAppearanceTypes.Spline);
		}

		protected override Polyline CreateLine(DataPoint[] points, LineStyle style)
		{
			Polyline line = base.CreateLine(points, style);
			line.splineTension = 0.5f;
			return line;
		}
	}

	/// <summary>The step line chart: each value held until the next item.</summary>
	public class StepLineLayer : LineLayer
	{
		public StepLineLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		public StepLineLayer(IChartComponent component, ChartCore core, bool area) : base(component, core)
		{
		}

		protected override Polyline CreateLine(DataPoint[] points, LineStyle style)
		{
			ArrayList steps = new ArrayList();
			for (int i = 0; i < points.Length; i++)
			{
				if (i > 0)
				{
					DataPoint corner = new DataPoint(new Point(points[i].point.X, points[i - 1].point.Y));
					corner.Row = points[i].Row;
					corner.Column = points[i].Column;
					steps.Add(corner);
				}
				steps.Add(points[i]);
			}
			return base.CreateLine((DataPoint[])steps.ToArray(typeof(DataPoint)), style);
		}
	}

	/// <summary>Base of the charts that plot x and y values.</summary>
	public abstract class XYChartLayer : ChartLayer
	{
		protected XYChartLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		/// <summary>
		/// The paint element of a point: its own, else its series' first, else the colour model's
		/// colour for its row (or, by column, for its column).
		/// </summary>
		protected PaintElement GetPE(Primitive prim, IDataPoint point, ISeries series, bool swapRowsAndColumns, bool byColumn)
		{
			if (point != null && point.PE != null)
				return point.PE;
			if (series != null && series.PEs != null && series.PEs.Count > 0)
				return series.PEs[0];
			int row = swapRowsAndColumns ? prim.Column : prim.Row;
			int column = swapRowsAndColumns ? prim.Row : prim.Column;
			if (this.colorModel == null)
				return new PaintElement(Color.Gray);
			PaintElement pe = new PaintElement(this.colorModel.getFillColor(column, byColumn ? column : row, 0));
			pe.Stroke = this.colorModel.getOutlineColor(column, byColumn ? column : row, 0);
			return pe;
		}

		/// <summary>Makes the shape a bubble of the radius around the center: a circle, square or (inverted) triangle.</summary>
		internal static void FixShape(PrimitiveShape primitive, BubbleShape shape, int radius, Point center)
		{
			Ellipse ellipse = primitive as Ellipse;
			if (ellipse != null)
			{
				ellipse.p1 = new Point(center.X - radius, center.Y - radius);
				ellipse.p2 = new Point(radius * 2, radius * 2);
				return;
			}
			Box box = primitive as Box;
			if (box != null)
			{
				box.rect = new Rectangle(center.X - radius, center.Y - radius, radius * 2, radius * 2);
				return;
			}
			Polygon polygon = primitive as Polygon;
			if (polygon != null)
			{
				int sign = shape == BubbleShape.InvertedTriangle ? -1 : 1;
				polygon.DataPoints = null;
				polygon.Points = new Point[]
				{
					new Point(center.X, center.Y - sign * radius),
					new Point(center.X + radius, center.Y + sign * radius),
					new Point(center.X - radius, center.Y + sign * radius),
				};
			}
		}
	}

	/// <summary>The area chart (drawn by the chart types the program uses only as needed to compile).</summary>
	public class AreaLayer : ChartLayer
	{
		public AreaLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.Area); }
	}

	public class SplineAreaLayer : ChartLayer
	{
		public SplineAreaLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.SplineArea); }
	}

	public class ParetoLayer : ChartLayer
	{
		public ParetoLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		/// <summary>Prepares the columns after the data is set; this layer draws no columns of its own.</summary>
		public void InitializeColumns() { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.Pareto); }
	}

	public class PieLayer : ChartLayer
	{
		protected double innerRadius;

		public PieLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.Pie); }

		/// <summary>The data column a pie shows: the one asked for when it exists, else the first numeric column (0 when none).</summary>
		internal static int GetPieColumnIndex(IChartData data, int columnIndex)
		{
			int columns = data != null ? data.GetColumnCount() : 0;
			if (columnIndex >= 0 && columnIndex < columns)
				return columnIndex;
			for (int c = 0; c < columns; c++)
				if (data.IsColumnNumeric(c))
					return c;
			return 0;
		}
	}

	public class PolarLayer : ChartLayer
	{
		public PolarLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		/// <summary>The centre of the plot.</summary>
		public Point CenterResolved
		{
			get { return new Point(this.outerBounds.X + this.outerBounds.Width / 2, this.outerBounds.Y + this.outerBounds.Height / 2); }
		}

		/// <summary>The radius of the plot: half the smaller side.</summary>
		public int RadiusResolved
		{
			get { return Math.Min(this.outerBounds.Width, this.outerBounds.Height) / 2; }
		}

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.Polar); }
	}

	public class RadarLayer : ChartLayer
	{
		public RadarLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.Radar); }
	}

	public class ScatterLayer : ChartLayer
	{
		public ScatterLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.Scatter); }
	}

	public class ProbabilityLayer : ChartLayer
	{
		public ProbabilityLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.Probability); }
	}

	public class GanttLayer : ChartLayer
	{
		public GanttLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.Gantt); }
	}

	public class HeatMapLayer : ChartLayer
	{
		public HeatMapLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.HeatMap); }
	}

	public class BoxChartLayer : ChartLayer
	{
		public BoxChartLayer(IChartComponent component, ChartCore core) : base(component, core) { }

		public override ChartAppearance GetAppearance() { return this.component.GetChartAppearance(ChartAppearanceTypes.BoxChart); }
	}
}
