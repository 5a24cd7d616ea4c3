using System;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	public abstract partial class HierarchicalLayer
	{
		/// <summary>
		/// Adds one slice of the funnel or pyramid: a trapezoid centred in the ruler part, from
		/// half-width radiusPrev at the top (prevPoint) to radius at the bottom (nextPoint), and,
		/// when the labels are shown, its label in the label part.
		/// </summary>
		protected void AddPart(SceneGraph scene, double radiusPrev, double radius, double prevPoint, double nextPoint,
			int row, int column, NumericDataPoint dataPoint, NumericSeries series, Rectangle rulerPart, Rectangle labelPart,
			HierarchicalChartAppearance appearance)
		{
			double center = rulerPart.Left + rulerPart.Width / 2.0;
			Point[] corners =
			{
				new Point((int)Math.Round(center - radiusPrev), (int)Math.Round(prevPoint)),
				new Point((int)Math.Round(center + radiusPrev), (int)Math.Round(prevPoint)),
				new Point((int)Math.Round(center + radius), (int)Math.Round(nextPoint)),
				new Point((int)Math.Round(center - radius), (int)Math.Round(nextPoint)),
			};
			Polygon part = new Polygon(corners);
			part.Row = row;
			part.Column = column;
			part.Value = dataPoint.Value;
			part.DataPoint = dataPoint;
			part.Series = series;
			part.Layer = this;
			part.Chart = this.ForChartType;
			part.Path = this.Path;
			part.Caps = PCaps.HitTest | PCaps.Tooltip | PCaps.Skin | PCaps.Data;
			if (dataPoint.PE != null)
				part.PE = dataPoint.PE;
			else if (this.colorModel != null)
			{
				part.PE = new PaintElement(this.colorModel.getFillColor(row, row, dataPoint.Value));
				part.PE.Stroke = this.colorModel.getOutlineColor(row, row, dataPoint.Value);
			}
			scene.Add(part);

			if (labelPart.IsEmpty || appearance == null || !appearance.Labels.Visible)
				return;
			string text = LabelFormatter.replaceKeywords(this.ChartCore.Environment, appearance.Labels.FormatString);
			int middle = (int)Math.Round((prevPoint + nextPoint) / 2);
			Size size = Platform.GetStringSizePixels(text, appearance.Labels.LabelStyle.Font);
			Rectangle bounds = new Rectangle(labelPart.Left, middle - size.Height / 2, labelPart.Width, size.Height);
			Text label = new Text(bounds, text, appearance.Labels.LabelStyle.Clone());
			label.Path = this.Path;
			scene.Add(label);
		}
	}

	/// <summary>A linear scale from a value range onto a pixel range.</summary>
	public class NumericRuler
	{
		private readonly double minimum;
		private readonly double maximum;

		public NumericRuler(double minimum, double maximum)
		{
			this.minimum = minimum;
			this.maximum = maximum;
		}

		public double MapMinimum { get; set; }
		public double MapMaximum { get; set; }

		/// <summary>The pixel of the value: the minimum at MapMinimum, the maximum at MapMaximum.</summary>
		public double Map(double value)
		{
			if (this.maximum == this.minimum)
				return this.MapMinimum;
			return this.MapMinimum + (value - this.minimum) / (this.maximum - this.minimum) * (this.MapMaximum - this.MapMinimum);
		}
	}
}
