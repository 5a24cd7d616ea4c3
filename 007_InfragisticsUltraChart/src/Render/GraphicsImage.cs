#region Using directives

using System;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.UltraChart.Render.Flash;

#endregion Using directives

namespace Infragistics.UltraChart.Render
{
	#region GraphicsImage Class

	/// <summary>
	/// A drawing surface that passes every call straight to the GDI+ Graphics it holds. Only the
	/// path calls filter their input.
	/// </summary>
	internal class GraphicsImage: IGraphics
	{
		/// <summary>
		/// Largest size of a path that is still drawn; bigger paths are skipped.
		/// </summary>
		private const int MAX_UNIT = 1073741951;
		/// <summary>
		/// The lower bound is declared here, but Validate only checks the size against zero and
		/// MAX_UNIT.
		/// </summary>
		private const int MIN_UNIT = -1073741951;

		#region Private Data Members

		/// <summary>
		/// Set through the Graphics property. Every call except Dispose assumes it is not null.
		/// </summary>
		protected internal Graphics graphics = null;

		#endregion Private Data Members

		#region Constructors & Destructors

		internal GraphicsImage()
		{
		}

		#endregion Constructors & Destructors

		#region Methods

		#region FillPolygon

		/// <summary>
		/// Fills the interior of a polygon defined by an array of points specified by PointF structures.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="points">Array of PointF structures that represent the vertices of the polygon to fill.</param>
		public virtual void FillPolygon( Brush brush, PointF[] points )
		{
			this.graphics.FillPolygon( brush, points );
		}

		/// <summary>
		/// Fills the interior of an Ellipse defined by a bounding rectangle specified by a pair of coordinates, a height, and a width.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse.</param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse.</param>
		/// <param name="width">Width of the rectangle that defines the ellipse.</param>
		/// <param name="height">Height of the rectangle that defines the ellipse.</param>
		public virtual void FillEllipse( Brush brush, float x, float y, float width, float height )
		{
			this.graphics.FillEllipse( brush, x, y, width, height );
		}

		/// <summary>
		/// Fills the interior of a polygon defined by an array of points specified by Point structures using the specified fill mode.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="points">Array of Point structures that represent the vertices of the polygon to fill.</param>
		/// <param name="fillMode">Value of the System.Drawing.Drawing2D.FillMode enumeration that specifies the fill mode of the polygon.</param>
		public virtual void FillPolygon( Brush brush, Point[] points, FillMode fillMode )
		{
			this.graphics.FillPolygon( brush, points, fillMode );
		}

		/// <summary>
		/// Fills the interior of a pie section defined by an ellipse specified by a pair of coordinates, a width, and a height and two radial lines.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse.</param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse.</param>
		/// <param name="width">Width of the rectangle that defines the ellipse.</param>
		/// <param name="height">Height of the rectangle that defines the ellipse.</param>
		/// <param name="startAngle">Angle measured in degrees clockwise from the x-axis to the first side of the pie section.</param>
		/// <param name="sweepAngle">Angle measured in degrees clockwise from the startAngle parameter to the second side of the pie section.</param>
		public virtual void FillPie( Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle )
		{
			this.graphics.FillPie( brush, x, y, width, height, startAngle, sweepAngle );
		}

		/// <summary>
		/// Fills the interior of a System.Drawing.Drawing2D.GraphicsPath.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="path">System.Drawing.Drawing2D.GraphicsPath that represents the path to fill.</param>
		public virtual void FillPath( Brush brush, GraphicsPath path )
		{
			// A null path is ignored rather than passed to GDI+.
			if ( path != null )
			{
				// Paths with an empty, negative or huge bounding size are skipped without drawing
				// anything. A horizontal line, with height 0, is skipped too.
				if ( Validate( path.GetBounds().Size ) )
				{
					this.graphics.FillPath( brush, path );
				}
			}
		}

		/// <summary>
		/// Fills the interior of a rectangle specified by a System.Drawing.Rectangle structure.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="rect">System.Drawing.Rectangle structure that represents the rectangle to fill.</param>
		public virtual void FillRectangle( Brush brush, Rectangle rect )
		{
			this.graphics.FillRectangle( brush, rect );
		}

		/// <summary>
		/// Fills the interior of an ellipse defined by a bounding rectangle specified by a pair of coordinates, a height, and a width.
		/// </summary>
		/// <param name="brush">The System.Drawing.Brush Ultra.Drawing that determines the characteristics of the fill.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse. </param>
		public virtual void FillEllipse( Brush brush, int x, int y, int width, int height )
		{
			this.graphics.FillEllipse( brush, x, y, width, height );
		}

		#endregion FillPolygon

		#region DrawEllipse

		/// <summary>
		/// Draws an ellipse defined by a bounding rectangle specified by a pair of coordinates, a height, and a width.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the ellipse.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse.</param>
		public virtual void DrawEllipse( Pen pen, float x, float y, float width, float height )
		{
			this.graphics.DrawEllipse( pen, x, y, width, height );
		}

		#endregion DrawEllipse

		#region DrawLine

		/// <summary>
		/// Draws a line connecting two points specified by coordinate pairs.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the line.</param>
		/// <param name="x1">The x-coordinate of the first point.  </param>
		/// <param name="y1">The y-coordinate of the first point.  </param>
		/// <param name="x2">The x-coordinate of the second point.  </param>
		/// <param name="y2">The y-coordinate of the second point.  </param>
		public virtual void DrawLine( Pen pen, float x1, float y1, float x2, float y2 )
		{
			this.graphics.DrawLine( pen, x1, y1, x2, y2 );
		}

