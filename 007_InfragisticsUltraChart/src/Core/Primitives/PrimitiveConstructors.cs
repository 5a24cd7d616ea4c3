using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	public partial class Box
	{
		/// <summary>A box with its top-left corner at the point and the given size.</summary>
		public Box(Point topLeft, int width, int height)
			: this(new Rectangle(topLeft, new Size(width, height)))
		{
		}
	}

	public partial class Ellipse
	{
		/// <summary>An empty ellipse, placed later.</summary>
		public Ellipse()
		{
		}

		/// <summary>A circle of the radius around the center.</summary>
		public Ellipse(Point center, int radius)
			: this(new Point(center.X - radius, center.Y - radius), new Point(radius * 2, radius * 2))
		{
		}
	}

	public partial class Symbol
	{
		/// <summary>A symbol of the icon and size, placed later.</summary>
		public Symbol(SymbolIcon icon, SymbolIconSize iconSize)
		{
			this.icon = icon;
			this.iconSize = iconSize;
		}
	}

	public partial class DataPoint
	{
		/// <summary>A point at the origin, placed later.</summary>
		public DataPoint()
			: this(Point.Empty)
		{
		}

		/// <summary>A point at x, y.</summary>
		public DataPoint(int x, int y)
			: this(new Point(x, y))
		{
		}
	}
}
