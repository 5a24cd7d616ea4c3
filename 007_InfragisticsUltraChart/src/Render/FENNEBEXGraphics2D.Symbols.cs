using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Render
{
	public sealed partial class FENNEBEXGraphics2D
	{
		/// <summary>
		/// The outline of a symbol icon in a square of the icon's size at the origin: a cross for
		/// X, nothing for None, and a circle for the other icons.
		/// </summary>
		internal GraphicsPath GetSymbolIconPath(SymbolIcon icon, SymbolIconSize iconSize)
		{
			int size = (int)iconSize;
			GraphicsPath path = new GraphicsPath();
			switch (icon)
			{
				case SymbolIcon.None:
					break;
				case SymbolIcon.X:
					int arm = size / 4;
					path.AddPolygon(new Point[]
					{
						new Point(0, arm), new Point(arm, 0), new Point(size / 2, size / 2 - arm),
						new Point(size - arm, 0), new Point(size, arm), new Point(size / 2 + arm, size / 2),
						new Point(size, size - arm), new Point(size - arm, size), new Point(size / 2, size / 2 + arm),
						new Point(arm, size), new Point(0, size - arm), new Point(size / 2 - arm, size / 2),
					});
					break;
				default:
					path.AddEllipse(0, 0, size - 1, size - 1);
					break;
			}
			return path;
		}

		/// <summary>The symbol icon drawn on a transparent bitmap of the icon's size.</summary>
		internal Bitmap GetSymbolIconBitmap(SymbolIcon icon, SymbolIconSize iconSize, Color lineColor, Color fillColor)
		{
			int size = (int)iconSize;
			Bitmap bitmap = new Bitmap(size + 1, size + 1);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (GraphicsPath path = this.GetSymbolIconPath(icon, iconSize))
			using (SolidBrush fill = new SolidBrush(fillColor))
			using (Pen line = new Pen(lineColor))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillPath(fill, path);
				g.DrawPath(line, path);
			}
			return bitmap;
		}
	}
}