		#endregion DrawLine

		#region DrawPolygon

		/// <summary>
		/// Draws a polygon defined by an array of points specified by PointF structures.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the polygon.</param>
		/// <param name="points">Array of PointF structures that represent the vertices of the polygon to draw.</param>
		public virtual void DrawPolygon( Pen pen, PointF[] points )
		{
			this.graphics.DrawPolygon( pen, points );
		}

		#endregion DrawPolygon

		#region DrawRectangle

		/// <summary>
		/// Draws a rectangle specified by a System.Drawing.Rectangle structure.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the rectangle.</param>
		/// <param name="rect">System.Drawing.Rectangle structure that represents the rectangle to draw.</param>
		public virtual void DrawRectangle( Pen pen, Rectangle rect )
		{
			this.graphics.DrawRectangle( pen, rect );
		}

		#endregion DrawRectangle

		#region DrawArc

		/// <summary>
		/// Draws an arc representing a portion of an ellipse specified by a pair of coordinates, a width, and a height.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the arc.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse. </param>
		/// <param name="startAngle">Angle measured in degrees clockwise from the x-axis to the starting point of the arc. </param>
		/// <param name="sweepAngle">Angle measured in degrees clockwise from the startAngle parameter to ending point of the arc. </param>
		public virtual void DrawArc( Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle )
		{
			this.graphics.DrawArc( pen, x, y, width, height, startAngle, sweepAngle );
		}

		#endregion DrawArc

		#region DrawPolygon

		/// <summary>
		/// Draws a polygon defined by an array of points specified by Point structures.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the polygon.</param>
		/// <param name="points">Array of Point structures that represent the vertices of the polygon to draw.</param>
		public virtual void DrawPolygon( Pen pen, Point[] points )
		{
			this.graphics.DrawPolygon( pen, points );
		}

		#endregion DrawPolygon

		#region DrawImage

		/// <summary>
		/// Draws the portion of the image specified by a point, a size, and a unit of measure. This portion of the image is adjusted to fit the specified parallelogram, using a specified image-attribute object.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="destRect">A System.Drawing.Rectangle structure that specifies the location and size where the image is to be drawn. The image is scaled to fit the rectangle.</param>
		/// <param name="srcX">x-coordinate of the upper-left corner of the rectangle to draw.</param>
		/// <param name="srcY">y-coordinate of the upper-left corner of the rectangle to draw.</param>
		/// <param name="srcWidth">Width of the rectangle to draw.</param>
		/// <param name="srcHeight">Height of the rectangle to draw.</param>
		/// <param name="srcUnit">Value from the System.Drawing.GraphicsUnit enumeration that specifies the units of measure used to determine the source rectangle.</param>
		/// <param name="imageAttr">System.Drawing.Imaging.ImageAttributes object that specifies recoloring and gamma information for the image.</param>
		public virtual void DrawImage( Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttr )
		{
			this.graphics.DrawImage( image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttr );
		}

		/// <summary>
		/// Draws the specified image using its original physical size at the location specified by a coordinate pair.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="rect">System.Drawing.Rectangle structure that specifies the location and size of the drawn image. The image is not scaled to fit the rectangle, but retains its original size.</param>
		public virtual void DrawImageUnscaled( Image image, Rectangle rect )
		{
			this.graphics.DrawImageUnscaled( image, rect );
		}

		#endregion DrawImage

		#region DrawString

		/// <summary>
		/// Draws the specified text at the specified location using the specified System.Drawing.Font and System.Drawing.Brush.
		/// </summary>
		/// <param name="s">String to draw. </param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <param name="brush">System.Drawing.Brush that determines the color and texture of the drawn text.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the drawn text.</param>
		/// <param name="y">The y-coordinate of the upper-left corner of the drawn text.</param>
		public virtual void DrawString( string s, Font font, Brush brush, float x, float y )
		{
			this.graphics.DrawString( s, font, brush, x, y );
		}

		/// <summary>
		/// Draws the specified text at the specified location using the specified System.Drawing.Font and System.Drawing.Brush.
		/// </summary>
		/// <param name="s">String to draw. </param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <param name="brush">System.Drawing.Brush that determines the color and texture of the drawn text.</param>
		/// <param name="point">System.Drawing.PointF structure that specifies the upper-left corner of the drawn text.</param>
		/// <param name="format">System.Drawing.StringFormat that specifies formatting attributes, such as line spacing and alignment for the drawn text.</param>
		public virtual void DrawString( string s, Font font, Brush brush, PointF point, StringFormat format )
		{
			this.graphics.DrawString( s, font, brush, point, format );
		}

		#endregion DrawString

		#region DrawImage

		/// <summary>
		/// Draws the specified portion of the specified System.Drawing.Image at the specified location.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="destRect">System.Drawing.RectangleF structure that specifies the location and size of the drawn image on the drawing surface. The image is scaled to fit the rectangle.</param>
		/// <param name="srcRect">System.Drawing.RectangleF structure that specifies the portion of the image object to draw.</param>
		/// <param name="srcUnit">Member of the System.Drawing.GraphicsUnit enumeration that specifies the units of measure used by the srcRect parameter.</param>
		public virtual void DrawImage( Image image, RectangleF destRect, RectangleF srcRect, GraphicsUnit srcUnit )
		{
			this.graphics.DrawImage( image, destRect, srcRect, srcUnit );
		}

