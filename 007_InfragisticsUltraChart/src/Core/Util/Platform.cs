using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Util
{
	/// <summary>Text measurement on the platform's graphics.</summary>
	public static class Platform
	{
		private static readonly Bitmap measureBitmap = new Bitmap(1, 1);
		private static readonly Graphics measureGraphics = Graphics.FromImage(measureBitmap);

		/// <summary>The size in pixels of a single-line string in the font.</summary>
		public static Size GetStringSizePixels(string text, Font font)
		{
			lock (measureGraphics)
				return Size.Ceiling(measureGraphics.MeasureString(text ?? "", font, PointF.Empty, StringFormat.GenericTypographic));
		}

		public static SizeF GetLabelSizePixels(string text, LabelStyle style)
		{
			return GetLabelSizePixels(text, style, style.Font);
		}

		public static SizeF GetLabelSizePixels(string text, LabelStyle style, Font font)
		{
			return GetLabelSizePixels(text, style, font, Rectangle.Empty);
		}

		/// <summary>
		/// The size of a label drawn in its style: wrapped to the width of the bounds when the
		/// style wraps text, and turned by the style's orientation.
		/// </summary>
		public static SizeF GetLabelSizePixels(string text, LabelStyle style, Font font, Rectangle bounds)
		{
			SizeF size;
			lock (measureGraphics)
			{
				if (style.WrapText && bounds.Width > 0)
					size = measureGraphics.MeasureString(text ?? "", font, bounds.Width);
				else
					size = measureGraphics.MeasureString(text ?? "", font);
			}
			double angle;
			switch (style.Orientation)
			{
				case TextOrientation.VerticalLeftFacing:
				case TextOrientation.VerticalRightFacing:
					return new SizeF(size.Height, size.Width);
				case TextOrientation.Custom:
					angle = Geometry.DegreeToRadian(style.RotationAngle);
					break;
				default:
					return size;
			}
			double cos = Math.Abs(Math.Cos(angle)), sin = Math.Abs(Math.Sin(angle));
			return new SizeF((float)(size.Width * cos + size.Height * sin), (float)(size.Width * sin + size.Height * cos));
		}
	}

	/// <summary>Fills label formats with values of the chart's environment.</summary>
	public static class LabelFormatter
	{
		private static readonly Regex keyword = new Regex("<([A-Z_0-9]+)(?::([^>]*))?>");

		/// <summary>
		/// Replaces each &lt;KEY&gt; or &lt;KEY:format&gt; of the format by the environment's value for
		/// KEY, formatted by the format when one is given. Unknown keys stay as they are.
		/// </summary>
		public static string replaceKeywords(Hashtable environment, string format)
		{
			if (format == null)
				return "";
			return keyword.Replace(format, delegate(Match m)
			{
				string key = m.Groups[1].Value;
				if (environment == null || !environment.ContainsKey(key))
					return m.Value;
				object value = environment[key];
				string valueFormat = m.Groups[2].Success ? m.Groups[2].Value : null;
				IFormattable formattable = value as IFormattable;
				if (valueFormat != null && formattable != null)
					return formattable.ToString(valueFormat, CultureInfo.CurrentCulture);
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			});
		}
	}

	/// <summary>Plane geometry helpers.</summary>
	public static class Geometry
	{
		public static double DegreeToRadian(double degree)
		{
			return degree * Math.PI / 180.0;
		}

		public static double RadianToDegree(double radian)
		{
			return radian * 180.0 / Math.PI;
		}

		public static bool PointInsideRectangle(Point point, Rectangle rect)
		{
			return point.X >= rect.Left && point.X <= rect.Right && point.Y >= rect.Top && point.Y <= rect.Bottom;
		}

		/// <summary>True when any two of the rectangles, each turned by the angle (degrees) about its centre, overlap.</summary>
		public static bool RectanglesCollide(float angle, RectangleF[] rectangles)
		{
			PointF[][] corners = new PointF[rectangles.Length][];
			for (int i = 0; i < rectangles.Length; i++)
				corners[i] = Corners(rectangles[i], angle);
			for (int i = 0; i < corners.Length; i++)
				for (int j = i + 1; j < corners.Length; j++)
					if (ConvexOverlap(corners[i], corners[j]))
						return true;
			return false;
		}

		private static PointF[] Corners(RectangleF r, float angle)
		{
			double a = DegreeToRadian(angle), cos = Math.Cos(a), sin = Math.Sin(a);
			float cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
			PointF[] points = { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
			for (int i = 0; i < points.Length; i++)
			{
				double dx = points[i].X - cx, dy = points[i].Y - cy;
				points[i] = new PointF((float)(cx + dx * cos - dy * sin), (float)(cy + dx * sin + dy * cos));
			}
			return points;
		}

		// Separating-axis test of two convex polygons; touching edges do not count as overlap.
		private static bool ConvexOverlap(PointF[] a, PointF[] b)
		{
			foreach (PointF[] polygon in new[] { a, b })
			{
				for (int i = 0; i < polygon.Length; i++)
				{
					PointF p1 = polygon[i], p2 = polygon[(i + 1) % polygon.Length];
					double nx = p2.Y - p1.Y, ny = p1.X - p2.X;
					double minA = double.MaxValue, maxA = double.MinValue, minB = double.MaxValue, maxB = double.MinValue;
					foreach (PointF p in a) { double d = p.X * nx + p.Y * ny; minA = Math.Min(minA, d); maxA = Math.Max(maxA, d); }
					foreach (PointF p in b) { double d = p.X * nx + p.Y * ny; minB = Math.Min(minB, d); maxB = Math.Max(maxB, d); }
					if (maxA <= minB + 1e-6 || maxB <= minA + 1e-6)
						return false;
				}
			}
			return true;
		}

		/// <summary>The point at the angle (degrees) and radius from the center.</summary>
		public static Point AngularToCartesian(Point center, double radius, double angle)
		{
			double r = DegreeToRadian(angle);
			return new Point((int)Math.Round(center.X + radius * Math.Cos(r)), (int)Math.Round(center.Y + radius * Math.Sin(r)));
		}

		/// <summary>
		/// The largest rectangle of the same aspect centred in the bounds that still fits in them
		/// once turned by the angle (degrees).
		/// </summary>
		public static RectangleF InnerBoundingBox(RectangleF bounds, double angle)
		{
			double r = DegreeToRadian(angle);
			double cos = Math.Abs(Math.Cos(r)), sin = Math.Abs(Math.Sin(r));
			double w = bounds.Width, h = bounds.Height;
			double scale = Math.Min(w / (w * cos + h * sin), h / (w * sin + h * cos));
			float iw = (float)(w * scale), ih = (float)(h * scale);
			return new RectangleF(bounds.X + (bounds.Width - iw) / 2, bounds.Y + (bounds.Height - ih) / 2, iw, ih);
		}
	}

	/// <summary>Numeric helpers.</summary>
	public static class MathFunctions
	{
		/// <summary>True when the value lies between the bounds (inclusive).</summary>
		public static bool Between(double low, double high, double value)
		{
			return value >= low && value <= high;
		}
	}

	/// <summary>A 4x4 transformation matrix of 3D points.</summary>
	[Serializable]
	public class Matrix3D
	{
		private readonly double[,] m = new double[4, 4];

		/// <summary>Makes this the identity matrix.</summary>
		public void unit()
		{
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					this.m[i, j] = i == j ? 1 : 0;
		}

		/// <summary>Scales the axes by the factors.</summary>
		public void scale(double x, double y, double z)
		{
			for (int j = 0; j < 4; j++)
			{
				this.m[0, j] *= x;
				this.m[1, j] *= y;
				this.m[2, j] *= z;
			}
		}
	}
}

namespace Infragistics.UltraChart.Core.Util
{
	using System;
	using System.Drawing;

	/// <summary>Colour helpers of the renderer.</summary>
	public static class MiscFunctions
	{
		/// <summary>The colour with each channel raised by the amount (kept within 0..255).</summary>
		public static Color BrightenColor(Color color, int amount)
		{
			return Color.FromArgb(color.A, Clamp(color.R + amount), Clamp(color.G + amount), Clamp(color.B + amount));
		}

		/// <summary>The colour moved the percentage of the way towards white.</summary>
		public static Color LightenColor(Color color, double percent)
		{
			double f = Math.Min(Math.Max(percent, 0), 100) / 100.0;
			return Color.FromArgb(color.A, Clamp((int)Math.Round(color.R + (255 - color.R) * f)), Clamp((int)Math.Round(color.G + (255 - color.G) * f)), Clamp((int)Math.Round(color.B + (255 - color.B) * f)));
		}

		private static int Clamp(int value)
		{
			return Math.Min(Math.Max(value, 0), 255);
		}
	}
}
