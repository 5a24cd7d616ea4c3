using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>What an axis shows: numbers, or the items (column labels) of the data.</summary>
	internal enum AxisKind
	{
		Numeric,
		Items,
	}

	/// <summary>
	/// A 2D axis of the chart: its range of values, the visible window (scroll and scale), the
	/// mapping of values to pixels, and the line, tick marks, labels, grid lines and scroll bar
	/// it draws.
	/// </summary>
	public class Axis : Layer, IAdvanceAxis
	{
		private const int TickLength = 4;
		private const int LabelGap = 3;

		private readonly AxisNumber axisNumber;
		private readonly AxisAppearance appearance;
		private AxisKind kind = AxisKind.Numeric;
		private double minimum;
		private double maximum = 1;
		private double tickInterval;
		private object[] itemLabels = new object[0];
		private double mapMinimum;
		private double mapMaximum = 1;
		private AxisRangeType rangeType;
		private object rangeMin = 0.0;
		private object rangeMax = 1.0;
		private Rectangle plot;

		public Axis(IChartComponent component, ChartCore core, AxisNumber axisNumber, AxisAppearance appearance)
			: base(component, core)
		{
			this.axisNumber = axisNumber;
			this.appearance = appearance;
			this.LayerID = axisNumber.ToString();
		}

		public AxisNumber AxisNumber
		{
			get { return this.axisNumber; }
		}

		private bool Horizontal
		{
			get { return this.axisNumber == AxisNumber.X_Axis || this.axisNumber == AxisNumber.X2_Axis; }
		}

		private bool Visible
		{
			get { return this.appearance == null || this.appearance.Visible; }
		}

		/// <summary>Flags of what the axis draws.</summary>
		public static class DrawingStyle
		{
			/// <summary>Labels written horizontally, stacked along a vertical axis.</summary>
			public const int HorizontalText = 1;
		}

		/// <summary>The axis' DrawingStyle flags.</summary>
		public int drawingStyle
		{
			get { return this.Horizontal ? 0 : DrawingStyle.HorizontalText; }
		}

		/// <summary>The pixel where the axis starts (its minimum).</summary>
		public Point startPoint
		{
			get { return this.Horizontal ? new Point(this.plot.Left, this.plot.Bottom) : new Point(this.plot.Left, this.plot.Bottom); }
		}

		/// <summary>The pixel where the axis ends (its maximum).</summary>
		public Point endPoint
		{
			get { return this.Horizontal ? new Point(this.plot.Right, this.plot.Bottom) : new Point(this.plot.Left, this.plot.Top); }
		}

		/// <summary>The step between tick marks, in axis values.</summary>
		public double TickInterval
		{
			get { return this.tickInterval; }
		}

		public override ChartAppearance GetAppearance()
		{
			return this.appearance;
		}

		/// <summary>The chart's appearance of the axis.</summary>
		internal static AxisAppearance AppearanceOf(IChartComponent component, AxisNumber axisNumber)
		{
			if (component == null)
				return null;
			switch (axisNumber)
			{
				case AxisNumber.X_Axis: return component.GetChartAppearance(ChartAppearanceTypes.AxisX) as AxisAppearance;
				case AxisNumber.Y_Axis: return component.GetChartAppearance(ChartAppearanceTypes.AxisY) as AxisAppearance;
				case AxisNumber.X2_Axis: return component.GetChartAppearance(ChartAppearanceTypes.AxisX2) as AxisAppearance;
				case AxisNumber.Y2_Axis: return component.GetChartAppearance(ChartAppearanceTypes.AxisY2) as AxisAppearance;
				case AxisNumber.Z_Axis: return component.GetChartAppearance(ChartAppearanceTypes.AxisZ) as AxisAppearance;
				default: return component.GetChartAppearance(ChartAppearanceTypes.AxisZ2) as AxisAppearance;
			}
		}

		#region Range

		/// <summary>
		/// Takes the range from the data: the items (columns) for an item axis; for a numeric axis
		/// the data's extremes with zero, or the custom range, widened to whole steps of 1, 2 or 5
		/// times a power of ten. The tick marks then follow the tick style: every given percentage
		/// of the range (the default, 10%), every given interval, or about five steps (smart).
		/// </summary>
		internal void Setup(AxisKind kind, IChartData data)
		{
			this.kind = kind;
			if (kind == AxisKind.Items)
			{
				int count = data.GetColumnCount();
				this.itemLabels = new object[count];
				for (int c = 0; c < count; c++)
					this.itemLabels[c] = data.GetColumnLabel(c);
				this.minimum = 0;
				this.maximum = Math.Max(count - 1, 0);
				this.tickInterval = Math.Max(1, Math.Ceiling(this.TickStep(this.maximum - this.minimum, 1)));
				return;
			}

			double min = data.GetDataMin(), max = data.GetDataMax();
			if (min > max)
			{
				min = 0;
				max = 1;
			}
			if (this.appearance != null && this.appearance.RangeType == AxisRangeType.Custom)
			{
				this.rangeType = AxisRangeType.Custom;
				min = this.appearance.RangeMin;
				max = this.appearance.RangeMax;
			}
			else
			{
				if (min > 0)
					min = 0;
				if (max < 0)
					max = 0;
				if (max == min)
					max = min + 1;
				double nice = NiceStep((max - min) / 5);
				min = Math.Floor(min / nice) * nice;
				max = Math.Ceiling(max / nice) * nice;
			}
			this.minimum = min;
			this.maximum = max;
			this.rangeMin = min;
			this.rangeMax = max;
			this.tickInterval = this.TickStep(max - min, NiceStep((max - min) / 5));
		}

		// The step between tick marks over the range, by the tick style.
		private double TickStep(double range, double smart)
		{
			if (this.appearance == null || range <= 0)
				return smart;
			switch (this.appearance.TickmarkStyle)
			{
				case AxisTickStyle.Percentage:
					return this.appearance.TickmarkPercentage > 0 ? range * this.appearance.TickmarkPercentage / 100 : smart;
				case AxisTickStyle.DataInterval:
				case AxisTickStyle.Interval:
					return this.appearance.TickmarkInterval > 0 ? this.appearance.TickmarkInterval : smart;
				default:
					return smart;
			}
		}

		/// <summary>The step of 1, 2 or 5 times a power of ten nearest above the raw step.</summary>
		internal static double NiceStep(double raw)
		{
			if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw))
				return 1;
			double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			double fraction = raw / power;
			double nice = fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10;
			return nice * power;
		}

		private double WindowMin
		{
			get
			{
				double scale = this.Scale, scroll = this.Scroll;
				return this.minimum + scroll * (1 - scale) * (this.maximum - this.minimum);
			}
		}

		private double WindowMax
		{
			get { return this.WindowMin + this.Scale * (this.maximum - this.minimum); }
		}

		#endregion

		#region IAdvanceAxis

		public object Minimum
		{
			get { return this.minimum; }
			set { this.minimum = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
		}

		public object Maximum
		{
			get { return this.maximum; }
			set { this.maximum = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
		}

		public object WindowMinimum
		{
			get { return this.WindowMin; }
		}

		public object WindowMaximum
		{
			get { return this.WindowMax; }
		}

		/// <summary>The scroll position (0..1) of the visible window.</summary>
		public double Scroll
		{
			get { return this.appearance != null ? this.appearance.ScrollScale.Scroll : 0; }
			set { if (this.appearance != null) this.appearance.ScrollScale.Scroll = value; }
		}

		/// <summary>The part (0..1] of the range that is visible.</summary>
		public double Scale
		{
			get
			{
				double scale = this.appearance != null ? this.appearance.ScrollScale.Scale : 1;
				return scale <= 0 || scale > 1 ? 1 : scale;
			}
			set { if (this.appearance != null) this.appearance.ScrollScale.Scale = value; }
		}

		public double MapMinimum
		{
			get { return this.mapMinimum; }
			set { this.mapMinimum = value; }
		}

		public double MapMaximum
		{
			get { return this.mapMaximum; }
			set { this.mapMaximum = value; }
		}

		public double MapRange
		{
			get { return this.mapMaximum - this.mapMinimum; }
		}

		/// <summary>The pixel of the value: the window's minimum at MapMinimum, its maximum at MapMaximum.</summary>
		public double Map(object d_i)
		{
			double v = this.NumericOf(d_i);
			double min = this.WindowMin, max = this.WindowMax;
			if (max == min)
				return (this.mapMinimum + this.mapMaximum) / 2;
			return this.mapMinimum + (v - min) / (max - min) * (this.mapMaximum - this.mapMinimum);
		}

		public object MapInverse(double m_i)
		{
			double min = this.WindowMin, max = this.WindowMax;
			if (this.mapMaximum == this.mapMinimum)
				return min;
			return min + (m_i - this.mapMinimum) / (this.mapMaximum - this.mapMinimum) * (max - min);
		}

		public bool ItemVisible(object d_i)
		{
			double v = this.NumericOf(d_i);
			double eps = 1e-9 * Math.Max(1, Math.Abs(this.maximum - this.minimum));
			return v >= this.WindowMin - eps && v <= this.WindowMax + eps;
		}

		public object Zero
		{
			get { return Math.Min(Math.Max(0.0, this.minimum), this.maximum); }
		}

		public NumericAxisType RulerType
		{
			get { return NumericAxisType.Linear; }
		}

		public AxisRangeType RangeType
		{
			get { return this.rangeType; }
			set { this.rangeType = value; }
		}

		public object RangeMin
		{
			get { return this.rangeMin; }
			set { this.rangeMin = value; }
		}

		public object RangeMax
		{
			get { return this.rangeMax; }
			set { this.rangeMax = value; }
		}

		public double NumericOf(object d_i)
		{
			if (d_i == null)
				return 0;
			if (d_i is DateTime)
				return ((DateTime)d_i).Ticks;
			return Convert.ToDouble(d_i, CultureInfo.InvariantCulture);
		}

		public object Add(object addendum, object addendee)
		{
			return this.NumericOf(addendum) + this.NumericOf(addendee);
		}

		public object Subtract(object subtractum, object subtractee)
		{
			return this.NumericOf(subtractum) - this.NumericOf(subtractee);
		}

		public object Divide(object dividend, object divisor)
		{
			return this.NumericOf(dividend) / this.NumericOf(divisor);
		}

		public object Multiply(object multiplicand, object multiplier)
		{
			return this.NumericOf(multiplicand) * this.NumericOf(multiplier);
		}

		public int Compare(object obj1, object obj2)
		{
			return this.NumericOf(obj1).CompareTo(this.NumericOf(obj2));
		}

		#endregion

		#region Layout

		private Font LabelFont
		{
			get { return this.appearance != null && this.appearance.Labels.Font != null ? this.appearance.Labels.Font : SystemFonts.DefaultFont; }
		}

		private bool LabelsVisible
		{
			get { return this.Visible && (this.appearance == null || this.appearance.Labels.Visible); }
		}

		private bool ScrollBarVisible
		{
			get { return this.Visible && this.appearance != null && this.appearance.ScrollScale.Visible; }
		}

		private int ScrollBarSize
		{
			get { return this.ScrollBarVisible ? Math.Max(this.appearance.ScrollScale.Height, 10) : 0; }
		}

		// The room the axis takes beside the plot area for its ticks, labels and scroll bar.
		private int Room()
		{
			if (!this.Visible)
				return 0;
			if (this.appearance != null && this.appearance.Extent > 0)
				return this.appearance.Extent + this.ScrollBarSize;
			int room = TickLength + LabelGap + this.ScrollBarSize;
			if (!this.LabelsVisible)
				return room;
			if (this.Horizontal)
				return room + this.LabelFont.Height;
			int widest = 0;
			foreach (double value in this.TickValues())
				widest = Math.Max(widest, Platform.GetStringSizePixels(this.LabelText(value), this.LabelFont).Width);
			return room + widest;
		}

		/// <summary>Takes the axes' room from the area and maps both axes onto the plot area left.</summary>
		internal static Rectangle LayOut(Rectangle area, Axis x, Axis y)
		{
			int left = y.Room();
			int bottom = x.Room();
			int top = x.LabelFont.Height / 2;
			int right = x.LabelsVisible ? Platform.GetStringSizePixels(x.LabelText(x.maximum), x.LabelFont).Width / 2 + 2 : 2;
			Rectangle plot = Rectangle.FromLTRB(area.Left + left, area.Top + top, area.Right - right, area.Bottom - bottom);
			if (plot.Width < 1)
				plot.Width = 1;
			if (plot.Height < 1)
				plot.Height = 1;
			x.SetPlot(plot);
			y.SetPlot(plot);
			return plot;
		}

		private void SetPlot(Rectangle plot)
		{
			this.plot = plot;
			this.SetBounds(plot);
			if (this.Horizontal)
			{
				this.mapMinimum = plot.Left;
				this.mapMaximum = plot.Right;
			}
			else
			{
				this.mapMinimum = plot.Bottom;
				this.mapMaximum = plot.Top;
			}
		}

		// The values that get a tick mark and a label, in the visible window.
		private IList TickValues()
		{
			ArrayList values = new ArrayList();
			double step = this.tickInterval > 0 ? this.tickInterval : 1;
			double min = this.WindowMin, max = this.WindowMax;
			double first = Math.Ceiling((min - 1e-9 * step) / step) * step;
			for (double v = first; v <= max + 1e-9 * step && values.Count < 1000; v += step)
				values.Add(Math.Round(v / step) * step);
			return values;
		}

		/// <summary>
		/// The label of the value, by the axis' item format: its keywords (&lt;ITEM_LABEL&gt;,
		/// &lt;DATA_VALUE:format&gt;, ...) filled in; a format without keywords (such as a date
		/// pattern) applied to the item label or value; no format, no label.
		/// </summary>
		internal string LabelText(double value)
		{
			object item;
			if (this.kind == AxisKind.Items)
			{
				int i = (int)Math.Round(value);
				item = i >= 0 && i < this.itemLabels.Length ? this.itemLabels[i] : null;
				this.core.Environment["ITEM_LABEL"] = item;
			}
			else
			{
				item = value;
				this.core.Environment["ITEM_LABEL"] = value;
			}
			this.core.Environment["DATA_VALUE"] = value;
			string format = this.appearance != null ? this.appearance.Labels.ItemFormatString : "<ITEM_LABEL>";
			if (string.IsNullOrEmpty(format))
				return "";
			if (format.IndexOf('<') >= 0)
				return LabelFormatter.replaceKeywords(this.core.Environment, format);
			IFormattable formattable = item as IFormattable;
			return formattable != null ? formattable.ToString(format, CultureInfo.CurrentCulture) : format;
		}

		#endregion

		#region Drawing

		/// <summary>Draws the axis line, the tick marks, the labels, the grid lines and the scroll bar.</summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			if (!this.Visible)
				return;
			Color lineColor = this.appearance != null ? this.appearance.LineColor : Color.Gray;
			int thickness = this.appearance != null ? Math.Max(this.appearance.LineThickness, 1) : 1;
			GridlinesAppearance grid = this.appearance != null ? this.appearance.MajorGridLines : null;

			foreach (double value in this.TickValues())
			{
				int p = (int)Math.Round(this.Map(value));
				if (grid != null && grid.Visible)
				{
					Line gridLine = this.Horizontal ? new Line(new Point(p, this.plot.Top), new Point(p, this.plot.Bottom)) : new Line(new Point(this.plot.Left, p), new Point(this.plot.Right, p));
					gridLine.PE.Stroke = Color.FromArgb(grid.AlphaLevel, grid.Color);
					gridLine.PE.StrokeWidth = Math.Max(grid.Thickness, 1);
					gridLine.lineStyle.DrawStyle = grid.DrawStyle;
					gridLine.Path = this.Path + ".Grid";
					scene.Add(gridLine);
				}
				Line tick = this.Horizontal ? new Line(new Point(p, this.plot.Bottom), new Point(p, this.plot.Bottom + TickLength)) : new Line(new Point(this.plot.Left - TickLength, p), new Point(this.plot.Left, p));
				tick.PE.Stroke = lineColor;
				tick.PE.StrokeWidth = thickness;
				tick.Path = this.Path + ".Tick";
				scene.Add(tick);
				Text label = this.LabelsVisible ? this.MakeLabel(value, p) : null;
				if (label != null)
					scene.Add(label);
			}

			Line axisLine = this.Horizontal ? new Line(new Point(this.plot.Left, this.plot.Bottom), new Point(this.plot.Right, this.plot.Bottom)) : new Line(new Point(this.plot.Left, this.plot.Bottom), new Point(this.plot.Left, this.plot.Top));
			axisLine.PE.Stroke = lineColor;
			axisLine.PE.StrokeWidth = thickness;
			axisLine.Path = this.Path + ".Line";
			scene.Add(axisLine);

			if (this.ScrollBarVisible)
				this.AddScrollBar(scene);
		}

		private Text MakeLabel(double value, int p)
		{
			string text = this.LabelText(value);
			if (text.Length == 0)
				return null;
			LabelStyle style = new LabelStyle();
			style.Font = this.LabelFont;
			if (this.appearance != null)
				style.FontColor = this.appearance.Labels.FontColor;
			Size size = Platform.GetStringSizePixels(text, style.Font);
			Rectangle bounds;
			if (this.Horizontal)
			{
				style.HorizontalAlign = StringAlignment.Center;
				bounds = new Rectangle(p - size.Width / 2 - 1, this.plot.Bottom + TickLength + LabelGap, size.Width + 2, size.Height);
			}
			else
			{
				style.HorizontalAlign = StringAlignment.Far;
				style.VerticalAlign = StringAlignment.Center;
				bounds = new Rectangle(this.plot.Left - TickLength - LabelGap - size.Width - 1, p - size.Height / 2, size.Width + 2, size.Height);
			}
			Text label = new Text(bounds, text, style);
			label.Path = this.Path + ".Label";
			return label;
		}

		// The scroll bar below (or left of) the axis labels; its parts are primitives of this
		// layer, so clicks on them scroll and scale this axis.
		private void AddScrollBar(SceneGraph scene)
		{
			int size = this.ScrollBarSize;
			Rectangle bar = this.Horizontal
				? new Rectangle(this.plot.Left, this.outerBounds.Bottom + this.Room() - size, this.plot.Width, size)
				: new Rectangle(this.plot.Left - this.Room(), this.plot.Top, size, this.plot.Height);
			ScrollBar scrollBar = new ScrollBar(false);
			scrollBar.Orientation = !this.Horizontal;
			scrollBar.Thickness = size;
			scrollBar.Scroll = (float)this.Scroll;
			scrollBar.Scale = (float)this.Scale;
			scrollBar.P1 = new PointF(bar.Left, bar.Top);
			scrollBar.P2 = this.Horizontal ? new PointF(bar.Right, bar.Top) : new PointF(bar.Left, bar.Bottom);
			scrollBar.Layer = this;
			scrollBar.Path = this.Path + ".ScrollBar";
			scrollBar.FillSceneGraph(scene);
		}

		#endregion

		#region Static helpers

		/// <summary>The width of one of count items spread over the span less the insets.</summary>
		public static double setDataItemWidth(int count, int spacing, int startInset, int endInset, int span)
		{
			if (count <= 0)
				return 0;
			return Math.Max((double)(span - startInset - endInset) / count - spacing, 0);
		}

		/// <summary>The offset of item i of count items spread over the span less the insets.</summary>
		public static int setDataItemLinear(int count, int spacing, int startInset, int endInset, int span, int i)
		{
			if (count <= 0)
				return startInset;
			return startInset + (int)Math.Round((double)(span - startInset - endInset) * i / count);
		}

		/// <summary>The point for the value between low and high on the vertical from bottom to top.</summary>
		public static Point dataToPointLinearVertical(double low, double high, Point bottom, Point top, double value)
		{
			double f = high == low ? 0.5 : (value - low) / (high - low);
			return new Point((int)Math.Round(bottom.X + f * (top.X - bottom.X)), (int)Math.Round(bottom.Y + f * (top.Y - bottom.Y)));
		}

		/// <summary>The colour for the value between min and max, from the begin to the end colour.</summary>
		public static Color Data2ColorLinear(Color begin, Color end, double max, double min, double value)
		{
			double f = max == min ? 0 : Math.Min(Math.Max((value - min) / (max - min), 0), 1);
			return Color.FromArgb(
				(int)Math.Round(begin.A + f * (end.A - begin.A)),
				(int)Math.Round(begin.R + f * (end.R - begin.R)),
				(int)Math.Round(begin.G + f * (end.G - begin.G)),
				(int)Math.Round(begin.B + f * (end.B - begin.B)));
		}

		#endregion
	}

	/// <summary>An axis of numbers.</summary>
	public class NumericAxis : Axis
	{
		public NumericAxis(IChartComponent component, ChartCore core, AxisNumber axisNumber, LinearAxisType axisType)
			: base(component, core, axisNumber, AppearanceOf(component, axisNumber))
		{
			this.AxisType = axisType;
		}

		public LinearAxisType AxisType { get; }
	}

	/// <summary>An axis of the data's item labels.</summary>
	public class SetLabelAxis : Axis
	{
		public SetLabelAxis(IChartComponent component, ChartCore core, AxisNumber axisNumber, AxisAppearance appearance, SetLabelAxisType axisType)
			: base(component, core, axisNumber, appearance)
		{
			this.axisType = axisType;
		}

		public SetLabelAxisType axisType { get; }
	}

	/// <summary>An axis of dates and times.</summary>
	public class TimeAxis : Axis
	{
		public TimeAxis(IChartComponent component, ChartCore core, AxisNumber axisNumber, AxisAppearance appearance)
			: base(component, core, axisNumber, appearance)
		{
		}
	}

	/// <summary>A range of axis values with the step between tick marks.</summary>
	public class Interval
	{
		public object Minimum { get; set; }
		public object Maximum { get; set; }
		public double TickInterval { get; set; }
	}

	/// <summary>A numeric range widened to whole steps of 1, 2 or 5 times a power of ten.</summary>
	public class AnInterval : Interval
	{
		public double NumericMinimum
		{
			get { return (double)this.Minimum; }
		}

		public double NumericMaximum
		{
			get { return (double)this.Maximum; }
		}

		/// <summary>The range from min to max in at most the given number of steps.</summary>
		public static AnInterval GetScale(double min, double max, int segments)
		{
			AnInterval interval = new AnInterval();
			if (double.IsNaN(min) || double.IsNaN(max))
			{
				interval.Minimum = double.NaN;
				interval.Maximum = double.NaN;
				interval.TickInterval = double.NaN;
				return interval;
			}
			if (max == min)
				max = min + 1;
			double step = Axis.NiceStep((max - min) / Math.Max(segments, 1));
			interval.TickInterval = step;
			interval.Minimum = Math.Floor(min / step) * step;
			interval.Maximum = Math.Ceiling(max / step) * step;
			return interval;
		}
	}

	/// <summary>A range of dates with the unit and step between tick marks.</summary>
	public class DateTimeInterval : Interval
	{
		public AxisIntervalType IntervalType { get; set; }

		/// <summary>The range from min to max in at most the given number of steps of whole days, weeks or months.</summary>
		public static DateTimeInterval GetScale(DateTime min, DateTime max, int segments)
		{
			DateTimeInterval interval = new DateTimeInterval();
			double days = Math.Max((max - min).TotalDays, 1) / Math.Max(segments, 1);
			if (days <= 1)
			{
				interval.IntervalType = AxisIntervalType.Days;
				interval.TickInterval = 1;
			}
			else if (days <= 7)
			{
				interval.IntervalType = AxisIntervalType.Weeks;
				interval.TickInterval = 1;
			}
			else
			{
				interval.IntervalType = AxisIntervalType.Months;
				interval.TickInterval = Math.Ceiling(days / 30);
			}
			interval.Minimum = min.Date;
			interval.Maximum = max.Date.AddDays(1);
			return interval;
		}
	}
}
