using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


// Contains all structures and draw routines that may depend on WinForms
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;

namespace Infragistics.UltraChart.Render
 {
	#region FENNEBEXGraphics2D		
	public sealed partial class FENNEBEXGraphics2D : IDisposable 
	{
        #region Other

        #region Dispose
        /// <summary>
        /// Releases the surface wrapper and whichever shared pen, brush or path is still held. Each
        /// field is checked for null because a draw call may never have assigned it. The system's
        /// transparent brush, which a draw may leave in the fill brush, is shared and stays.
        /// </summary>
        public void Dispose()
        {
            // Only call dispose if instance was created.
            //
            if (this.graphics != null)
                this.graphics.Dispose();

            if (this.linePen != null)
                this.linePen.Dispose();

            if (this.fillBrush != null && this.fillBrush != Brushes.Transparent)
                this.fillBrush.Dispose();

            if (this.drawPath != null)
                this.drawPath.Dispose();

            if (this.fillPen != null)
                this.fillPen.Dispose();
        }
        #endregion

        #endregion

        #region Variables

        internal const int MAX_UNIT = 1073741951;
        internal const int MIN_UNIT = -1073741951;
        internal const float FONT_SIZE_MINIMUM = 6.5f;
        internal const float FONT_SIZE_MAXIMUM = 100f;

        private GraphicsImage graphics;
        private Pen linePen;
        private Brush fillBrush;
        private GraphicsPath drawPath;
        private Pen fillPen;

        bool _ClippingText = false;

		private SvgContainer svgContainer = null;
		private FlashContainer flashContainer = null;

		private bool useClip = false;
		private Rectangle clipRect;

		/// <summary>
		/// This is the StringFormat Parser.
		/// </summary>
		StringFormatParser formatParser = new StringFormatParser();

		#endregion

		#region Properties

		private bool ClippingText
		{
			get
			{
				return this._ClippingText;
			}
			set
			{
				this._ClippingText = value;
			}
		}

		internal SvgContainer SvgContainer
		{
			get
			{
				return this.svgContainer;
			}
			set
			{
				this.svgContainer = value;
			}
		}

		internal FlashContainer FlashContainer 
		{
			get 
			{
				return this.flashContainer;
			}
			set 
			{
				this.flashContainer = value;
			}
		}

		/// <summary>
		/// The Graphics object that we are rendering to
		/// </summary>
		
		public System.Drawing.Graphics G
		{
			// The surface type is picked from whichever container is set when this setter runs:
			// SVG first, then Flash, then a plain bitmap. The containers must therefore be
			// assigned before G; setting a container later does not change the surface that was
			// already created.
			set
			{
                if (this.svgContainer != null)
				{
					this.graphics = new GraphicsSvg();
				
				    // set svg container on graphicssvg
                    ((GraphicsSvg)this.graphics).SvgContainer = this.svgContainer;
				}
				else if(this.flashContainer != null)
				{
					this.graphics = new GraphicsFlash();

					// set flash container on graphicsflash
					((GraphicsFlash)this.graphics).FlashContainer = this.flashContainer;
				}
				else
				{
					this.graphics = new GraphicsImage();
				}

				//set graphics object on GraphicsImage		
				this.graphics.Graphics = value;
			}
		}

		
		#endregion // Properties
		#region Methods

		#region GetLinePen
		/// <summary>
		/// This static method creates a one-off pen with the desired features.
		/// </summary>
		/// <param name="lineColor">The color of the line.</param>
		/// <param name="thickness">The thickness of the line.</param>
		/// <param name="lineStyle">A set of attributes for dictating how lines should look.</param>
		/// <returns>The desired pen.</returns>
		public static Pen GetLinePen(Color lineColor, int thickness, LineStyle lineStyle)
		{
			// A null style falls back to a default LineStyle, so callers may pass null.
			if (lineStyle == null)
			{
				lineStyle = new LineStyle();
			}

			Pen pen = new Pen(lineColor, thickness);

			// Draw styles and cap styles with no matching case keep the Pen defaults, which are a
			// solid line and flat caps.
			switch (lineStyle.DrawStyle)
			{
				case LineDrawStyle.Dash:
					pen.DashStyle = DashStyle.Dash;
					break;

				case LineDrawStyle.DashDot:
					pen.DashStyle = DashStyle.DashDot;
					break;

				case LineDrawStyle.DashDotDot:
					pen.DashStyle = DashStyle.DashDotDot;
					break;

				case LineDrawStyle.Dot:
					pen.DashStyle = DashStyle.Dot;
					break;
			}

			switch (lineStyle.StartStyle)
			{
				case LineCapStyle.ArrowAnchor:
					pen.StartCap = LineCap.ArrowAnchor;
					break;

				case LineCapStyle.DiamondAnchor:
					pen.StartCap = LineCap.DiamondAnchor;
					break;

				case LineCapStyle.Flat:
					pen.StartCap = LineCap.Flat;
					break;

				case LineCapStyle.Round:
					pen.StartCap = LineCap.Round;
					break;

				case LineCapStyle.RoundAnchor:
					pen.StartCap = LineCap.RoundAnchor;
					break;

				case LineCapStyle.Square:
					pen.StartCap = LineCap.Square;
					break;

				case LineCapStyle.SquareAnchor:
					pen.StartCap = LineCap.SquareAnchor;
					break;

				case LineCapStyle.Triangle:
					pen.StartCap = LineCap.Triangle;
					break;
			}

			switch (lineStyle.EndStyle)
			{
				case LineCapStyle.ArrowAnchor:
					pen.EndCap = LineCap.ArrowAnchor;
					break;

				case LineCapStyle.DiamondAnchor:
					pen.EndCap = LineCap.DiamondAnchor;
					break;

				case LineCapStyle.Flat:
					pen.EndCap = LineCap.Flat;
					break;

				case LineCapStyle.Round:
					pen.EndCap = LineCap.Round;
					break;

				case LineCapStyle.RoundAnchor:
					pen.EndCap = LineCap.RoundAnchor;
					break;

				case LineCapStyle.Square:
					pen.EndCap = LineCap.Square;
					break;

				case LineCapStyle.SquareAnchor:
					pen.EndCap = LineCap.SquareAnchor;
					break;

				case LineCapStyle.Triangle:
					pen.EndCap = LineCap.Triangle;
					break;
			}

			return pen;
		}

		/// <summary>
		/// creates a pen with the desired opacity set
		/// </summary>
		/// <param name="lineColor">line color</param>
		/// <param name="thickness">line thickness</param>
		/// <param name="lineStyle">line style</param>
		/// <param name="opacity">opacity</param>
		/// <returns>pen</returns>
		public static Pen GetLinePen(Color lineColor, int thickness, LineStyle lineStyle, byte opacity)
		{
			// Only the alpha is replaced. The RGB comes from lineColor, and any alpha lineColor
			// carried is discarded.
			Pen pen = GetLinePen(lineColor, thickness, lineStyle);
			pen.Color = Color.FromArgb(opacity, pen.Color.R, pen.Color.G, pen.Color.B);
			return pen;
		}
		#endregion // GetPen

		#region Draw(*)

		#region Draw(Wedge w)

		/// <summary>
		/// Draws a pie section, or donut segment
		/// </summary>
		/// <param name="w">PPE containing information about painting the segment</param>
		public void Draw(Wedge w)
		{
			// The radius is raised to at least 1 so the bounding square passed to the arc and pie
			// calls is never zero-sized.
			if (w.Radius < 1)
			{
				w.Radius = 1;
			}

			int width = 2 * w.Radius;
			float startAngle = w.startAngle;
			float sweepAngle = w.angleSweep;

			if(w.RadiusInner > 0)
			{
				// BEGIN SVG PRIMITIVE
				// draw the outside arc
				drawPath = new GraphicsPath();
				// For a donut segment, the outer arc is swept forward and the inner arc backward
				// from the end angle. After CloseFigure this gives one closed ring-sector outline
				// rather than two separate arcs.
				drawPath.AddArc(w.Center.X - w.Radius, w.Center.Y - w.Radius, width, width, startAngle, sweepAngle);
				drawPath.AddArc(w.Center.X - w.RadiusInner, w.Center.Y - w.RadiusInner, 2 * w.RadiusInner, 2 * w.RadiusInner, startAngle + sweepAngle, -sweepAngle);
				drawPath.CloseFigure();

				//outline drawing
				if (w.PE.Stroke.A > 0)
				{
					Color c = Color.FromArgb(w.PE.StrokeOpacity, w.PE.Stroke);
					using (Pen p = GetLinePen(c, w.PE.StrokeWidth, w.lineStyle))
					{
						this.graphics.DrawPath(p, drawPath);
					}
				}

				// Every time PE is non-null we have to create new fillBrush. Otherwise
				// when FillGradientStyle == Raise we'll draw around the slice rather
				// then disk sector.
				//
				if (w.PE != null)
				{
					this.fillBrush = PaintElement.GetBrush(w.PE, drawPath);

					// Brushes.Transparent is a shared static brush, so it is compared by reference
					// and filling is skipped.
					if (this.fillBrush != Brushes.Transparent)
						this.graphics.FillPath(this.fillBrush, drawPath);

					// CustomBrush brushes belong to the paint element and are reused, so they are
					// not disposed here. The same rule appears after every fill in this class.
					if (w.PE.ElementType != PaintElementType.CustomBrush)
						this.fillBrush.Dispose();
				}
				else
				{
					// NOT Checking for Image anymore!
					if (this.fillBrush != null)
						this.fillBrush.Dispose();
				}
				// END SVG PRIMITIVE
			}
			else
			{
				// outlining
				if(w.PE.Stroke.A > 0)
				{
					// A full sweep of 360 or more is outlined as an ellipse, so no radius lines
					// are drawn from the centre.
					if(w.angleSweep >= 360)
					{
						// BEGIN SVG PRIMITIVE
						Color c = Color.FromArgb(w.PE.StrokeOpacity, w.PE.Stroke);
						using (Pen p = GetLinePen(c, w.PE.StrokeWidth, w.lineStyle))
						{
						this.graphics.DrawEllipse(p, w.Center.X - w.Radius, w.Center.Y - w.Radius, width, width);
						}
						// END SVG PRIMITIVE
					}
					else
					{
						// BEGIN SVG PRIMITIVE
						Color c = Color.FromArgb(w.PE.StrokeOpacity, w.PE.Stroke);
						using (Pen p = GetLinePen(c, w.PE.StrokeWidth, w.lineStyle))
						{
							this.graphics.DrawPie(p, w.Center.X - w.Radius, w.Center.Y - w.Radius, width, width, w.startAngle, w.angleSweep);
						}
						// END SVG PRIMITIVE
					}
				}


				// Every time PE is non-null we have to create new fillBrush. Otherwise
				// when FillGradientStyle == Raise we'll draw around the slice rather
				// then disk sector.
				//
				if (w.PE != null)
				{
                    this.fillBrush = PaintElement.GetBrush(w.PE, w.GetBounds());

                    if (this.fillBrush != Brushes.Transparent)
						this.graphics.FillPie(this.fillBrush, w.Center.X - w.Radius, w.Center.Y - w.Radius, width, width, 
							w.startAngle, w.angleSweep);

					if (w.PE.ElementType != PaintElementType.CustomBrush)
						this.fillBrush.Dispose();
				}
				else
				{
					// NOT Checking for Image anymore!
					if (this.fillBrush != null)
						this.fillBrush.Dispose();
				}
			}

			if(w.PE != null)
			{
				if(w.PE.FillGradientStyle == GradientStyle.Raise)
				{
					// The Raise highlight rebuilds the same wedge or ring outline so the highlight
					// brush gets the shape's bounds.
					this.drawPath = new GraphicsPath();
					
					if(w.RadiusInner > 0)
					{
						this.drawPath.AddArc(w.Center.X - w.Radius, w.Center.Y - w.Radius, width, width, startAngle, sweepAngle);
						this.drawPath.AddArc(w.Center.X - w.RadiusInner, w.Center.Y - w.RadiusInner, 2 * w.RadiusInner, 2 * w.RadiusInner, startAngle + sweepAngle, -sweepAngle);
						this.drawPath.CloseFigure();
					}
					else
					{
						this.drawPath.AddPie(w.Center.X - w.Radius, w.Center.Y - w.Radius, width, width, 
							w.startAngle, w.angleSweep);
					}

					Color InitialColor = Color.FromArgb(w.PE.FillOpacity, w.PE.Fill);
					// The brighten amount is a fifth of the average channel. For example, fill
					// (150, 90, 60) averages 100, giving a brighten amount of 20.
					int ond3 = (InitialColor.R + InitialColor.G + InitialColor.B) / 3;
					int brightval = (ond3 / 5);
					// Do not create a seperate PE for this - just create any gradient
					// using the standard linear gradient technique.
					this.fillBrush = PaintElement.GetHilightBrush(w.PE, drawPath, 
						MiscFunctions.BrightenColor(InitialColor, brightval));					

					// The clip is narrowed to the ring path because FillPie would otherwise also
					// cover the donut hole. The previous clip is put back right after.
					Region clip = this.graphics.Clip;
					this.graphics.SetClip(drawPath);
					this.graphics.FillPie(this.fillBrush, w.Center.X - w.Radius, w.Center.Y - w.Radius, width, width, 
						w.startAngle, w.angleSweep);

					this.graphics.Clip = clip;
					this.drawPath.Dispose();
					this.fillBrush.Dispose();
				}
			}
		}

		#endregion

		#region Draw(Text t)

		/// <summary>
		/// Draws a Text primitive
		/// </summary>
		/// <param name="t">text primitive</param>
		public void Draw(Text t)
		{
			// A non-empty size is drawn into its bounds. A fully empty rectangle draws nothing. A
			// zero size at a non-zero location is treated as an anchor point.
			if (t.bounds.Size != Size.Empty)
			{
				this.DrawWithBounds(t);
				return;
			}
			else if (t.bounds == Rectangle.Empty)
			{
				// Same as old functionality
				//
				return;
			}

			this.DrawWithoutBounds(t);
			return;
		}
		#endregion

		#region DrawWithoutBounds(Text t)

		/// <summary>
		/// Draws a text primitive
		/// </summary>
		///<param name="t">text primitive</param>
		public void DrawWithoutBounds(Text t)
		{
			Point loc = t.bounds.Location;

			// A missing label style is replaced on the primitive itself, so the default persists
			// for later draws.
			if(t.labelStyle == null)
			{
				t.labelStyle = new LabelStyle();
			}

			bool flip = t.labelStyle.Flip;
			int angle = t.labelStyle.RotationAngle;

			// The orientation presets override Flip and RotationAngle. Other orientations keep the
			// custom values from the style.
			switch(t.labelStyle.Orientation)
			{
				case TextOrientation.VerticalLeftFacing:
					flip = true;
					angle = -90;
					break;

				case TextOrientation.VerticalRightFacing:
					flip = false;
					angle = -90;
					break;

				case TextOrientation.Horizontal:
					flip = false;
					angle = 0;
					break;
			}



			StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces);
			SizeF textBounds = this.graphics.MeasureString(t.GetTextString(), t.labelStyle.Font, 10000, stringFormat);

			// The {1,0,-1} table turns Near, Center and Far into a half-width shift, which makes
			// loc the left edge, the centre or the right edge of the text. For example, with a
			// width of 80, textX is loc.X, loc.X-40 or loc.X-80.
			int hoffset = (int)(textBounds.Width * (new int[]{1,0,-1})[(int)t.labelStyle.HorizontalAlign] / 2);
			int voffset = (int)(textBounds.Height * (new int[]{1,0,-1})[(int)t.labelStyle.VerticalAlign] / 2);

			int textX = (int)(loc.X + hoffset - textBounds.Width / 2);
			int textY = (int)(loc.Y + voffset - textBounds.Height / 2);

			System.Drawing.Graphics g;
			GraphicsState savedState;

			// Note required but simpler than creating new path out of it
			// We need to rotate string around center point because
			// the text point is given to us relative to answer this we 
			// cannot be sure of where the location point is, thus
			// we have to translate the rotation to the center.
			//
			using (Matrix matrix = new Matrix())
			{
				// These steps rotate about loc: move loc to the origin, rotate, move back, then
				// add the Dx/Dy offset. The order matters because each step is appended after the
				// previous one.
				matrix.Translate(-loc.X, -loc.Y);
				matrix.Rotate(-angle, MatrixOrder.Append);
				matrix.Translate(loc.X, loc.Y, MatrixOrder.Append);
				matrix.Translate(t.labelStyle.Dx, t.labelStyle.Dy, MatrixOrder.Append);

				Point bcenter = new Point((int)(textX + textBounds.Width / 2), (int)(textY + textBounds.Height / 2));

				// The text centre is transformed so a flip can turn the text about its own centre
				// after rotation.
				Point[] points = new Point[]{bcenter, loc};
				matrix.TransformPoints(points);

				if(flip)
				{
					Matrix m2 = new Matrix();
					try
					{
						int xx = points[0].X;
						int yy = points[0].Y;

						m2.Translate(-xx, -yy, MatrixOrder.Append);
						// The extra 180 degree turn about the rotated centre puts upside-down text
						// the right way up without moving it.
						m2.Rotate(180, MatrixOrder.Append);
						m2.Translate(xx, yy, MatrixOrder.Append);

						matrix.Multiply(m2, MatrixOrder.Append);
					}
					finally
					{
						if (m2 != null)
							m2.Dispose();
					}
				}

				//Apply Matrix.
				//
				g = this.graphics.Graphics;

				// The surface state is saved when a Graphics exists and restored at the end, so
				// this label's rotation does not carry into later primitives.
				if (g != null)
					savedState = g.Save();
				else
					savedState = null;

				// The transform is prepended so the label's rotation applies before any transform
				// already set on the surface, such as one from a GraphicsContext.
				this.graphics.MultiplyTransform(matrix, MatrixOrder.Prepend);
			}
			
			#region SVG Template ReverseText

			String outputString;

			if (t.labelStyle.ReverseText)
			{
				char[] arr = t.GetTextString().ToCharArray();
				Array.Reverse(arr);
				outputString = new String(arr); 
			}
			else
				outputString = t.GetTextString();

			#endregion

			Brush brush;
			// Without a paint element the font colour is used as a solid brush. With one, a
			// transparent or empty fill is replaced by the font colour on the element itself.
			if (t.PE == null || t.labelStyle == null)
				brush = new SolidBrush(t.labelStyle.FontColor);
			else
			{
				if (t.PE.Fill == Color.Transparent || t.PE.Fill == Color.Empty)
					t.PE.Fill = t.labelStyle.FontColor;

				SizeF size;

				size = Platform.GetStringSizePixels(outputString, t.labelStyle.Font);

				brush = PaintElement.GetBrush(t.PE, new Rectangle(new Point(textX, textY), 
					new Size((int)size.Width, (int)size.Height)));
			}

			// Text that is not clipped is drawn with the clip cleared, then the saved clip is
			// restored.
			Region saveClip = this.graphics.Clip;

			if (!t.labelStyle.ClipText)
				this.graphics.ResetClip();

			this.graphics.DrawString(outputString, t.labelStyle.Font, brush, textX, textY);
			this.graphics.Clip = saveClip;

			if (t.PE == null || t.PE.ElementType != PaintElementType.CustomBrush)
				brush.Dispose();

			if(g != null)
				g.Restore(savedState);

		}
		#endregion

		#region DrawWithBounds(Text t)
		/// <summary>
		/// Draws a Text primitive using bounds (without scaling)
		/// </summary>
		public void DrawWithBounds(Text t)
		{
			// Bounds one pixel or less in either direction are not drawn at all.
			if (t.bounds.Width <= 1 || t.bounds.Height <= 1)
				return;

			// Calc anchor location
			// depending on the horizontal and vertical alignments we will have
			// to offset the bounding rectangle on both axes, of both the rect
			// and the text
			Point loc = t.bounds.Location;

			bool flip = t.labelStyle.Flip;
			int angle = t.labelStyle.RotationAngle;

			switch(t.labelStyle.Orientation)
			{
				case TextOrientation.VerticalLeftFacing:
					flip = true;
					angle = -90;
					break;

				case TextOrientation.VerticalRightFacing:
					flip = false;
					angle = -90;
					break;

				case TextOrientation.Horizontal:
					flip = false;
					angle = 0;
					break;
			}

			// Calc the center point before rotation
			// This is done so that we always have the same point of origin
			// which is different then the usual origin of the bounding rectangle
			Rectangle bounds = t.bounds;
			// The centre is taken from the unrotated bounds, so rotation and flip always turn
			// about the same point whatever the angle.
			int cx = loc.X + bounds.Width / 2;
			int cy = loc.Y + bounds.Height / 2;

			System.Drawing.Graphics g;
			GraphicsState savedState;

			using (Matrix matrix = new Matrix())
			{
				// Rotation and flipping around center point of the string with bounding
				// 
				matrix.RotateAt(-angle, new PointF(cx, cy), MatrixOrder.Append);

				matrix.Translate(t.labelStyle.Dx, t.labelStyle.Dy, MatrixOrder.Append);

				if (flip)
				{
					Matrix m2 = new Matrix();

					try
					{
						m2.RotateAt(180, new PointF(cx, cy), MatrixOrder.Append);

						matrix.Multiply(m2, MatrixOrder.Append);
					}
					finally
					{
						if (m2 != null)
							m2.Dispose();
					}
				}


				//Apply Matrix						
				g = this.graphics.Graphics;

				if (g != null)
					savedState = g.Save();
				else
					savedState = null;

				this.graphics.MultiplyTransform(matrix, MatrixOrder.Prepend);
			}

			StringFormat stringFormat;
			stringFormat = new StringFormat();
			StringFormatFlags flags = 0;

			if (!t.labelStyle.WrapText)
				flags |= StringFormatFlags.NoWrap;

			stringFormat.Trimming = t.labelStyle.Trimming;

			// NoClip is used when ClipText is off so text may spill outside its layout rectangle.
			if (!t.labelStyle.ClipText)
				flags |= StringFormatFlags.NoClip;

			stringFormat.Alignment = t.labelStyle.HorizontalAlign;
			stringFormat.LineAlignment = t.labelStyle.VerticalAlign;

			stringFormat.FormatFlags = flags;

			// Best fit replaces labelStyle.Font before drawing, so the new size stays on the style
			// for later draws.
			if (t.labelStyle.FontSizeBestFit)
			{
				this.ScaleFontBestFit(t);
			}

			// use the rounded inner bounding box of the rotated bounds as the layout rect
			bounds = Rectangle.Round(Geometry.InnerBoundingBox(bounds, angle));
			
			Region saveClip = this.graphics.Clip;

			if (this.ClippingText || t.labelStyle.ClipText)
			{
				// The new clip is intersected with the current clip bounds so clipping a label
				// never widens the drawable area.
				if (this.graphics.graphics != null)
					graphics.SetClip(Rectangle.Intersect(bounds, Rectangle.Truncate(graphics.graphics.ClipBounds)));
				else
					graphics.SetClip(bounds);
			}

			Brush brush;
			if (t.PE == null)
			{
				brush = new SolidBrush(t.labelStyle.FontColor);	
			}
			else
			{
				// A transparent fill takes the font colour unless the element is a custom brush,
				// which has its own paint.
				if (t.PE.Fill == Color.Transparent && t.PE.ElementType != PaintElementType.CustomBrush)
					t.PE.Fill = t.labelStyle.FontColor;

				brush = PaintElement.GetBrush(t.PE, bounds);
			}
		
			#region SVG Template ReverseText

			String outputString;

			if (t.labelStyle.ReverseText)
			{
				char[] arr = t.GetTextString().ToCharArray();
				Array.Reverse(arr);
				outputString = new String(arr); 
			}
			else
				outputString = t.GetTextString();

			#endregion

			#region WR23970

			if (brush != Brushes.Transparent)
				this.graphics.DrawString(outputString, t.labelStyle.Font, brush, bounds, stringFormat);

            #endregion // WR23970

			if (t.PE == null || t.PE.ElementType != PaintElementType.CustomBrush)
				brush.Dispose();

			this.graphics.Clip = saveClip;
			if(g != null)
				g.Restore(savedState);
		}
		#endregion

        #region FindBestFitFont

        /// <summary>
        /// Returns the best fit font for a given text primitive within its defined bounds using a 
        /// minimum size of 6.5 and maximum size of 100.
        /// </summary>
        /// <param name="t">The text primitive.</param>
        /// <returns>The recalculated font.</returns>
        internal static Font FindBestFitFont(Text t)
        {
            return FENNEBEXGraphics2D.FindBestFitFont(t, FONT_SIZE_MINIMUM, FONT_SIZE_MAXIMUM);
        }

        /// <summary>
        /// Returns the best fit font for a given text primitive within its defined bounds using the 
        /// given minimum and maximum size.
        /// </summary>
        /// <param name="t">The text primitive.</param>
        /// <param name="minimumSize">The smallest font size allowed.</param>
        /// <param name="maximumSize">The largest font size allowed.</param>
        /// <returns>The recalculated font.</returns>
        internal static Font FindBestFitFont(Text t, float minimumSize, float maximumSize)
        {
            GraphicsImage graphics = new GraphicsImage();
            Font font = FENNEBEXGraphics2D.FindBestFitFont(t, graphics, minimumSize, maximumSize);

            graphics.Dispose();

            return font;
        }

        /// <summary>
        /// Returns the best fit font for a given text primitive within its defined bounds using the
        /// minimum size of 6.5 and maximum size of 100.
        /// </summary>
        /// <param name="graphics">The graphics element to use as the render surface.</param>
        /// <param name="t">The text primitive.</param>
        /// <returns>The recalculated font.</returns>
        private static Font FindBestFitFont(Text t, GraphicsImage graphics)
        {
            return FENNEBEXGraphics2D.FindBestFitFont(t, graphics, FONT_SIZE_MINIMUM, FONT_SIZE_MAXIMUM);
        }

        /// <summary>
        /// Returns the best fit font for a given text primitive within its defined bounds.
        /// </summary>
        /// <param name="graphics">The graphics element to use as the render surface.</param>
        /// <param name="t">The text primitive.</param>
        /// <param name="minimumSize">The smallest font size allowed.</param>
        /// <param name="maximumSize">The largest font size allowed.</param>
        /// <returns>The recalculated font.</returns>
        private static Font FindBestFitFont(Text t, GraphicsImage graphics, float minimumSize, float maximumSize)
        {
            // size starts as the current font size in points, read from a copy so the style's font
            // is left alone.
            LabelStyle style = t.GetLabelStyle();

            Font font = style.Font;
            float size;

            using (Font sizeFont = new Font(style.Font, style.Font.Style))
            {
                size = sizeFont.SizeInPoints;
            }

            // check for an empty bounds
            if (t.bounds.Width > 0 && t.bounds.Height > 0)
            {
                // get the label size in pixels
                SizeF sf;
                using (Font testingFont = new Font(style.Font, style.Font.Style))
                {
                    sf = Platform.GetLabelSizePixels(t.GetTextString(), t.labelStyle, testingFont);
                }
                bool canBeBigger = true;
                Rectangle r = t.bounds;
                float targX = r.Width;
                float testWidth = targX;
                float targY = r.Height;
                // Text narrower than 85% of the bounds width may grow. For example, a width of 200
                // makes 170 the growth threshold.
                float testWidthChunk1 = targX - targX * 0.15f;
                double chunkRatio = 0.6;

                // wrap support
                if (style.WrapText)
                {
                    TextOrientation to = style.Orientation;
                    int lineCount;
                    switch (to)
                    {
                        case TextOrientation.Horizontal:
                            // With wrapping, the capacity is the width times the number of whole
                            // lines that fit. For example, bounds 200x50 with 15 px lines give 3
                            // lines, a capacity of 600 and a lower band of 360. Text between 360
                            // and 600 wide is left at its current size.
                            lineCount = (int)(Math.Floor(targY / sf.Height));
                            testWidth = targX * lineCount;
                            testWidthChunk1 = (int)(testWidth * chunkRatio);
                            if (sf.Width < testWidth && sf.Width > testWidthChunk1)
                            {
                                canBeBigger = false;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Shrinking is considered only when the text is not already inside the wrap band
                // and overflows the width or height.
                bool canBeSmaller = (canBeBigger && (sf.Width > testWidth || sf.Height > targY));
                if (canBeSmaller)
                {
                    Font testFont = style.Font;
                    // while too big, shrink, then compare, until small enough and 
                    // loop no more than 40 iterations
                    for (int i = 0; i < 40; i++)
                    {
                        // Each step shrinks the size by 15% and never goes below minimumSize.
                        // Starting at 100, 40 steps would reach about 0.15, so the minimum is
                        // always reached before the loop ends.
                        size -= size * 0.15f;
                        size = Math.Max(size, minimumSize);
                        Font newFont = new Font(testFont.FontFamily, size, testFont.Style);
                        sf = Platform.GetLabelSizePixels(t.GetTextString(), t.labelStyle, newFont);
                        
                        font = newFont;
                        testFont = newFont;

                        if (style.WrapText)
                        {
                            int lineCount = (int)(Math.Floor(targY / sf.Height));
                            // While resizing, one tenth of the width is taken off the wrapped
                            // capacity as a margin.
                            testWidth = targX * lineCount - (int)(targX * 0.10);
                            testWidthChunk1 = (int)(testWidth * chunkRatio);

                            if (sf.Width < testWidth)
                                break;
                        }
                        else if (size <= minimumSize || sf.Width <= testWidth && sf.Height <= targY)
                        {
                            break;
                        }
                    }
                }
                else if (canBeBigger && sf.Width < testWidthChunk1)
                {
                    // increase the size exponentially, no more than 20 iterations
                    Font testFont = style.Font;

                    for (int i = 0; i < 20; i++)
                    {
                        // Each growth step adds 15%. The loop ends as soon as the next size would
                        // pass maximumSize, so the last accepted font is always within range.
                        size += size * 0.15f;
                        
                        if (size > maximumSize)
                            break;
                        
                        Font newFont = new Font(testFont.FontFamily, size, testFont.Style);
                        sf = Platform.GetLabelSizePixels(t.GetTextString(), t.labelStyle, newFont);

                        if (style.WrapText)
                        {
                            int lineCount = (int)(Math.Floor(targY / sf.Height));
                            testWidth = targX * lineCount - (int)(targX * 0.10);
                            testWidthChunk1 = (int)(testWidth * chunkRatio);

                            if (sf.Width < testWidth && sf.Width > testWidthChunk1)
                            {
                                font = newFont;
                                if (testFont != null && testFont != style.Font)
                                    testFont.Dispose();

                                break;
                            }
                        }
                        else if (sf.Width < testWidth && sf.Height <= targY)
                        {
                            font = newFont;
                            if (testFont != null && testFont != style.Font)
                                testFont.Dispose();
                        }
                    }
                }
            }

            // check if we have a valid size - if not clamp it into the allowed range
            float testSize;
            using (Font fontTest = new Font(font, font.Style))
            {
                testSize = fontTest.SizeInPoints;
            }

            // The final font is clamped into [minimumSize, maximumSize]. This covers a starting
            // font that was already out of range when no resizing happened.
            if (testSize < minimumSize || testSize > maximumSize)
            {
                Font tRet = font;

                font = new Font(font.FontFamily, Math.Min(maximumSize, Math.Max(minimumSize, testSize)), font.Style);

                tRet.Dispose();
            }

            return font;
        }

		/// <summary>
		/// Scales font to fit in bounds
		/// </summary>
		private void ScaleFontBestFit(Text t)
		{
			// The label's font is replaced in place, so the fitted size persists on the style.
			t.labelStyle.Font = FindBestFitFont(t, this.graphics);
		}

        #endregion // FindBestFitFont

        #region Draw(Polyline polyline)
        /// <summary>
		/// Draws a polyline with given color, thickness and linestyle
		/// </summary>
		public void Draw(Polyline polyline)
		{
			// A stroke width below 1 draws nothing, including single points.
			if (polyline.PE.StrokeWidth < 1)
				return;

			// Any open container element is closed first, so this polyline's output is not nested
			// inside the previous primitive.
			if (this.svgContainer != null)
			{
				//Force all previous elements to close
				this.SvgContainer.ClosePrimitiveValues();
			}

			if (this.flashContainer != null)
			{
				//Force all previous elements to close
				this.FlashContainer.ClosePrimitiveValues();
			}

			Color linecolor = Color.FromArgb(polyline.PE.StrokeOpacity, polyline.PE.Stroke);
			Color fillcolor = Color.FromArgb(polyline.PE.FillOpacity, polyline.PE.Fill);

			this.linePen = GetLinePen(linecolor, polyline.PE.StrokeWidth, polyline.lineStyle);
			// The fill pen is one pixel thinner than the stroke. When its colour is visible it is
			// used instead of the line pen.
			this.fillPen = GetLinePen(fillcolor, polyline.PE.StrokeWidth - 1, polyline.lineStyle);

			// A single point is drawn as a filled disc four stroke widths across. For example, a
			// stroke width of 2 gives an 8 px disc centred on the point.
			if (polyline.points != null && polyline.points.Length == 1)
			{
				using (SolidBrush b = new SolidBrush(fillcolor))
				{
					graphics.FillEllipse(b, polyline.points[0].point.X - polyline.PE.StrokeWidth * 2, polyline.points[0].point.Y - polyline.PE.StrokeWidth * 2, polyline.PE.StrokeWidth * 4, polyline.PE.StrokeWidth * 4);
				}
			}
			else if(polyline.lineStyle.MidPointAnchors)
			{
				Point[] mdlpnts = new Point[polyline.points.Length];
				for(int i = 0; i < polyline.points.Length - 1; i++)
				{
					if(polyline.splineTension == 0)
					{
						if(this.fillPen != null)
							if(this.fillPen.Color.A > 0)
							{
								this.graphics.DrawLine(this.fillPen, polyline.points[i].point, polyline.points[i + 1].point);
								continue;
							}
						if(this.linePen != null)
							this.graphics.DrawLine(this.linePen, polyline.points[i].point, polyline.points[i + 1].point);
					}
					else
					{
						mdlpnts[i] = polyline.points[i].point;
						// With midpoint anchors and a spline, small circles mark each anchor. The
						// first point is skipped unless the curve is closed.
						if(i != 0 || polyline.ClosedCurve)
							this.graphics.DrawEllipse(this.linePen, mdlpnts[i].X - 2, mdlpnts[i].Y - 2, 4, 4);
					}
				}

				if(polyline.splineTension > 0)
				{
					this.drawPath = new GraphicsPath();
					
					if(polyline.ClosedCurve)
					{
						// Piggy backing on list object to remove last point - only in this scenario
						//
						ArrayList list = new ArrayList(mdlpnts);
						// For a closed curve the last slot is dropped, because AddClosedCurve adds
						// the closing segment itself.
						list.RemoveAt(list.Count - 1);
						drawPath.AddClosedCurve((Point[]) list.ToArray(typeof(Point)), polyline.splineTension);
					}
					else
					{
						// we are dealing with an object-reference model which requires the initial allocation of the refered list.
						mdlpnts[polyline.points.Length - 1] = polyline.points[polyline.points.Length - 1].point;
						this.drawPath.AddCurve(mdlpnts, polyline.splineTension);
					}

					if(this.fillPen != null && this.fillPen.Color.A > 0)
						this.graphics.DrawPath(this.fillPen, this.drawPath);
					else if(this.linePen != null)
						this.graphics.DrawPath(this.linePen, this.drawPath);

					this.drawPath.Dispose();
				}

				// For SVG and Flash, each data point gets an invisible 8 px disc tagged with that
				// point. The last point is handled together with the second-to-last segment.
				for(int i = 0; i < polyline.points.Length - 1; i++)
				{
					if(this.svgContainer != null)
					{
						Point[] sp = new Point[polyline.points.Length];
						sp[i] = polyline.points[i].point;

						this.SvgContainer.SetPrimitiveValues(polyline.points[i]);
						this.graphics.FillEllipse(new SolidBrush(Color.Transparent), sp[i].X - 4, sp[i].Y - 4, 8, 8);
						this.SvgContainer.ClosePrimitiveValues();

						if(i == polyline.points.Length - 2)
						{
							sp[i] = polyline.points[i + 1].point;

							this.SvgContainer.SetPrimitiveValues(polyline.points[i + 1]);
							this.graphics.FillEllipse(new SolidBrush(Color.Transparent), sp[i].X - 4, sp[i].Y - 4, 8, 8);
							this.SvgContainer.ClosePrimitiveValues();
						}
					}

					if(this.flashContainer != null)
					{
						Point[] sp = new Point[polyline.points.Length];
						sp[i] = polyline.points[i].point;

						this.FlashContainer.SetPrimitiveValues(polyline.points[i]);
						this.graphics.FillEllipse(new SolidBrush(Color.Transparent), sp[i].X - 4, sp[i].Y - 4, 8, 8);
						this.FlashContainer.ClosePrimitiveValues();

						if(i == polyline.points.Length - 2)
						{
							sp[i] = polyline.points[i + 1].point;

							this.FlashContainer.SetPrimitiveValues(polyline.points[i + 1]);
							this.graphics.FillEllipse(new SolidBrush(Color.Transparent), sp[i].X - 4, sp[i].Y - 4, 8, 8);
							this.FlashContainer.ClosePrimitiveValues();
						}
					}
				}
			}
			else
			{
				// Null points are compacted out, so the line joins neighbouring non-null points
				// across any gaps.
				int numPoints = 0;

				for(int i = 0; i < polyline.points.Length; i++)
					if(polyline.points[i] != null)
						numPoints ++;

				Point[] points = new Point[numPoints];
				int nullBypass = 0;
				for(int i = 0; i < polyline.points.Length; i++)
				{
					if(polyline.points[i] != null)
					{
						points[nullBypass] = polyline.points[i].point;
						nullBypass++;
					}
				}

				if(polyline.splineTension == 0)
				{
					if(this.fillPen != null && this.fillPen.Color.A > 0)
						this.graphics.DrawLines(this.fillPen, points);
					else if(this.linePen != null)
						this.graphics.DrawLines(this.linePen, points);
				}
				else if(points.Length > 1)
				{
					this.drawPath = null;

					try
					{
						this.drawPath = new GraphicsPath();
						this.drawPath.AddCurve(points, polyline.splineTension);
						if(this.fillPen != null && this.fillPen.Color.A > 0)
							this.graphics.DrawPath(this.fillPen, this.drawPath);
						else if(this.linePen != null)
							this.graphics.DrawPath(this.linePen, this.drawPath);
					}
					catch { } // ignore
					finally
					{
						if (this.drawPath != null)
							this.drawPath.Dispose();
					}
				}
			}

			if (this.linePen != null)
				this.linePen.Dispose();

			if (this.fillPen != null)
				this.fillPen.Dispose();
		}
		#endregion

		#region Draw(Polygon poly)

		/// <summary>
		/// Draws a polygon primitive
		/// </summary>
		/// <param name="poly">the polygon primitive</param>
		public void Draw(Core.Primitives.Polygon poly)
		{
			// draw the path described by the points object
			Point[] points = poly.Points;
			this.drawPath = new GraphicsPath();

			if(points == null)
			{
				if(poly.DataPoints == null)
					return;

				int length = poly.DataPoints.Length;

				// With a flat bottom and a spline, the last two data points are left out of the
				// curve and joined by a straight line instead.
				if(poly.flatBottom && poly.splineTension != 0)
					length -= 2;

				points = new Point[length];

				for (int x = 0; x < points.Length; x++)
					points[x] = poly.DataPoints[x].point;

				drawPath.AddCurve(points, poly.splineTension);


				// Polar and radar charts close from the first data point to the last. Other charts
				// draw the straight base between the last two points.
				if(poly.Chart == ChartType.PolarChart || poly.Chart == ChartType.RadarChart)
					drawPath.AddLine(poly.DataPoints[0].point, poly.DataPoints[poly.DataPoints.Length - 1].point);
				else
					drawPath.AddLine(poly.DataPoints[poly.DataPoints.Length - 2].point, 
						poly.DataPoints[poly.DataPoints.Length - 1].point);
			}

			if(poly.PE.Stroke != Color.Transparent)
			{
				Color SOutC = Color.FromArgb(poly.PE.StrokeOpacity, poly.PE.Stroke);
				using(this.linePen = GetLinePen(SOutC, poly.PE.StrokeWidth, poly.lineStyle))
					if(poly.splineTension == 0)
						this.graphics.DrawPolygon(this.linePen, points);
					else
						this.graphics.DrawPath(this.linePen, this.drawPath);
			}

			// When only Points were given and no spline path was built, the fill path is made from
			// those points.
			if(this.drawPath.PointCount == 0 && poly.Points != null && poly.Points.Length > 0)
				this.drawPath.AddLines(poly.Points);
			
			if(poly.PE.ElementType == PaintElementType.Image)
			{
				// Image fills use the path's integer bounds rather than the path itself.
				RectangleF rf = this.drawPath.GetBounds();
				Rectangle bounds = new Rectangle((int)rf.X, (int)rf.Y, (int)rf.Width, (int)rf.Height);
				this.fillBrush = PaintElement.GetBrush(poly.PE, bounds);
			}
			else
				this.fillBrush = PaintElement.GetBrush(poly.PE, this.drawPath);

			if(poly.splineTension == 0)
			{
				using (GraphicsPath test = new GraphicsPath())
				{
					test.AddPolygon(points);
					test.FillMode = FillMode.Winding;

					RectangleF ras = test.GetBounds();

					// Polygons whose bounds are 1 px or less in width or height are not filled.
					if(ras.Width > 1 && ras.Height > 1)
						if(poly.PE != null && poly.PE.ElementType == PaintElementType.Image && poly.PE.FillImage != null)
							this.FillImageBrush(poly, ras);
						else
							this.graphics.FillPath(this.fillBrush, test);
				}
			}
			else
				if(this.fillBrush != Brushes.Transparent)
				if(poly.PE != null && poly.PE.ElementType == PaintElementType.Image && poly.PE.FillImage != null)
					this.FillImageBrush(poly, this.drawPath.GetBounds());
				else
					this.graphics.FillPath(this.fillBrush, this.drawPath);

			if(poly.PE == null || poly.PE.ElementType != PaintElementType.CustomBrush)
				this.fillBrush.Dispose();

			this.drawPath.Dispose();
		}

		#endregion // Draw(polygon)

		#region Draw(Symbol)
		/// <summary>
		/// Draws a symbol
		/// </summary>
		/// <param name="sym">the symbol</param>
		public void Draw(Symbol sym)
		{
			Color LineColor = Color.FromArgb(sym.PE.StrokeOpacity, sym.PE.Stroke);
			Color fillColor = Color.FromArgb(sym.PE.FillOpacity, sym.PE.Fill);
			Bitmap bitmap = this.GetSymbolIconBitmap(sym.icon, sym.iconSize, LineColor, fillColor);
			this.DrawBitmap(this.graphics, bitmap, sym.point);
			bitmap.Dispose();
			if(this.SvgContainer != null || this.FlashContainer != null)
			{
				GraphicsPath path = new GraphicsPath();
				// For SVG and Flash, a vector copy of the icon is drawn as well. It is shifted so
				// its top-left sits half an icon size above and left of the point.
				path = this.GetSymbolIconPath(sym.icon, sym.iconSize);
				using (Matrix m = new Matrix())
				{
					m.Translate(sym.point.X - (int)sym.iconSize / 2, sym.point.Y - (int)sym.iconSize / 2);
					path.Transform(m);
				}
				using (SolidBrush sb = new SolidBrush(fillColor))
				{
					this.graphics.FillPath(sb, path);
				}

				using (Pen p = new Pen(LineColor))
				{
					this.graphics.DrawPath(p, path);
				}
			}
		}
		#endregion

		#region DrawBitmap
		private void DrawBitmap(GraphicsImage g, Bitmap bitmap, Point centerPoint)
		{
			if(bitmap != null)
			{
				ImageAttributes im = new ImageAttributes();
				// Pixels in the symbol mask colour are keyed out so the bitmap background stays
				// transparent.
				im.SetColorKey(Symbol.MaskColor, Symbol.MaskColor);
				// Half the width is used for both offsets, so the bitmap is centred as if it were
				// square.
				int h_o2 = bitmap.Width / 2;
				Rectangle rect = new Rectangle(centerPoint.X - h_o2, centerPoint.Y - h_o2, bitmap.Width, bitmap.Height);
				g.DrawImage(bitmap, rect, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, im);
			}
		}
		#endregion

		#region Draw(PointSet PointSet)

		/// <summary>
		/// Draws a collection of points of interest with a user specified icon
		/// </summary>
		public void Draw(PointSet PointSet)
		{
			if(PointSet.icon == SymbolIcon.None)
				return;

			Bitmap bitmap = null;
			GraphicsPath path = new GraphicsPath();
			if(this.svgContainer != null || this.flashContainer != null)
			{
				if(PointSet.icon != SymbolIcon.None)
					path = this.GetSymbolIconPath(PointSet.icon, PointSet.iconSize);
			}

			if(PointSet.icon != SymbolIcon.None)
			{
				Color LineColor = Color.FromArgb(PointSet.PE.StrokeOpacity, PointSet.PE.Stroke);
				Color fillColor = Color.FromArgb(PointSet.PE.FillOpacity, PointSet.PE.Fill);
				bitmap = this.GetSymbolIconBitmap(PointSet.icon, PointSet.iconSize, LineColor, fillColor);
			}

			if(bitmap != null)
			{
				for(int i = 0; i < PointSet.points.GetLength(0); i++)
				{
					// skip null values
					if (PointSet.points[i] == null || PointSet.points[i].Visible == false )
						continue;
	
					if(this.SvgContainer != null || this.flashContainer != null)
					{
						// BEGIN SVG PRIMITIVE
						if(this.svgContainer != null)
						{
							this.SvgContainer.SetPrimitiveValues(PointSet.points[i]);
						}
						else if(this.flashContainer != null)
						{
							flashContainer.SetPrimitiveValues(PointSet.points[i]);
						}

						Color LineColor = Color.FromArgb(PointSet.PE.StrokeOpacity, PointSet.PE.Stroke);
						Color fillColor = Color.FromArgb(PointSet.PE.FillOpacity, PointSet.PE.Fill);

						int h_o2 = bitmap.Width / 2;
						Rectangle rect = new Rectangle(PointSet.points[i].point.X - h_o2, PointSet.points[i].point.Y - h_o2, bitmap.Width, bitmap.Height);
						
						// The shared icon path is moved to each point and then moved back, so it
						// can be reused for every point without rebuilding it.
						using (Matrix m = new Matrix())
						{
							m.Translate(rect.X, rect.Y);
							path.Transform(m);
						}

						using (SolidBrush sb = new SolidBrush(fillColor))
						{
							this.graphics.FillPath(sb, path);
						}

						using (Pen p = new Pen(LineColor))
						{
							this.graphics.DrawPath(p, path);
						}

						using (Matrix m = new Matrix())
						{
							m.Translate(-rect.X, -rect.Y);
							path.Transform(m);
						}

						// END SVG PRIMITIVE
					}
					else
						this.DrawBitmap(this.graphics, bitmap, PointSet.points[i].point);
				}
			}
			else if(PointSet.character.ToString().Length > 0 && PointSet.font != null)
			{
				string str = PointSet.character.ToString();
				SizeF size = this.graphics.MeasureString(str, PointSet.font);

				Brush brush = PaintElement.GetBrush(PointSet.PE, new Rectangle(PointSet.point, new Size((int)size.Width, (int)size.Height)));
				// The measured size is halved so each character is centred on its point.
				size.Height /= 2; size.Width /= 2;

				for(int i = 0; i < PointSet.points.GetLength(0); i++)
				{
					// skip null values
					if (PointSet.points[i] == null || PointSet.points[i].Visible == false )
						continue;
					
					this.graphics.DrawString(str, PointSet.font, brush, PointSet.points[i].point.X - size.Width, PointSet.points[i].point.Y - size.Height);
				}

				brush.Dispose();
			}
			else // draw as circles with a radius of 3 pixels
			{
				Brush brush = new SolidBrush(Color.Black);
				for(int i = 0; i < PointSet.points.GetLength(0); i++)
				{
					// skip null values
					if (PointSet.points[i] == null || PointSet.points[i].Visible == false )
						continue;

					// Without an icon or character, each point becomes a 3 px black dot whose
					// top-left corner is at the point.
					this.graphics.FillEllipse(brush, PointSet.points[i].point.X, PointSet.points[i].point.Y, 3, 3);
				}
				brush.Dispose();
			}
			}
		#endregion

		#region Draw(Line l)

		/// <summary>
		/// Draws a line
		/// </summary>
		public void Draw(Line l)
		{
			Point p0 = l.p1;
			Point p1 = l.p2;

			Pen linePen = null;

			// For these end caps, a horizontal line's end is pulled back left by the stroke width
			// and a vertical line's end is moved down by it. For example, with width 3, an end at
			// x=100 becomes x=97.
			if((l.lineStyle.EndStyle == LineCapStyle.DiamondAnchor) ||
				(l.lineStyle.EndStyle == LineCapStyle.Flat) || 
				(l.lineStyle.EndStyle == LineCapStyle.RoundAnchor) ||
				(l.lineStyle.EndStyle == LineCapStyle.Square) || 
				(l.lineStyle.EndStyle == LineCapStyle.SquareAnchor) ||
				(l.lineStyle.EndStyle == LineCapStyle.Triangle))
			{
				if(p0.Y == p1.Y)
					p1.X -= l.PE.StrokeWidth;

				if(p0.X == p1.X)
					p1.Y += l.PE.StrokeWidth;
			}

			if (l.PE.Stroke != Color.Transparent)
			{
				if (l.PE.StrokeWidth > 0)
				{
					linePen = GetLinePen(Color.FromArgb(l.PE.StrokeOpacity, l.PE.Stroke), l.PE.StrokeWidth, l.lineStyle);

					try
					{
						this.graphics.DrawLine(linePen, p0, p1);
					}
					catch(Exception)
					{}
					linePen.Dispose();
				}
			}

			// Solid lines with a fill colour get an inner line one pixel thinner, drawn over the
			// stroke. Strokes of 1 px or less get no inner line.
			if ((l.PE.Fill != Color.Transparent) && (l.lineStyle.DrawStyle == LineDrawStyle.Solid))
			{
				int pensize = l.PE.StrokeWidth - 1;
				if(pensize > 0)
				{
					Color FillLineColor = Color.FromArgb(l.PE.FillOpacity, l.PE.Fill);
					linePen = GetLinePen(FillLineColor, pensize, l.lineStyle);
					this.graphics.DrawLine(linePen, p0.X, p0.Y, p1.X, p1.Y);
					linePen.Dispose();
				}
			}
		}
		#endregion // Draw(Line)

		#region Draw(Core.Primitives.ChartImage)

		/// <summary>
		/// Draws a chart image
		/// </summary>
		/// <param name="chartImage">The chart image primitive</param>
		public void Draw(Core.Primitives.ChartImage chartImage)
		{
			Image image = chartImage.image;

			switch(chartImage.FitStyle)
			{
				case ImageFitStyle.Tiled:
					WrapMode wrap = WrapMode.Tile;
					if(chartImage.PE != null)
						wrap = chartImage.PE.ImageWrapMode;
					TextureBrush tb = new TextureBrush(image, wrap);
					this.graphics.FillRectangle(tb, chartImage.bounds);
					tb.Dispose();
					break;

				case ImageFitStyle.StretchedFit:
					this.graphics.DrawImage(chartImage.image, 
						chartImage.bounds,
						0, 0, 
						chartImage.image.Width, 
						chartImage.image.Height,
						GraphicsUnit.Pixel);
					break;

				case ImageFitStyle.Centered:
					// A centred image larger than its bounds gets a negative offset. It is then
					// clipped to the bounds, and the previous clip is restored.
					int x = chartImage.bounds.Left + (chartImage.bounds.Width / 2) - (chartImage.image.Width / 2);
					int y = chartImage.bounds.Top + (chartImage.bounds.Height / 2) - (chartImage.image.Height / 2);
					int width = Math.Min(chartImage.bounds.Width, chartImage.image.Width);
					int height = Math.Min(chartImage.bounds.Height, chartImage.image.Height);
					Region saveClip = this.graphics.Clip;
					this.graphics.SetClip(chartImage.bounds);
					this.graphics.DrawImageUnscaled(chartImage.image, new Rectangle(x, y, width, height));
					this.graphics.SetClip(saveClip, CombineMode.Replace);
					break;
			}
		}
		#endregion

		#region Draw(Infragistics.UltraChart.Core.Primitives.GraphicsContext gc)

		/// <summary>
		/// Draws the graphics context
		/// </summary>
		/// <param name="gc">The graphics context</param>
		public void Draw(Infragistics.UltraChart.Core.Primitives.GraphicsContext gc)
		{
			// The order matters: the clip is reset first, then a clip path or clip rectangle is
			// applied. The rectangle is also stored so Box drawing can intersect with it.
			if (gc.GetResetClip())
			{
				this.graphics.ResetClip();
				this.useClip = false;
			}

			if (gc.ClipPath != null)
			{
				this.graphics.SetClip(gc.ClipPath);
			}
			else
			{
				Rectangle theRect = gc.GetClipBounds();
			
				if(theRect.Width > 0 && theRect.Height > 0)
				{
					this.graphics.SetClip(theRect);
					this.clipRect = theRect;
					this.useClip = true;
				}
			}

			if (gc.ApplyRenderingMode())
				this.graphics.SmoothingMode = gc.GetRenderingMode();

			if (gc.ResetTransform)
			{
				this.graphics.ResetTransform();
			}

			if (gc.Transform != null)
			{
				// The context transform is appended after any transform already on the surface.
				this.graphics.MultiplyTransform(gc.Transform, MatrixOrder.Append);
			}

			this.ClippingText = gc.ClipText;
		}
		
		#endregion // Draw(Infragistics.UltraChart.Core.Primitives.GraphicsContext gc)

		#region Draw(Ellipse e)

		/// <summary>
		/// Draws an ellipse
		/// </summary>
		/// <param name="e">The ellipse primitive</param>
		public void Draw(Ellipse e)
		{
			Color linecolor = Color.FromArgb(e.PE.StrokeOpacity, e.PE.Stroke);

			if(linecolor != Color.Transparent)
			{
				this.linePen = GetLinePen(linecolor, e.PE.StrokeWidth, e.lineStyle);
				
				try
				{
					// Bug 913 - Somehow it might be possible that an empty rectangle might be passed to us in
					//           which case we do not have to indicate any errors.	
					this.graphics.DrawEllipse(this.linePen, e.p1.X + 1, e.p1.Y + 1, e.p2.X - 2, e.p2.Y - 2);
				}
				catch(Exception)
				{}
				finally
				{
					this.linePen.Dispose();
				}
			}

			if(e.PE != null)
			{
				if(e.PE.FillGradientStyle != GradientStyle.Raise)
				{
					if(e.PE.ElementType == PaintElementType.Image && e.PE.FillImage != null)
					{
						this.drawPath = new GraphicsPath();
						this.drawPath.AddEllipse(e.p1.X, e.p1.Y, e.p2.X, e.p2.Y);
						Region clip = this.graphics.Clip;
						// The image fill is clipped to the ellipse, intersected with the current
						// clip, and the clip is restored afterwards.
						this.graphics.SetClip(this.drawPath, CombineMode.Intersect);

						switch (e.PE.ImageFitStyle)
						{
							case ImageFitStyle.Tiled:
								this.fillBrush = PaintElement.GetBrush(e.PE, this.drawPath);
								this.graphics.FillPath(this.fillBrush, this.drawPath);
								break;

							case ImageFitStyle.Centered:
								this.graphics.DrawImage(e.PE.FillImage, 
									e.p1.X + (e.p2.X - e.PE.FillImage.Width) / 2, 
									e.p1.Y + (e.p2.Y - e.PE.FillImage.Height) / 2,
									e.PE.FillImage.Width,
									e.PE.FillImage.Height);
								break;

							case ImageFitStyle.StretchedFit:
								GraphicsUnit unit = GraphicsUnit.Pixel;
								this.graphics.DrawImage(e.PE.FillImage, new Rectangle(e.p1, new Size(e.p2.X, e.p2.Y)), e.PE.FillImage.GetBounds(ref unit), GraphicsUnit.Pixel);
								break;
						}
						this.graphics.Clip = clip;
					}
					else
					{
						this.fillBrush = PaintElement.GetBrush(e.PE, new Rectangle(e.p1.X, e.p1.Y, e.p2.X, e.p2.Y));

						if(this.fillBrush != Brushes.Transparent)
						{
							try
							{
								// Bug 913 - Somehow it might be possible that an empty rectangle might be passed to us in
								//           which case we do not have to indicate any errors.
								if(e.p2.X > 0 && e.p2.Y > 0)
									this.graphics.FillEllipse(this.fillBrush, e.p1.X, e.p1.Y, e.p2.X, e.p2.Y);
							}
							// Ignore argument exceptions raised for invalid bounds.
							catch(ArgumentException)
							{}
							finally
							{
								if(e.PE == null || e.PE.ElementType != PaintElementType.CustomBrush)
									this.fillBrush.Dispose();
							}
						}
					}
				}
				else
				{
					this.drawPath = new GraphicsPath();
				
					try
					{
						this.drawPath.AddEllipse(e.p1.X, e.p1.Y, e.p2.X, e.p2.Y);
						Color InitialColor = Color.FromArgb(e.PE.FillOpacity, e.PE.Fill);
						// Since we are creating our own nontransparent brush here, it will be a solid.
						// 
						this.fillBrush = PaintElement.GetHilightBrush(e.PE, 
							this.drawPath, 
							MiscFunctions.LightenColor(InitialColor, 50.0));

						this.graphics.FillEllipse(this.fillBrush, 
							e.p1.X, 
							e.p1.Y, 
							e.p2.X, 
							e.p2.Y);
					}
					// Ignore argument exceptions raised for invalid bounds.
					catch(ArgumentException)
					{}
					finally
					{
						this.fillBrush.Dispose();
						this.drawPath.Dispose();
					}
				}
			}
			else if (e.PE.Fill != Color.Transparent)
			{
				this.fillBrush = new SolidBrush(e.PE.Fill);
				
				if(this.fillBrush != Brushes.Transparent)
				{
					try
					{
						this.graphics.FillEllipse(this.fillBrush, e.p1.X, e.p1.Y, e.p2.X, e.p2.Y);
					}
					// Ignore argument exceptions raised for invalid bounds.
					catch(ArgumentException)
					{}
					finally
					{
						this.fillBrush.Dispose();
					}
				}
			}
		}
		#endregion

		#region Draw(Box b, int roundness)

		/// <summary>
		/// Draws a Box primitive with a rounded corner
		/// </summary>
		/// <param name="b">The primitive to draw</param>
		/// <param name="roundness">The corner ratio to use</param>
		public void Draw(Box b, int roundness)
		{
			// create an int rectangle from the primitive's rectangle
			Rectangle rect = new Rectangle(b.rect.X, b.rect.Y, b.rect.Width, b.rect.Height);

			// if we have a large roundness, clamp it to prevent skewed ellipses.
			roundness = Math.Min(Math.Min(rect.Width, rect.Height) / 3, roundness);

			Rectangle r3 = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
			r3.Inflate(-roundness, -roundness);

			// Draw outer rectangle
			#region new path-based method

			this.drawPath = new GraphicsPath();
			
			// r1, r2, r4 and r5 are corner squares with sides of twice the roundness, holding the
			// top-left, top-right, bottom-right and bottom-left arcs.
			Rectangle r1 = new Rectangle(rect.X, rect.Y,
				2 * (r3.X - rect.X), 
				2 * (r3.Y - rect.Y));

			Rectangle r2 = new Rectangle(r3.Right - (rect.Right - r3.Right), rect.Y,
				2 * (rect.Right - r3.Right), 
				2 * (r3.Y - rect.Y));

			Rectangle r4 = new Rectangle(r3.Right - (rect.Right - r3.Right), r3.Bottom - (rect.Bottom - r3.Bottom),
				2 * (rect.Right - r3.Right), 
				2 * (rect.Bottom - r3.Bottom));

			Rectangle r5 = new Rectangle(rect.X, r3.Bottom - (rect.Bottom - r3.Bottom),
				2 * (r3.X - rect.X), 
				2 * (rect.Bottom - r3.Bottom));

			// Top Line
			drawPath.AddArc(r1, 180, 90);
			drawPath.AddLine(r1.X + r1.Width / 2, r1.Y, r2.X + r2.Width / 2, r2.Y);

			// Right Edge
			drawPath.AddArc(r2, 270, 90);
			drawPath.AddLine(r2.Right, r2.Y + r2.Height / 2, r4.Right, r4.Y + r4.Width / 2);
			
			// Bottom Edge
			drawPath.AddArc(r4, 0, 90);
			drawPath.AddLine(r4.X + r4.Width / 2, r4.Bottom, r5.X + r5.Width / 2, r5.Bottom);

			// Left Edge
			drawPath.AddArc(r5, 90, 90);

			// Close shape
			// BEGIN SVG PRIMITIVE
			
			if (this.graphics is GraphicsSvg)
				drawPath.AddLine(drawPath.PathPoints[drawPath.PathPoints.Length-1], drawPath.PathPoints[0]);
			else
				drawPath.CloseFigure();
			
			// END SVG PRIMITIVE

			#endregion

			if(b.PE != null)
			{
                // A transparent fill that is not a custom brush gets a transparent solid brush, so
                // the fill call draws nothing visible.
                if (b.PE.Fill != Color.Transparent || b.PE.ElementType == PaintElementType.CustomBrush)
                    this.fillBrush = PaintElement.GetBrush(b.PE, rect);
                else
                    this.fillBrush = new SolidBrush(b.PE.Fill);
			}
			else
				this.fillBrush = Brushes.Transparent;

			if(b.PE != null && b.PE.ElementType == PaintElementType.Image && b.PE.FillImage != null)
				this.FillImageBrush(b, b.rect);
			else
				this.graphics.FillPath(this.fillBrush, this.drawPath);

			if(this.fillBrush != Brushes.Transparent && (b.PE == null || b.PE.ElementType != PaintElementType.CustomBrush))
				this.fillBrush.Dispose();

			if(b.PE != null && b.PE.FillGradientStyle == GradientStyle.Raise)
			{
				Color InitialColor = Color.FromArgb(b.PE.FillOpacity, b.PE.Fill);
				// let caller determine if this should be called - if we're not drawing the border
				// then the extended hilight should not go onto the border either
				bool drawOnBorder = (b.Path == null || b.Path.IndexOf("Border") < 0);
				int avg = (( b.PE.Fill.R + b.PE.Fill.G + b.PE.Fill.B ) / 3);
				int brightval = (avg / 5);

				Color NewColor = MiscFunctions.BrightenColor(InitialColor, brightval);

				this.fillBrush = PaintElement.GetHilightBrush(b.PE, this.drawPath, NewColor, drawOnBorder);

				this.graphics.FillPath(this.fillBrush, this.drawPath);
				this.fillBrush.Dispose();

				this.fillBrush = null;
			}

			if(b.PE != null && b.PE.StrokeWidth > 0 && b.PE.Stroke != Color.Transparent)
			{
				Color linecolor = Color.FromArgb(b.PE.StrokeOpacity, b.PE.Stroke);
				this.linePen = GetLinePen(linecolor, b.PE.StrokeWidth, b.lineStyle);
				this.graphics.DrawPath(this.linePen, this.drawPath);
				this.linePen.Dispose();
			}

			if(this.drawPath != null)
				this.drawPath.Dispose();

			if(this.fillBrush != null && this.fillBrush != Brushes.Transparent && (b.PE == null || b.PE.ElementType != PaintElementType.CustomBrush))
				this.fillBrush.Dispose();

			if(this.linePen != null)
				this.linePen.Dispose();
		}
		#endregion // Draw(Box) with rounded corners

		internal void WIC386Fix(Box b)
		{
			Region clip = this.graphics.Clip;
			this.graphics.SetClip(this.drawPath);

			switch (b.PE.ImageFitStyle)
			{
				case ImageFitStyle.Tiled:
					this.fillBrush = PaintElement.GetBrush(b.PE, this.drawPath);
					this.graphics.FillPath(this.fillBrush, this.drawPath);
					break;

				case ImageFitStyle.Centered:
					this.graphics.DrawImage(b.PE.FillImage, 
						b.rect.X + (b.rect.Width - b.PE.FillImage.Width) / 2, 
						b.rect.Y + (b.rect.Height - b.PE.FillImage.Height) / 2,
						b.PE.FillImage.Width,
						b.PE.FillImage.Height);
					break;

				case ImageFitStyle.StretchedFit:
					GraphicsUnit unit = GraphicsUnit.Pixel;
					this.graphics.DrawImage(b.PE.FillImage, b.rect, b.PE.FillImage.GetBounds(ref unit), GraphicsUnit.Pixel);
					break;
			}

			this.graphics.Clip = clip;
		}

		#region Draw(Box b)
		/// <summary>
		/// Draws a rectangle primitive
		/// </summary>
		/// <param name="b">the rectangle primitive</param>
		public void Draw(Box b)
		{
			// Boxes whose area is below 2 pixels are not drawn.
			if(b.rect.Width * b.rect.Height < 2)
				return;

			this.fillBrush = null;
			Rectangle rect = new Rectangle(b.rect.X, b.rect.Y, b.rect.Width, b.rect.Height);

			if (b.Roundness > 0)
			{
				// clamp the roundness as the rounded method does
				int testRoundness = Math.Min(Math.Min(rect.Width,rect.Height) / 3, b.Roundness);
				if(testRoundness > 0)
				{
					this.Draw(b,b.Roundness);
					return;
				}
			}

			// The box is cut to the clip rectangle stored by the last GraphicsContext.
			if (useClip==true)
			{
				rect = Rectangle.Intersect(rect, this.clipRect);
			}

			// A skin element replaces all paint-element drawing. Only the stretched tile draws
			// anything.
			if(b.SE != null)
			{
				// Only Stretched is supported presently.
				switch( b.SE.Tile )
				{
					case SkinTile.Stretched:

						// The source width and height are one pixel short of the image size.
						this.graphics.DrawImage(b.SE.Image, b.rect, 0, 0, b.SE.Image.Width - 1, 
							b.SE.Image.Height - 1, GraphicsUnit.Pixel);

						break;

					case SkinTile.TileY:
						return;

					case SkinTile.TileX:
						return;
				} 
				return;
			}

			if(b.PE != null)
			{
				this.fillBrush = PaintElement.GetBrush(b.PE, rect);

				if(this.fillBrush != null && this.fillBrush != Brushes.Transparent)
				{
					try
					{
						if(b.PE.ElementType == PaintElementType.Image && b.PE.FillImage != null)
						{
							this.drawPath = new GraphicsPath();
							this.drawPath.AddRectangle(rect);
							this.FillImageBrush(b, b.rect);
						}
						else if (rect.Height > 1 && rect.Width > 1)
							this.graphics.FillRectangle(this.fillBrush, rect);
						else if(rect.Height == 1 || rect.Width == 1)
						{
							Pen p = new Pen(this.fillBrush, 1);

							try
							{
								this.graphics.DrawLine(p, new Point(rect.Left, rect.Top), new Point(rect.Right - 1, rect.Bottom - 1));
							}
							finally
							{
								if (p != null)
									p.Dispose();
							}
						}
					}
					catch{}

					if(b.PE == null || b.PE.ElementType != PaintElementType.CustomBrush)
						this.fillBrush.Dispose();
				}

				if(b.PE.FillGradientStyle == GradientStyle.Raise)
				{
					this.drawPath = new GraphicsPath();
					
					this.drawPath.AddRectangle(rect);
					Color InitialColor = Color.FromArgb(b.PE.FillOpacity, b.PE.Fill);
					// let caller determine if this should be called - if we're not drawing the border
					// then the extended hilight should not go onto the border either
					bool drawOnBorder = (b.Path == null || b.Path.IndexOf("Border") < 0);

					int avg = (( b.PE.Fill.R + b.PE.Fill.G + b.PE.Fill.B ) / 3);
					int brightval = (avg / 5);

					Color NewColor = MiscFunctions.BrightenColor(InitialColor, brightval);

					this.fillBrush = PaintElement.GetHilightBrush(b.PE, this.drawPath, NewColor, drawOnBorder);

					this.graphics.FillRectangle(this.fillBrush, rect);
					this.fillBrush.Dispose();
					this.drawPath.Dispose();
				}
				
				if(b.PE.StrokeWidth > 0)
					if(b.PE.Stroke != Color.Transparent)
					{
						Color linecolor = Color.FromArgb(b.PE.StrokeOpacity, b.PE.Stroke.R, b.PE.Stroke.G, b.PE.Stroke.B);
						this.linePen = GetLinePen(linecolor, b.PE.StrokeWidth, b.lineStyle);

						try
						{
							this.graphics.DrawRectangle(this.linePen, rect);
						}
						catch(Exception)
						{}
						this.linePen.Dispose();
					}
			}

		}
		#endregion


		#region Draw(Arc a)
		/// <summary>
		/// Draws an arc primitive.
		/// </summary>
		public void Draw(Arc a)
		{
			Color linecolor = Color.FromArgb(a.PE.StrokeOpacity, a.PE.Stroke.R, a.PE.Stroke.G, a.PE.Stroke.B);
			using (Pen pen = GetLinePen(linecolor, a.PE.StrokeWidth, a.lineStyle))
			{
				// The start angle is negated so a positive angle turns counter-clockwise on
				// screen.
				this.graphics.DrawArc(pen, a.Center.X - a.Radius, a.Center.Y - a.Radius,
						a.Radius * 2, a.Radius * 2, -a.startAngle, a.angleSweep);
			}
		}
		#endregion

		#region Draw(Path path)
		/// <summary>
		/// Draws a Path primitive. 
		/// </summary>
		public void Draw(Path path)
		{
			// A highlighted path uses only the highlight element: a solid fill and a 1 px outline.
			if (path.Highlighted)
			{
				using (SolidBrush b = new SolidBrush( path.HighlightPE.Fill ) )
				{
					this.graphics.FillPath( b, path.GraphicsPath );
				}
				using (Pen pen = new Pen(path.HighlightPE.Stroke,1 ))
				{
					this.graphics.DrawPath( pen, path.GraphicsPath );
				}

			}
			else if ( path.Brush != null )
			{
                if (path.OutlineOnly)
                {
                    using (Pen pen = new Pen(path.Brush, 0))
                    {
                        pen.Color = Color.Transparent;
                        this.graphics.DrawPath( pen, path.GraphicsPath );
                    }
                }
                else if ( !path.Outline )
				{
					this.graphics.FillPath(path.Brush, path.GraphicsPath);
					using ( Pen pen = new Pen( path.Brush, 0 ) )
					{
						this.graphics.DrawPath( pen, path.GraphicsPath );
					}
				}
				else
				{
                    if(path.Chart == ChartType.HeatMapChart3D)
                    {
                        // For 3D heat maps, open figures are closed before filling.
                        path.GraphicsPath.CloseAllFigures();
                    }
					this.graphics.FillPath(path.Brush, path.GraphicsPath);

					using ( Pen pen = new Pen( Color.FromArgb(path.PE.StrokeOpacity, path.PE.Stroke), 1 ) )
					{
						this.graphics.DrawPath( pen, path.GraphicsPath );
					}
				}
			}
			else
			{
                if (path.OutlineOnly)
                {
                    // Since we always have to draw in pen, we can't just call graphics.Clear() to return the 
                    // area covered by the path to be transparent, because we need to draw the path with a transparent pen
                    Color outlineOnlyColor = Color.FromArgb(path.PE.StrokeOpacity, path.PE.Stroke.R, path.PE.Stroke.G, path.PE.Stroke.B);
                    Pen outlineOnlyPen = GetLinePen(outlineOnlyColor, path.PE.StrokeWidth, path.LineStyle);
                    try
                    {
                        this.graphics.DrawPath(outlineOnlyPen, path.GraphicsPath);
                    }
                    finally
                    {
                        if (outlineOnlyPen != null)
                            outlineOnlyPen.Dispose();
                    }                   
                }
                else
                {
                    GraphicsPath transformed_path = path.GraphicsPath;
                    // The caller's path is closed in place, because transformed_path refers to the
                    // same GraphicsPath.
                    transformed_path.CloseAllFigures();
                    Color linecolor = Color.FromArgb(path.PE.StrokeOpacity, path.PE.Stroke.R, path.PE.Stroke.G, path.PE.Stroke.B);
                    Pen pen = GetLinePen(linecolor, path.PE.StrokeWidth, path.LineStyle);
                    try
                    {
                        this.graphics.DrawPath(pen, transformed_path);
                    }
                    finally
                    {
                        if (pen != null)
                            pen.Dispose();
                    }

                    this.fillBrush = PaintElement.GetBrush(path.PE, transformed_path);
                    // A solid transparent brush skips the fill.
                    if (!(this.fillBrush is SolidBrush && ((SolidBrush)this.fillBrush).Color == Color.Transparent))
                    {
                        this.graphics.FillPath(this.fillBrush, transformed_path);
                    }
                    

                    if (path.PE == null || path.PE.ElementType != PaintElementType.CustomBrush)
                        this.fillBrush.Dispose();
                }
            }
		}

		#endregion // Draw(Path)
		#region Draw(Callout callout)
		/// <summary>
		/// Draws a callout primitive.
		/// </summary>
		/// <remarks>
		/// <p class="body">The radius for the rounded corners may never be more than half of the width or hight, whichever is smaller. 
		/// The dynamic connector that connects the origin to the callout is always exactly 10 pixels wide. </p>
		/// <p class="body">The angle of the connector towards the bubble is always predetermined by the point of origin. 
		/// If the origin is inside the innerrectangle, no connector is drawn. If either the x or the Y coordinate of the origin 
		/// is within the rage inner rectangle, the connector is drawn towards one of the 4 sides of the rectangle. </p>
		/// <p class="body">If the origin falls in neither the x nor the Y coordinate range of the the rectangle, a segment of 
		/// the rectangle parallel to one of the axis and closest to the intersection of the y axis from the origin is chosen, and
		/// the connector is drawn towards the mid point of the segment. This way the angle of the connector toward the callout 
		/// bubble is always deterministic.</p>
		/// </remarks>
		public void Draw(Callout callout)
		{
			// The corner radius is kept between 1 and half the shorter side. For example, a 100x40
			// bubble asking for 30 gets 20.
			int realradius = Math.Max(1, Math.Min(callout.CornerRadius, Math.Min(callout.BubbleRectangle.Width / 2, callout.BubbleRectangle.Height / 2)));

			// left of bubble
			Point lb1 = new Point(callout.BubbleRectangle.Left, callout.BubbleRectangle.Bottom - realradius);
			Point lb0 = new Point(callout.BubbleRectangle.Left, callout.BubbleRectangle.Top + realradius);

			// top of bubble
			Point tb0 = new Point(callout.BubbleRectangle.Left + realradius, callout.BubbleRectangle.Top);
			Point rb0 = new Point(callout.BubbleRectangle.Right - realradius, callout.BubbleRectangle.Top);

			// right side of bubble
			Point rb1 = new Point(callout.BubbleRectangle.Right, callout.BubbleRectangle.Top + realradius);
			Point rb2 = new Point(callout.BubbleRectangle.Right, callout.BubbleRectangle.Bottom - realradius);

			// bottom of bubble
			Point bb0 = new Point(callout.BubbleRectangle.Right - realradius, callout.BubbleRectangle.Bottom);
			Point bb1 = new Point(callout.BubbleRectangle.Left + realradius, callout.BubbleRectangle.Bottom);

			// The checks run in order below, above, right, left, so an origin below and to the
			// right attaches to the bottom.
			bool originbelow = callout.Origin.Y > callout.BubbleRectangle.Bottom && callout.Origin.Y > callout.BubbleRectangle.Top;
			bool originabove = (callout.Origin.Y < callout.BubbleRectangle.Bottom && 
				callout.Origin.Y <= callout.BubbleRectangle.Top);

			bool originright = callout.Origin.X > callout.BubbleRectangle.Right;
			bool originleft = callout.Origin.X < callout.BubbleRectangle.Left;

			Point Start = Point.Empty, End = Point.Empty;

			if (originbelow)
			{
				// The connector base spans 3/8 to 5/8 of the side. For example, a bubble at x=0
				// that is 100 wide gives a base from 37 to 62.
				Start = new Point(callout.BubbleRectangle.Left + callout.BubbleRectangle.Width * 3/8, 
					callout.BubbleRectangle.Bottom);
				End = new Point(callout.BubbleRectangle.Left + callout.BubbleRectangle.Width * 5/8, 
					callout.BubbleRectangle.Bottom);
			}
			else if (originabove)
			{
				Start = new Point(callout.BubbleRectangle.Left + callout.BubbleRectangle.Width * 3/8, 
					callout.BubbleRectangle.Top);
				End = new Point(callout.BubbleRectangle.Left + callout.BubbleRectangle.Width * 5/8, 
					callout.BubbleRectangle.Top);
			}
			else if (originright)
			{
				Start = new Point(callout.BubbleRectangle.Right, 
					callout.BubbleRectangle.Top + callout.BubbleRectangle.Height * 3/8);
				End = new Point(callout.BubbleRectangle.Right, 
					callout.BubbleRectangle.Top + callout.BubbleRectangle.Height * 5/8);
			}
			else if (originleft)
			{
				Start = new Point(callout.BubbleRectangle.Left, 
					callout.BubbleRectangle.Top + callout.BubbleRectangle.Height * 3/8);
				End = new Point(callout.BubbleRectangle.Left, 
					callout.BubbleRectangle.Top + callout.BubbleRectangle.Height * 5/8);
			}

			GraphicsPath cpath = new GraphicsPath();

			// An origin inside the bubble leaves Start and End empty, so no connector is added.
			if (Start != Point.Empty && End != Point.Empty)
			{
				cpath.AddPolygon(new Point[]{callout.Origin,Start,End});
			}

			Rectangle tlarc = new Rectangle(callout.BubbleRectangle.Left, callout.BubbleRectangle.Top, realradius * 2, realradius * 2);
			Rectangle trarc = new Rectangle(callout.BubbleRectangle.Right - realradius * 2, callout.BubbleRectangle.Top, realradius * 2, realradius * 2);
			Rectangle brarc = new Rectangle(callout.BubbleRectangle.Right - realradius * 2, callout.BubbleRectangle.Bottom - realradius * 2, realradius * 2, realradius * 2);
			Rectangle blarc = new Rectangle(callout.BubbleRectangle.Left, callout.BubbleRectangle.Bottom - realradius * 2, realradius * 2, realradius * 2);

			cpath.AddLine(tb0, rb0);
			cpath.AddArc(trarc, 270, 90);
			cpath.AddLine(rb1, rb2);

			cpath.AddArc(brarc, 0, 90);
			cpath.AddLine(bb0, bb1);

			cpath.AddArc(blarc, 90, 90);
			cpath.AddLine(lb1, lb0);

			cpath.AddArc(tlarc, 180, 90);

			// A missing line style or paint element is replaced with a default on the callout
			// itself.
			if (callout.LineStyle == null)
				callout.LineStyle = new LineStyle();

			if (callout.PE == null)
				callout.PE = new PaintElement();
			
			Color linecolor = Color.FromArgb(callout.PE.StrokeOpacity, callout.PE.Stroke.R, callout.PE.Stroke.G, callout.PE.Stroke.B);
			this.linePen = GetLinePen(linecolor, callout.PE.StrokeWidth, callout.LineStyle);
			
			this.graphics.DrawPath(this.linePen, cpath);
			this.fillBrush = PaintElement.GetBrush(callout.PE, cpath);
			if (callout.PE.Fill != Color.Transparent && callout.PE.Fill != Color.Empty)
				this.graphics.FillPath(this.fillBrush, cpath);
			
			if(callout.PE == null || callout.PE.ElementType != PaintElementType.CustomBrush)
				this.fillBrush.Dispose();
		}
		#endregion
		#endregion	// Draw(*)

		/// <summary>
		/// This is the signed shoelace area, and its sign depends on the winding direction. For
		/// example, the square (0,0), (10,0), (10,10), (0,10) gives 100.
		/// </summary>
		private static double Area(Point[] simplePolygon)
		{
			// Green's theorem: A = double integral sigma((1/2)(Xdy - Ydx))
			// A = double integral sigma((1/2)(Xdy - Ydx))
			// = sigma[x(i)(y(i+1) - y(i)) - y(i)(x(i+1) - x(i))]
			// = sigma[x(i+1)y(i) - x(i)y(i+1)]
			double area = 0;
			for (int i = 0; i < simplePolygon.Length; i++)
			{
				double x0 = simplePolygon[i].X;
				double y0 = simplePolygon[i].Y;
				// The modulo wraps the last vertex back to the first.
				double x1 = simplePolygon[(i + 1) % simplePolygon.Length].X;
				double y1 = simplePolygon[(i + 1) % simplePolygon.Length].Y;
				area += (y0 + y1) * (x0 - x1) / 2;
			}
			return area;
		}

		/// <summary>
		/// Internal processing method that handles Image style elements for the upgraded Path-based polymodels
		/// </summary>
		/// <param name="p">The primitive whose paint element holds the image.</param>
		/// <param name="bounds">The bounds to place the image in.</param>
		private void FillImageBrush(Primitive p, RectangleF bounds)
		{
			// Expects drawPath and fillBrush to have been set by the caller. Drawing is clipped to
			// drawPath, and the previous clip is restored afterwards.
			Region clip = this.graphics.Clip;
			this.graphics.SetClip(this.drawPath);

			switch (p.PE.ImageFitStyle)
			{
				case ImageFitStyle.Tiled:
					this.graphics.FillPath(this.fillBrush, this.drawPath);
					break;

				case ImageFitStyle.Centered:
					this.graphics.DrawImage(p.PE.FillImage, 
						(int)(bounds.X + (bounds.Width - p.PE.FillImage.Width) / 2), 
						(int)(bounds.Y + (bounds.Height - p.PE.FillImage.Height) / 2),
						p.PE.FillImage.Width,
						p.PE.FillImage.Height);
					break;

				case ImageFitStyle.StretchedFit:
					GraphicsUnit unit = GraphicsUnit.Pixel;
					this.graphics.DrawImage(p.PE.FillImage, bounds, p.PE.FillImage.GetBounds(ref unit), GraphicsUnit.Pixel);
					break;
			}

			// restore the clip
			this.graphics.Clip = clip;
		}

        /// <summary>
        /// Draws a graphics path using the settings of a paint element.
        /// </summary>
        /// <param name="PE">The paint element.</param>
        /// <param name="gpath">The path to draw.</param>
        public void Draw(PaintElement PE, GraphicsPath gpath)
        {
            // A null path draws nothing. A null paint element draws a thin black outline.
            if (gpath == null)
                return;

            if (PE == null)
            {
                graphics.DrawPath(Pens.Black, gpath);
                return;
            }

            // The brush fields are cleared at the start of each call, so nothing from an earlier
            // call is filled again.
            this.SolidFillBrush = null;
            this.ImageBrush = null;
            this.HatchBrush = null;
            this.GradientBrush = null;
            this.StrokePen = null;
            this.ExtraBrush = null;

            StrokePen = new Pen(Color.FromArgb(PE.StrokeOpacity, PE.Stroke), PE.StrokeWidth);


            if (SolidFillBrush != null)
            {
                this.graphics.FillPath(SolidFillBrush, gpath);
                SolidFillBrush.Dispose();
            }
            if (ImageBrush != null)
            {
                this.graphics.FillPath(ImageBrush, gpath);
                ImageBrush.Dispose();
            }
            if (HatchBrush != null)
            {
                this.graphics.FillPath(HatchBrush, gpath);
                HatchBrush.Dispose();
            }
            if (GradientBrush != null)
            {
                this.graphics.FillPath(GradientBrush, gpath);
                GradientBrush.Dispose();
            }
            if (ExtraBrush != null)
            {
                this.graphics.FillPath(ExtraBrush, gpath);
                GradientBrush.Dispose();
            }
            if (StrokePen != null)
            {
                this.graphics.DrawPath(StrokePen, gpath);
                StrokePen.Dispose();
            }
        }

		private System.Drawing.Brush SolidFillBrush = null;
        private System.Drawing.Brush ImageBrush = null;
        private System.Drawing.Brush HatchBrush = null;
        private System.Drawing.Brush GradientBrush = null;
        private System.Drawing.Pen StrokePen = null;

		// An extra brush is neccessary to recreate exactly what it the gradient style - WR18604
		private System.Drawing.Brush ExtraBrush = null;
		#endregion
	}
	#endregion // FENNEBEXGraphics2D
}