		/// <summary>
		/// Draws the portion of the image specified by a point, a size, and a unit of measure. This portion of the image is adjusted to fit in the specified parallelogram.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="destRect">A System.Drawing.Rectangle structure that specifies the location and size where the image is to be drawn. The image is scaled to fit the rectangle.</param>
		/// <param name="srcX">x-coordinate of the upper-left corner of the rectangle to draw.</param>
		/// <param name="srcY">y-coordinate of the upper-left corner of the rectangle to draw.</param>
		/// <param name="srcWidth">Width of the rectangle to draw.</param>
		/// <param name="srcHeight">Height of the rectangle to draw.</param>
		/// <param name="srcUnit">Value from the System.Drawing.GraphicsUnit enumeration that specifies the units of measure used to determin the source rectangle.</param>
		public virtual void DrawImage( Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit )
		{
			this.graphics.DrawImage( image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit );
		}

		#endregion DrawImage

		#region DrawLine

		/// <summary>
		/// Draws a line connecting two points specified by Point structures..
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the line.</param>
		/// <param name="x1">The x-coordinate of the first point.  </param>
		/// <param name="y1">The y-coordinate of the first point.  </param>
		/// <param name="x2">The x-coordinate of the second point.  </param>
		/// <param name="y2">The y-coordinate of the second point.  </param>
		public virtual void DrawLine( Pen pen, int x1, int y1, int x2, int y2 )
		{
			this.graphics.DrawLine( pen, x1, y1, x2, y2 );
		}

		#endregion DrawLine

		#region DrawString

		/// <summary>
		/// Draws the specified text at the specified location using the specified System.Drawing.Font and System.Drawing.Brush.
		/// </summary>
		/// <param name="s">String to draw. </param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <param name="brush">System.Drawing.Brush that determines the color and texture of the drawn text.</param>
		/// <param name="layoutRectangle">System.Drawing.RectangleF structure that specifies the upper-left corner of the drawn text.</param>
		/// <param name="format">System.Drawing.StringFormat that specifies formatting attributes, such as line spacing and alignment for the drawn text.</param>
		public virtual void DrawString( string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format )
		{
			this.graphics.DrawString( s, font, brush, layoutRectangle, format );
		}

		#endregion DrawString

		#region DrawLines

		/// <summary>
		/// Draws a series of line segments that connect an array of points.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the curve.</param>
		/// <param name="points">Array of Point structures that represent the points to connect.</param>
		public virtual void DrawLines( Pen pen, Point[] points )
		{
			this.graphics.DrawLines( pen, points );
		}

		#endregion DrawLines

		#region DrawEllipse

		/// <summary>
		/// Draws an ellipse defined by a bounding rectangle specified by a pair of coordinates, a height, and a width.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the ellipse.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse. </param>
		public virtual void DrawEllipse( Pen pen, int x, int y, int width, int height )
		{
			this.graphics.DrawEllipse( pen, x, y, width, height );
		}

		#endregion DrawEllipse

		#region DrawLine

		/// <summary>
		/// Draws a line connecting two points specified by coordinate pairs.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the line.</param>
		/// <param name="pt1">System.Drawing.Point structure that represents the first point to connect.</param>
		/// <param name="pt2">System.Drawing.Point structure that represents the second point to connect. </param>
		public virtual void DrawLine( Pen pen, Point pt1, Point pt2 )
		{
			this.graphics.DrawLine( pen, pt1, pt2 );
		}

		#endregion DrawLine

		/// <summary>
		/// Checks that a size is positive and below MAX_UNIT, so that
		/// objects that are too big are not drawn.
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		internal static bool Validate( SizeF size )
		{
			return ( ( ( size.Height > 0 ) && ( size.Height < MAX_UNIT ) )
				&& ( ( size.Width > 0 ) && ( size.Width < MAX_UNIT ) ) );
		}

		#region DrawPath

		/// <summary>
		/// Draws a System.Drawing.Drawing2D.GraphicsPath.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the path.</param>
		/// <param name="path">System.Drawing.Drawing2D.GraphicsPath to draw.</param>
		public virtual void DrawPath( Pen pen, GraphicsPath path )
		{
			// A null path is ignored. Sizes that fail Validate draw nothing.
			if ( path != null )
			{
				if ( Validate( path.GetBounds().Size ) )
				{
					this.graphics.DrawPath( pen, path );
				}
			}
		}

		#endregion DrawPath

		#region DrawImage

		/// <summary>
		/// Draws the specified image using its original physical size at the location specified by a coordinate pair.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="x">x-coordinate of the upper-left corner of the drawn image. </param>
		/// <param name="y">y-coordinate of the upper-left corner of the drawn image. </param>
		/// <param name="width">Horizontal size of the drawn image. Used to scale the image. </param>
		/// <param name="height">Vertical size of the drawn image. Used to scale the image. </param>
		public virtual void DrawImage( Image image, int x, int y, int width, int height )
		{
			this.graphics.DrawImage( image, x, y, width, height );
		}

		#endregion DrawImage

		#region Graphics

		/// <summary>
		/// Graphics
		/// </summary>
		public virtual Graphics Graphics
		{
			get
			{
				return graphics;
			}
			set
			{
				graphics = value;				
			}
		}

		#endregion Graphics

		#region SetClip

		/// <summary>
		/// Sets a clipping region that is the result of combining the current clipping region with a rectangle, using the specified combining mode.
		/// </summary>
		/// <param name="region">Region that specifies the rectangle to combine with the current clipping region. </param>
		/// <param name="combineMode">Member of the System.Drawing.Drawing2D.CombineMode enumeration that specifies how the rectangle is combined with the current clipping region.</param>
		public virtual void SetClip( Region region, CombineMode combineMode )
		{
			this.graphics.SetClip( region, combineMode );
		}

		#endregion SetClip

		#region ResetClip

