using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>An image a box is drawn with instead of its paint element.</summary>
	public class SkinElement
	{
		public SkinElement(Image image, SkinTile tile)
		{
			this.Image = image;
			this.Tile = tile;
		}

		public Image Image { get; }
		public SkinTile Tile { get; }
	}

	/// <summary>A set of skin elements.</summary>
	public abstract class ASkin
	{
		public SkinElement[] Elements { get; protected set; }
	}

	/// <summary>
	/// The ten elements of a scroll bar (arrow boxes, thumb, ends, scale buttons): cut from a
	/// sheet of ten equal cells side by side, or drawn plainly when there is no sheet.
	/// </summary>
	public class ScrollBarSkin : ASkin
	{
		private const int Count = 10;

		public ScrollBarSkin(Bitmap sheet)
		{
			this.Elements = new SkinElement[Count];
			for (int i = 0; i < Count; i++)
				this.Elements[i] = new SkinElement(sheet != null ? Cut(sheet, i) : Draw(i), SkinTile.Stretched);
		}

		private static Image Cut(Bitmap sheet, int i)
		{
			int w = sheet.Width / Count;
			return sheet.Clone(new Rectangle(i * w, 0, w, sheet.Height), sheet.PixelFormat);
		}

		// Plain elements: 0-3 arrow boxes (up, down, left, right), 4-5 thumbs, 6-7 track,
		// 8 the plus (zoom in) and 9 the minus (zoom out) button.
		private static Image Draw(int i)
		{
			Bitmap image = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(image))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				bool track = i == 6 || i == 7;
				g.Clear(track ? SystemColors.ScrollBar : SystemColors.Control);
				if (!track)
					g.DrawRectangle(SystemPens.ControlDark, 0, 0, 15, 15);
				Brush mark = SystemBrushes.ControlText;
				switch (i)
				{
					case 0: g.FillPolygon(mark, new[] { new Point(8, 4), new Point(12, 10), new Point(4, 10) }); break;
					case 1: g.FillPolygon(mark, new[] { new Point(4, 6), new Point(12, 6), new Point(8, 12) }); break;
					case 2: g.FillPolygon(mark, new[] { new Point(4, 8), new Point(10, 4), new Point(10, 12) }); break;
					case 3: g.FillPolygon(mark, new[] { new Point(6, 4), new Point(12, 8), new Point(6, 12) }); break;
					case 8: g.FillRectangle(mark, 4, 7, 8, 2); g.FillRectangle(mark, 7, 4, 2, 8); break;
					case 9: g.FillRectangle(mark, 4, 7, 8, 2); break;
				}
			}
			return image;
		}
	}
}
