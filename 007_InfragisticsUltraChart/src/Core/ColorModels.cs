using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core
{
	/// <summary>The colours the chart's series and items are drawn in.</summary>
	public interface IColorModel
	{
		Color getFillColor(int column, int row, double value);
		Color getOutlineColor(int column, int row, double value);
		byte GetAlpha();
	}

	/// <summary>
	/// One colour per row (series): taken in turn from the palette, or made at random once per
	/// row when there is no palette.
	/// </summary>
	public class SimpleColorModel : IColorModel
	{
		private readonly Color[] palette;
		private readonly byte alpha;
		private readonly System.Collections.ArrayList randomColors = new System.Collections.ArrayList();

		public SimpleColorModel(Color[] palette, byte alpha)
		{
			this.palette = palette != null && palette.Length > 0 ? palette : null;
			this.alpha = alpha;
		}

		public bool GetColorByRow()
		{
			return true;
		}

		public Color getFillColor(int column, int row, double value)
		{
			Color color;
			if (this.palette != null)
				color = this.palette[Math.Abs(row) % this.palette.Length];
			else
			{
				while (this.randomColors.Count <= Math.Abs(row))
					this.randomColors.Add(Color.FromArgb(ChartCore.RANDOM.Next(0, 256), ChartCore.RANDOM.Next(0, 256), ChartCore.RANDOM.Next(0, 256)));
				color = (Color)this.randomColors[Math.Abs(row)];
			}
			return Color.FromArgb(this.alpha, color);
		}

		public Color getOutlineColor(int column, int row, double value)
		{
			Color fill = this.getFillColor(column, row, value);
			return Color.FromArgb(fill.A, fill.R * 3 / 4, fill.G * 3 / 4, fill.B * 3 / 4);
		}

		public byte GetAlpha()
		{
			return this.alpha;
		}
	}

	/// <summary>Colours from the begin to the end colour, evenly over the rows.</summary>
	public class LinearColorModel : IColorModel
	{
		private readonly Color begin;
		private readonly Color end;
		private readonly byte alpha;
		private int count;

		public LinearColorModel(Color begin, Color end, int count, byte alpha)
		{
			this.begin = begin;
			this.end = end;
			this.ItemCount = count;
			this.alpha = alpha;
		}

		/// <summary>The number of rows the colours spread over.</summary>
		public int ItemCount
		{
			get { return this.count; }
			set { this.count = Math.Max(value, 1); }
		}

		public Color getFillColor(int column, int row, double value)
		{
			Color c = Infragistics.UltraChart.Core.Layers.Axis.Data2ColorLinear(this.begin, this.end, this.count - 1, 0, row);
			return Color.FromArgb(this.alpha, c);
		}

		public Color getOutlineColor(int column, int row, double value)
		{
			return this.getFillColor(column, row, value);
		}

		public byte GetAlpha()
		{
			return this.alpha;
		}
	}
}