		/// <summary>
		/// Sets the clipping region of this System.Drawing.Graphics to an infinite region.
		/// </summary>
		public virtual void ResetClip()
		{
			this.graphics.ResetClip();
		}

		#endregion ResetClip

		#region SmoothingMode

		/// <summary>
		/// Gets or sets the rendering quality of this System.Drawing.Graphics.
		/// </summary>
		public virtual SmoothingMode SmoothingMode
		{
			get
			{
				return this.graphics.SmoothingMode;
			}
			set
			{
				this.graphics.SmoothingMode = value;
			}
		}

		#endregion SmoothingMode

		#region MultiplyTransform

		/// <summary>
		/// Multiplies a transform matrix by a specified transform matrix.
		/// </summary>
		/// <param name="matrix">System.Drawing.Drawing2D.Matrix that represents the matrix to multiply this object by.</param>
		/// <param name="order">Member of the System.Drawing.Drawing2D.MatrixOrder enumeration that specifies in which order to multiply the two matrices.</param>
		public virtual void MultiplyTransform( Matrix matrix, MatrixOrder order )
		{
			this.graphics.MultiplyTransform( matrix, order );
		}

		#endregion MultiplyTransform

		#region ResetTransform

		/// <summary>
		/// Sets the world transformation matrix of this System.Drawing.Graphics to the identity matrix.
		/// </summary>
		public virtual void ResetTransform()
		{
			this.graphics.ResetTransform();
		}

		#endregion ResetTransform

		#region MeasureString

		/// <summary>
		/// Measures the specified string when drawn with the specified System.Drawing.Font and formatted with the specified System.Drawing.StringFormat.
		/// </summary>
		/// <param name="text">String to measure.</param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <param name="width">Maximum width of the string.</param>
		/// <param name="format">System.Drawing.StringFormat that represents formatting information, such as line spacing, for the string.</param>
		/// <returns></returns>
		public virtual SizeF MeasureString( string text, Font font, int width, StringFormat format )
		{
			return this.graphics.MeasureString( text, font, width, format );
		}

		#endregion MeasureString

		#region DrawPie

		/// <summary>
		/// Draws a pie section of an ellipse specified by a bounding rectangle.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the pie section.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse. </param>
		/// <param name="startAngle">Angle measured in degrees clockwise from the x-axis to the first side of the pie section.</param>
		/// <param name="sweepAngle">Angle measured in degrees clockwise from the startAngle parameter to the second side of the pie section.</param>
		public virtual void DrawPie( Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle )
		{
			this.graphics.DrawPie( pen, x, y, width, height, startAngle, sweepAngle );
		}

		#endregion DrawPie

		#region Transform

		/// <summary>
		/// Gets or sets the world transformation for this System.Drawing.Graphics.
		/// </summary>
		public virtual Matrix Transform
		{
			get
			{
				return this.graphics.Transform;
			}
			set
			{
				this.graphics.Transform = value;
			}
		}

		#endregion Transform

		#region SetClip

		/// <summary>
		/// Sets a clipping region that is the result of combining the current clipping region with the specified System.Drawing.Drawing2D.GraphicsPath using the specfied combining mode.
		/// </summary>
		/// <param name="path">System.Drawing.Drawing2D.GraphicsPath to combine with the current clipping region.</param>
		/// <param name="combineMode">Member of the System.Drawing.Drawing2D.CombineMode enumeration that specifies how the rectangle is combined with the current clipping region.</param>
		public virtual void SetClip( GraphicsPath path, CombineMode combineMode )
		{
			this.graphics.SetClip( path, combineMode );
		}

		#endregion SetClip

		#region Clip

		/// <summary>
		/// Gets or sets the clipping region of this System.Drawing.Graphics.
		/// </summary>
		public virtual Region Clip
		{
			get
			{
				return this.graphics.Clip;
			}
			set
			{
				this.graphics.Clip = value;
			}
		}

		#endregion Clip

		#region SetClip

		/// <summary>
		/// Sets the clipping region of this System.Drawing.Graphics to the specified System.Drawing.Rectangle structure.
		/// </summary>
		/// <param name="rect">System.Drawing.Rectangle structure to use for the clip region.</param>
		public virtual void SetClip( Rectangle rect )
		{
			this.graphics.SetClip( rect );
		}

		#endregion SetClip

		#region MeasureString

		/// <summary>
		/// Measures the specified string when drawn with the specified System.Drawing.Font.
		/// </summary>
		/// <param name="text">String to measure. </param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <returns></returns>
		public virtual SizeF MeasureString( string text, Font font )
		{
			return this.graphics.MeasureString( text, font );
		}

		#endregion MeasureString

		#region SetClip

		/// <summary>
		/// Sets the clipping region of this System.Drawing.Graphics to the specified System.Drawing.Drawing2D.GraphicsPath.
		/// </summary>
		/// <param name="path"></param>
		public virtual void SetClip( GraphicsPath path )
		{
			this.graphics.SetClip( path );
		}

		#endregion SetClip

		#region Dispose

		/// <summary>
		/// Releases all resources used by this System.Drawing.Graphics.
		/// </summary>
		public virtual void Dispose()
		{
			// The Graphics may never have been set, so null is checked first.
			if ( this.graphics != null )
			{
				this.graphics.Dispose();
			}
		}

		#endregion Dispose

		#endregion Methods
	}

	#endregion GraphicsImage Class

	#region GraphicsFlash Class

	/// <summary>
	/// Sends shape drawing to the Flash drawing as vector paths. Images, clipping, transforms and
	/// measuring still go to the plain Graphics.
	/// </summary>
	internal class GraphicsFlash: GraphicsImage, IGraphics
	{
		#region Private Data Members

