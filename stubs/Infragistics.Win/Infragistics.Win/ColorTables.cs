// Stand-in for the colour tables of Infragistics.Win (MicrosoftColorTable, Office2003ColorTable, Office2007ColorTable,
// VisualStudio2005ColorTable, XPItemColor) (vendor base library, not in the tree): only the members this tree calls.
// The colours are taken from the system colours.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The named colours of an office-like look.</summary>
	public class MicrosoftColorTable
	{
		public Color OutlookNavPaneLabelItemGradientLight { get { return ControlPaint.Light( SystemColors.Control ); } }
		public Color ToolBorder { get { return SystemColors.ControlDark; } }
		public Color TabBorderColor { get { return SystemColors.ControlDark; } }
		public Color HighlightPopupMenuItem { get { return SystemColors.Highlight; } }
		public Color ToolboxItemHotTrackingAndCheckedBackColor { get { return ControlPaint.LightLight( SystemColors.Highlight ); } }
	}

	public static class Office2003ColorTable
	{
		private static readonly MicrosoftColorTable colors = new MicrosoftColorTable();
		public static MicrosoftColorTable Colors { get { return colors; } }
	}

	public static class VisualStudio2005ColorTable
	{
		private static readonly MicrosoftColorTable colors = new MicrosoftColorTable();
		public static MicrosoftColorTable Colors { get { return colors; } }
	}

	public static class Office2007ColorTable
	{
		private static readonly MicrosoftColorTable colors = new MicrosoftColorTable();
		public static MicrosoftColorTable Colors { get { return colors; } }

		/// <summary>Raised when the colour scheme changes (the system colours are fixed here, so only subscribers are kept).</summary>
		public static event EventHandler ColorSchemeChanged;
	}

	public static class XPItemColor
	{
		/// <summary>A colour from hue (0-360), lightness and saturation (0-1).</summary>
		public static Color ColorFromHLS( float hue, float lightness, float saturation )
		{
			lightness = Math.Max( 0f, Math.Min( 1f, lightness ) );
			saturation = Math.Max( 0f, Math.Min( 1f, saturation ) );
			if ( saturation == 0f )
			{
				int g = (int)Math.Round( lightness * 255 );
				return Color.FromArgb( g, g, g );
			}
			float q = lightness < 0.5f ? lightness * ( 1 + saturation ) : lightness + saturation - lightness * saturation;
			float p = 2 * lightness - q;
			float h = hue / 360f;
			return Color.FromArgb( ToByte( p, q, h + 1f / 3 ), ToByte( p, q, h ), ToByte( p, q, h - 1f / 3 ) );
		}

		private static int ToByte( float p, float q, float t )
		{
			if ( t < 0 ) t += 1;
			if ( t > 1 ) t -= 1;
			float v;
			if ( t < 1f / 6 ) v = p + ( q - p ) * 6 * t;
			else if ( t < 0.5f ) v = q;
			else if ( t < 2f / 3 ) v = p + ( q - p ) * ( 2f / 3 - t ) * 6;
			else v = p;
			return (int)Math.Round( Math.Max( 0f, Math.Min( 1f, v ) ) * 255 );
		}
	}
}
