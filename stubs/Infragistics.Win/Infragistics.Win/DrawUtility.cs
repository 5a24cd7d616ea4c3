// Stand-in for Infragistics.Win.DrawUtility (vendor base library, not in the tree): only the members this tree calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public static class DrawUtility
	{
		private static int cachingCount;

		/// <summary>Brackets a run of drawing; nothing is cached here, the count only pairs the calls.</summary>
		public static void BeginGraphicsCaching() { cachingCount++; }

		public static void EndGraphicsCaching() { if ( cachingCount > 0 ) cachingCount--; }

		/// <summary>In flat mode raised and inset borders become solid ones.</summary>
		public static UIElementBorderStyle AdjustBorderStyle( UIElementBorderStyle style, bool useFlatMode )
		{
			if ( !useFlatMode )
				return style;
			switch ( style )
			{
				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.RaisedSoft:
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.InsetSoft:
				case UIElementBorderStyle.Etched:
					return UIElementBorderStyle.Solid;
				default:
					return style;
			}
		}

		/// <summary>In flat mode 3D buttons become flat ones.</summary>
		public static UIElementButtonStyle AdjustedButtonStyle( UIElementButtonStyle style, bool useFlatMode )
		{
			if ( !useFlatMode )
				return style;
			switch ( style )
			{
				case UIElementButtonStyle.Button:
				case UIElementButtonStyle.Button3D:
					return UIElementButtonStyle.Flat;
				default:
					return style;
			}
		}

		public static Color Dark( Color color )
		{
			return ControlPaint.Dark( color );
		}

		/// <summary>A copy of the source area of an image drawn at a new size.</summary>
		public static Image CreateScaledImage( Image image, Size size, Rectangle sourceRect )
		{
			Bitmap bmp = new Bitmap( size.Width, size.Height );
			using ( Graphics g = Graphics.FromImage( bmp ) )
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage( image, new Rectangle( Point.Empty, size ), sourceRect, GraphicsUnit.Pixel );
			}
			return bmp;
		}
	}
}