		/// <summary>
		/// Stays null until the FlashContainer property is set. The drawing has no document before
		/// that.
		/// </summary>
		private FlashContainer flashContainer = null;
		private Infragistics.UltraChart.Render.Flash.BasicFlashDrawing drawing = new Infragistics.UltraChart.Render.Flash.BasicFlashDrawing();

		#endregion Private Data Members

		#region Constructors & Destructors

		internal GraphicsFlash()
	{
	}

		#endregion Constructors & Destructors

		#region Methods

		#region FillPolygon

		/// <summary>
		/// Fills the interior of a polygon defined by an array of points specified by PointF structures.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="points">Array of PointF structures that represent the vertices of the polygon to fill.</param>
		public override void FillPolygon( Brush brush, PointF[] points )	
		{
			// Each call builds a new path and hands it to the Flash drawing. Nothing is painted on
			// the screen Graphics.
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon( points );
			this.drawing.FillFlashPath( brush, path );
		}

		/// <summary>
		/// Fills the interior of an Ellipse defined by a bounding rectangle specified by a pair of coordinates, a height, and a width.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse.</param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse.</param>
		/// <param name="width">Width of the rectangle that defines the ellipse.</param>
		/// <param name="height">Height of the rectangle that defines the ellipse.</param>
		public override void FillEllipse( Brush brush, float x, float y, float width, float height ) 
		{
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse( x, y, width, height );
			this.drawing.FillFlashPath( brush, path );
		}

		/// <summary>
		/// Fills the interior of a polygon defined by an array of points specified by Point structures using the specified fill mode.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="points">Array of Point structures that represent the vertices of the polygon to fill.</param>
		/// <param name="fillMode">Value of the System.Drawing.Drawing2D.FillMode enumeration that specifies the fill mode of the polygon.</param>
		public override void FillPolygon( Brush brush, Point[] points, FillMode fillMode )	
		{
			// fillMode is not applied. The path keeps its default fill mode.
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon( points );
			this.drawing.FillFlashPath( brush, path );
		}

		/// <summary>
		/// Fills the interior of a pie section defined by an ellipse specified by a pair of coordinates, a width, and a height and two radial lines.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse.</param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse.</param>
		/// <param name="width">Width of the rectangle that defines the ellipse.</param>
		/// <param name="height">Height of the rectangle that defines the ellipse.</param>
		/// <param name="startAngle">Angle measured in degrees clockwise from the x-axis to the first side of the pie section.</param>
		/// <param name="sweepAngle">Angle measured in degrees clockwise from the startAngle parameter to the second side of the pie section.</param>
		public override void FillPie( Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle )
		{
			GraphicsPath path = new GraphicsPath();
			path.AddPie( x, y, width, height, startAngle, sweepAngle );
			this.drawing.FillFlashPath( brush, path );
		}

		/// <summary>
		/// Fills the interior of a System.Drawing.Drawing2D.GraphicsPath.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="path">System.Drawing.Drawing2D.GraphicsPath that represents the path to fill.</param>
		public override void FillPath( Brush brush, GraphicsPath path )
		{
			// Unlike the base class, this does no null or size check. The path goes straight to
			// the Flash drawing.
			this.drawing.FillFlashPath( brush, path );
		}

		/// <summary>
		/// Fills the interior of a rectangle specified by a System.Drawing.Rectangle structure.
		/// </summary>
		/// <param name="brush">System.Drawing.Brush that determines the characteristics of the fill.</param>
		/// <param name="rect">System.Drawing.Rectangle structure that represents the rectangle to fill.</param>
		public override void FillRectangle( Brush brush, Rectangle rect ) 
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle( rect );
			this.drawing.FillFlashPath( brush, path );
		}

		/// <summary>
		/// Fills the interior of an ellipse defined by a bounding rectangle specified by a pair of coordinates, a height, and a width.
		/// </summary>
		/// <param name="brush">The System.Drawing.Brush Ultra.Drawing that determines the characteristics of the fill.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse. </param>
		public override void FillEllipse( Brush brush, int x, int y, int width, int height ) 
		{
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse( x, y, width, height );
			this.drawing.FillFlashPath( brush, path );
		}

		#endregion FillPolygon

		#region DrawEllipse

		/// <summary>
		/// Draws an ellipse defined by a bounding rectangle specified by a pair of coordinates, a height, and a width.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the ellipse.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse.</param>
		public override void DrawEllipse( Pen pen, float x, float y, float width, float height )
		{
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse( x, y, width, height );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawEllipse

		#region DrawLine

		/// <summary>
		/// Draws a line connecting two points specified by coordinate pairs.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the line.</param>
		/// <param name="x1">The x-coordinate of the first point.  </param>
		/// <param name="y1">The y-coordinate of the first point.  </param>
		/// <param name="x2">The x-coordinate of the second point.  </param>
		/// <param name="y2">The y-coordinate of the second point.  </param>
		public override void DrawLine( Pen pen, float x1, float y1, float x2, float y2 ) 
		{
			GraphicsPath path = new GraphicsPath();
			path.AddLine( x1, y1, x2, y2 );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawLine

		#region DrawPie

		/// <summary>
		/// Draws a pie section of an ellipse specified by a bounding rectangle.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the pie section.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse. </param>
		/// <param name="startAngle">Angle measured in degrees clockwise from the x-axis to the first side of the pie section.</param>
		/// <param name="sweepAngle">Angle measured in degrees clockwise from the startAngle parameter to the second side of the pie section.</param>
		public override void DrawPie( Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle )
		{
			GraphicsPath path = new GraphicsPath();
			path.AddPie( x, y, width, height, startAngle, sweepAngle );
			// Turns the pie's arcs into line segments with a 0.01 tolerance before the outline is
			// written.
			path.Flatten( new Matrix(), .01f ); // Flatten the pie so that the outline is correct.
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawPie
		
		#region DrawPolygon

		/// <summary>
		/// Draws a polygon defined by an array of points specified by PointF structures.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the polygon.</param>
		/// <param name="points">Array of PointF structures that represent the vertices of the polygon to draw.</param>
		public override void DrawPolygon( Pen pen, PointF[] points ) 
		{
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon( points );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawPolygon

		#region DrawRectangle

		/// <summary>
		/// Draws a rectangle specified by a System.Drawing.Rectangle structure.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the rectangle.</param>
		/// <param name="rect">System.Drawing.Rectangle structure that represents the rectangle to draw.</param>
		public override void DrawRectangle( Pen pen, Rectangle rect ) 
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle( rect );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawRectangle

		#region DrawArc

		/// <summary>
		/// Draws an arc representing a portion of an ellipse specified by a pair of coordinates, a width, and a height.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the arc.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse. </param>
		/// <param name="startAngle">Angle measured in degrees clockwise from the x-axis to the starting point of the arc. </param>
		/// <param name="sweepAngle">Angle measured in degrees clockwise from the startAngle parameter to ending point of the arc. </param>
		public override void DrawArc( Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle ) 
		{
			GraphicsPath path = new GraphicsPath();
			path.AddArc( x, y, width, height, startAngle, sweepAngle );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawArc

		#region DrawPolygon

		/// <summary>
		/// Draws a polygon defined by an array of points specified by Point structures.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the polygon.</param>
		/// <param name="points">Array of Point structures that represent the vertices of the polygon to draw.</param>
		public override void DrawPolygon( Pen pen, Point[] points )
		{
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon( points );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawPolygon

		#region DrawImage

		/// <summary>
		/// Draws the portion of the image specified by a point, a size, and a unit of measure. This portion of the image is adjusted to fit the specified parallelogram, using a specified image-attribute object.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="destRect">A System.Drawing.Rectangle structure that specifies the location and size where the image is to be drawn. The image is scaled to fit the rectangle.</param>
		/// <param name="srcX">x-coordinate of the upper-left corner of the rectangle to draw.</param>
		/// <param name="srcY">y-coordinate of the upper-left corner of the rectangle to draw.</param>
		/// <param name="srcWidth">Width of the rectangle to draw.</param>
		/// <param name="srcHeight">Height of the rectangle to draw.</param>
		/// <param name="srcUnit">Value from the System.Drawing.GraphicsUnit enumeration that specifies the units of measure used to determine the source rectangle.</param>
		/// <param name="imageAttr">System.Drawing.Imaging.ImageAttributes object that specifies recoloring and gamma information for the image.</param>
		public override void DrawImage( Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttr ) 
		{
			// Images are drawn on the plain Graphics, not into the Flash output.
			this.graphics.DrawImage( image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit, imageAttr );
		}

		/// <summary>
		/// Draws the specified image using its original physical size at the location specified by a coordinate pair.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="rect">System.Drawing.Rectangle structure that specifies the location and size of the drawn image. The image is not scaled to fit the rectangle, but retains its original size.</param>
		public override void DrawImageUnscaled( Image image, Rectangle rect )
		{
			this.graphics.DrawImageUnscaled( image, rect );
		}

		#endregion DrawImage

		#region DrawString

		/// <summary>
		/// Draws the specified text at the specified location using the specified System.Drawing.Font and System.Drawing.Brush.
		/// </summary>
		/// <param name="s">String to draw. </param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <param name="brush">System.Drawing.Brush that determines the color and texture of the drawn text.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the drawn text.</param>
		/// <param name="y">The y-coordinate of the upper-left corner of the drawn text.</param>
		public override void DrawString( string s, Font font, Brush brush, float x, float y )
		{
			// The text is turned into glyph outlines and filled as shapes. The font style is
			// forced to Regular and the size is scaled by 1.4, so 10 pt text becomes a 14-unit em
			// size.
			GraphicsPath path = new GraphicsPath();
			path.AddString( s, font.FontFamily, (int)FontStyle.Regular, font.Size * 1.4F, new PointF( x, y ), StringFormat.GenericDefault );
			this.drawing.FillPathString( brush, path );
		}

		#endregion DrawString

		#region DrawImage

		/// <summary>
		/// Draws the specified portion of the specified System.Drawing.Image at the specified location.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="destRect">System.Drawing.RectangleF structure that specifies the location and size of the drawn image on the drawing surface. The image is scaled to fit the rectangle.</param>
		/// <param name="srcRect">System.Drawing.RectangleF structure that specifies the portion of the image object to draw.</param>
		/// <param name="srcUnit">Member of the System.Drawing.GraphicsUnit enumeration that specifies the units of measure used by the srcRect parameter.</param>
		public override void DrawImage( Image image, RectangleF destRect, RectangleF srcRect, GraphicsUnit srcUnit ) 
		{
			this.graphics.DrawImage( image, destRect, srcRect, srcUnit );
		}

		/// <summary>
		/// Draws the portion of the image specified by a point, a size, and a unit of measure. This portion of the image is adjusted to fit in the specified parallelogram.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="destRect">A System.Drawing.Rectangle structure that specifies the location and size where the image is to be drawn. The image is scaled to fit the rectangle.</param>
		/// <param name="srcX">x-coordinate of the upper-left corner of the rectangle to draw.</param>
		/// <param name="srcY">y-coordinate of the upper-left corner of the rectangle to draw.</param>
		/// <param name="srcWidth">Width of the rectangle to draw.</param>
		/// <param name="srcHeight">Height of the rectangle to draw.</param>
		/// <param name="srcUnit">Value from the System.Drawing.GraphicsUnit enumeration that specifies the units of measure used to determin the source rectangle.</param>
		public override void DrawImage( Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit ) 
		{
			this.graphics.DrawImage( image, destRect, srcX, srcY, srcWidth, srcHeight, srcUnit );
		}

		#endregion DrawImage

		#region DrawLine

		/// <summary>
		/// Draws a line connecting two points specified by Point structures..
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the line.</param>
		/// <param name="x1">The x-coordinate of the first point.  </param>
		/// <param name="y1">The y-coordinate of the first point.  </param>
		/// <param name="x2">The x-coordinate of the second point.  </param>
		/// <param name="y2">The y-coordinate of the second point.  </param>
		public override void DrawLine( Pen pen, int x1, int y1, int x2, int y2 )
		{
			GraphicsPath path = new GraphicsPath();
			path.AddLine( x1, y1, x2, y2 );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawLine

		#region DrawString

		/// <summary>
		/// Draws the specified text at the specified location using the specified System.Drawing.Font and System.Drawing.Brush.
		/// </summary>
		/// <param name="s">String to draw. </param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <param name="brush">System.Drawing.Brush that determines the color and texture of the drawn text.</param>
		/// <param name="layoutRectangle">System.Drawing.RectangleF structure that specifies the upper-left corner of the drawn text.</param>
		/// <param name="format">System.Drawing.StringFormat that specifies formatting attributes, such as line spacing and alignment for the drawn text.</param>
		public override void DrawString( string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format )
		{
			GraphicsPath path = new GraphicsPath();
			// Uses the same Regular style and 1.4 scale as the point overload, but lays the text
			// out in layoutRectangle with the given format.
			path.AddString( s, font.FontFamily, (int) FontStyle.Regular, font.Size * 1.4F, layoutRectangle, format );
			this.drawing.FillPathString( brush, path );
		}

		#endregion DrawString

		#region DrawLines

		/// <summary>
		/// Draws a series of line segments that connect an array of points.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the curve.</param>
		/// <param name="points">Array of Point structures that represent the points to connect.</param>
		public override void DrawLines( Pen pen, Point[] points )
		{
			GraphicsPath path = new GraphicsPath();
			path.AddLines( points );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawLines

		#region DrawEllipse

		/// <summary>
		/// Draws an ellipse defined by a bounding rectangle specified by a pair of coordinates, a height, and a width.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the ellipse.</param>
		/// <param name="x">The x-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="y">The y-coordinate of the upper-left corner of the rectangle that defines the ellipse. </param>
		/// <param name="width">Width of the rectangle that defines the ellipse. </param>
		/// <param name="height">Height of the rectangle that defines the ellipse. </param>
		public override void DrawEllipse( Pen pen, int x, int y, int width, int height )
		{
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse( x, y, width, height );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawEllipse

		#region DrawLine

		/// <summary>
		/// Draws a line connecting two points specified by coordinate pairs.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the line.</param>
		/// <param name="pt1">System.Drawing.Point structure that represents the first point to connect.</param>
		/// <param name="pt2">System.Drawing.Point structure that represents the second point to connect. </param>
		public override void DrawLine( Pen pen, Point pt1, Point pt2 ) 
		{
			GraphicsPath path = new GraphicsPath();
			path.AddLine( pt1, pt2 );
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawLine

		#region DrawPath

		/// <summary>
		/// Draws a System.Drawing.Drawing2D.GraphicsPath.
		/// </summary>
		/// <param name="pen">System.Drawing.Pen that determines the color, width, and style of the path.</param>
		/// <param name="path">System.Drawing.Drawing2D.GraphicsPath to draw.</param>
		public override void DrawPath( Pen pen, GraphicsPath path )
		{
			// Unlike the base class, this does no null or size check. The path goes straight to
			// the Flash drawing.
			this.drawing.DrawFlashPath( pen, path );
		}

		#endregion DrawPath

		#region DrawImage

		/// <summary>
		/// Draws the specified image using its original physical size at the location specified by a coordinate pair.
		/// </summary>
		/// <param name="image">System.Drawing.Image to draw.</param>
		/// <param name="x">x-coordinate of the upper-left corner of the drawn image. </param>
		/// <param name="y">y-coordinate of the upper-left corner of the drawn image. </param>
		/// <param name="width">Horizontal size of the drawn image. Used to scale the image. </param>
		/// <param name="height">Vertical size of the drawn image. Used to scale the image. </param>
		public override void DrawImage( Image image, int x, int y, int width, int height )
		{
			this.graphics.DrawImage( image, x, y, width, height );
		}

		#endregion DrawImage

		#region SetClip

		/// <summary>
		/// Sets a clipping region that is the result of combining the current clipping region with a rectangle, using the specified combining mode.
		/// </summary>
		/// <param name="region">Region that specifies the rectangle to combine with the current clipping region. </param>
		/// <param name="combineMode">Member of the System.Drawing.Drawing2D.CombineMode enumeration that specifies how the rectangle is combined with the current clipping region.</param>
		public override void SetClip( Region region, CombineMode combineMode )
		{
			// Clipping and transform calls change only the plain Graphics, not the Flash output.
			this.graphics.SetClip( region, combineMode );
		}

		#endregion SetClip

		#region ResetClip

		/// <summary>
		/// Sets the clipping region of this System.Drawing.Graphics to an infinite region.
		/// </summary>
		public override void ResetClip()
		{
			this.graphics.ResetClip();
		}

		#endregion ResetClip

		#region SmoothingMode

		/// <summary>
		/// Gets or sets the rendering quality of this System.Drawing.Graphics.
		/// </summary>
		public override SmoothingMode SmoothingMode
		{
			get
			{
				return this.graphics.SmoothingMode;
			}
			set
			{
				this.graphics.SmoothingMode = value;
			}
		}

		#endregion SmoothingMode

		#region MultiplyTransform

		/// <summary>
		/// Multiplies a transform matrix by a specified transform matrix.
		/// </summary>
		/// <param name="matrix">System.Drawing.Drawing2D.Matrix that represents the matrix to multiply this object by.</param>
		/// <param name="order">Member of the System.Drawing.Drawing2D.MatrixOrder enumeration that specifies in which order to multiply the two matrices.</param>
		public override void MultiplyTransform( Matrix matrix, MatrixOrder order )
		{
			this.graphics.MultiplyTransform( matrix, order );
		}

		#endregion MultiplyTransform

		#region ResetTransform

		/// <summary>
		/// Sets the world transformation matrix of this System.Drawing.Graphics to the identity matrix.
		/// </summary>
		public override void ResetTransform()
		{
			this.graphics.ResetTransform();
		}

		#endregion ResetTransform

		#region MeasureString

		/// <summary>
		/// Measures the specified string when drawn with the specified System.Drawing.Font and formatted with the specified System.Drawing.StringFormat.
		/// </summary>
		/// <param name="text">String to measure.</param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <param name="width">Maximum width of the string.</param>
		/// <param name="format">System.Drawing.StringFormat that represents formatting information, such as line spacing, for the string.</param>
		/// <returns></returns>
		public override SizeF MeasureString( string text, Font font, int width, StringFormat format )
		{
			return this.graphics.MeasureString( text, font, width, format );
		}

		#endregion MeasureString

		#region Transform

		/// <summary>
		/// Gets or sets the world transformation for this System.Drawing.Graphics.
		/// </summary>
		public override Matrix Transform
		{
			get
			{
				return this.graphics.Transform;
			}
			set
			{
				this.graphics.Transform = value;
			}
		}

		#endregion Transform

		#region SetClip

		/// <summary>
		/// Sets a clipping region that is the result of combining the current clipping region with the specified System.Drawing.Drawing2D.GraphicsPath using the specfied combining mode.
		/// </summary>
		/// <param name="path">System.Drawing.Drawing2D.GraphicsPath to combine with the current clipping region.</param>
		/// <param name="combineMode">Member of the System.Drawing.Drawing2D.CombineMode enumeration that specifies how the rectangle is combined with the current clipping region.</param>
		public override void SetClip( GraphicsPath path, CombineMode combineMode )
		{
			this.graphics.SetClip( path, combineMode );
		}

		#endregion SetClip

		#region Clip

		/// <summary>
		/// Gets or sets the clipping region of this System.Drawing.Graphics.
		/// </summary>
		public override Region Clip
		{
			get
			{
				return this.graphics.Clip;
			}
			set
			{
				this.graphics.Clip = value;
			}
		}

		#endregion Clip

		#region SetClip

		/// <summary>
		/// Sets the clipping region of this System.Drawing.Graphics to the specified System.Drawing.Rectangle structure.
		/// </summary>
		/// <param name="rect">System.Drawing.Rectangle structure to use for the clip region.</param>
		public override void SetClip( Rectangle rect )
		{
			this.graphics.SetClip( rect );
		}

		#endregion SetClip

		#region MeasureString

		/// <summary>
		/// Measures the specified string when drawn with the specified System.Drawing.Font.
		/// </summary>
		/// <param name="text">String to measure. </param>
		/// <param name="font">System.Drawing.Font that defines the text format of the string.</param>
		/// <returns></returns>
		public override SizeF MeasureString( string text, Font font )
		{
			return this.graphics.MeasureString( text, font );
		}

		#endregion MeasureString

		#region SetClip

		/// <summary>
		/// Sets the clipping region of this System.Drawing.Graphics to the specified System.Drawing.Drawing2D.GraphicsPath.
		/// </summary>
		/// <param name="path"></param>
		public override void SetClip( GraphicsPath path )
		{
			this.graphics.SetClip( path );
		}

		#endregion SetClip

		#region Dispose

		/// <summary>
		/// Releases all resources used by this System.Drawing.Graphics.
		/// </summary>
		public override void Dispose()
		{
			// Unlike the base class, this does not check for null, so it throws if Graphics was
			// never set.
			this.graphics.Dispose();
		}

		#endregion Dispose

		#endregion Methods

		#region Properties

		#region FlashContainer

		internal FlashContainer FlashContainer
		{
			get
			{
				return this.flashContainer;
			}
			// Setting the container also links the drawing and the container both ways. The value
			// must not be null, because its FlashDocument is read here.
			set
			{
				this.flashContainer = value;
				this.drawing.FlashDocument = this.flashContainer.FlashDocument;
				this.flashContainer.BasicFlashDrawing = this.drawing;
			}
		}

		#endregion FlashContainer

		#region Graphics

		public override Graphics Graphics
		{
			get
			{
				return graphics;
			}
			// Keeps the drawing's Graphics in step with this one. Set it through this property,
			// not through the field.
			set
			{
				graphics = value;
				this.drawing.Graphics = value;
			}
		}

		#endregion Graphics

		#endregion Properties

	}

	#endregion GraphicsFlash Class
}
