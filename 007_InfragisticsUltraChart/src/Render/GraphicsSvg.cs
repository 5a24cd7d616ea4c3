/*
 * Turns GDI+-style drawing calls into SVG elements, written through the XmlTextWriter of an
 * SvgContainer, while the inherited Graphics is kept for measuring text and for holding clip,
 * transform and smoothing state. Each shape method first cycles the container's section, then
 * writes any gradient or marker defs it needs, then the shape's start tag and attributes, and
 * finally closes the element with SetEnd. SetEnd can add a desc tooltip and an igchart:DataArgs
 * child. The counters gradientID and markerID are shared between calls and tie a defs element to
 * the fill or marker reference that follows it. The container must be assigned before any drawing
 * call. Several DrawImage overloads and the PointF DrawString overload write nothing.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;

#endregion

namespace Infragistics.UltraChart.Render
{
	/// <summary>
	/// IGraphics implementation using an image.
	/// </summary>
	internal class GraphicsSvg : GraphicsImage, IGraphics
	{
		#region Member Variables
		/// <summary>
		/// Receives every element and attribute this class produces, and supplies the tooltip, data
		/// arguments and gradient style; the members here read it without a null check, so it must
		/// be set before drawing.
		/// </summary>
		private SvgContainer	svgContainer = null;

		/// <summary>
		/// Next value for the id attribute; SetId increases it only when a tooltip is present.
		/// </summary>
		private	int				primitiveID = 0;
		/// <summary>
		/// Number of gradients written so far; SetBrush reads gradientID - 1, so it refers to the
		/// gradient that CreateGradient wrote most recently.
		/// </summary>
		private	int				gradientID = 0;
		/// <summary>
		/// Increased by SetMarker before each line is written, so the marker-start and marker-end
		/// references written by SetPen match the marker just defined.
		/// </summary>
		private	int				markerID = 0;
		#endregion

		#region Constructor
		internal GraphicsSvg ( )
			: base ( )		
		{
		}
		#endregion

		#region Public
		#region Filling

		/// <summary>
		/// CreateGradient must run before SetStart, because it writes its own defs element; if it
		/// ran after SetStart, the defs would become a child of the shape.
		/// </summary>
		public override void FillPolygon ( Brush brush, PointF[] points )
		{
			OpenSections ( );
			CreateGradient ( brush );

			SetStart ( "polygon" );
			SetId ( );
			SetBrush ( brush );
			SetAttribute ( "points", points );
			SetEnd ( true );
		}

		/// <summary>
		/// Converts the GDI+ bounding box into an SVG centre and radii, e.g. x=10, y=20, width=40,
		/// height=30 gives cx 30, cy 35, rx 20, ry 15.
		/// </summary>
		public override void FillEllipse ( Brush brush, float x, float y, float width, float height )
		{
			OpenSections ( );
			CreateGradient ( brush );

			SetStart ( "ellipse" );
			SetId ( );
			SetBrush ( brush );
			SetAttribute ( "cx", x + width / 2 );
			SetAttribute ( "cy", y + height / 2 );
			SetAttribute ( "rx", width / 2 );
			SetAttribute ( "ry", height / 2 );
			SetEnd ( true );
		}

		/// <summary>
		/// The fill mode is not written, so the output uses the SVG default fill rule.
		/// </summary>
		public override void FillPolygon ( Brush brush, Point[] points, FillMode fillMode )
		{
			OpenSections ( );
			CreateGradient ( brush );

			SetStart ( "polygon" );
			SetId ( );
			SetBrush ( brush );
			SetAttribute ( "points", points );
			SetEnd ( true );
		}

		/// <summary>
		/// Builds the pie as a GraphicsPath and lets FillPath flatten it into a polygon.
		/// </summary>
		public override void FillPie ( Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle )
		{
			GraphicsPath	path = new GraphicsPath ( );
			path.AddPie ( x, y, width, height, startAngle, sweepAngle );
			this.FillPath ( brush, path );
		}

		/// <summary>
		/// Flatten turns the curves into line segments in place, so the caller's path stays
		/// flattened afterwards; the flattened points are then written as one polygon.
		/// </summary>
		public override void FillPath ( Brush brush, GraphicsPath path )
		{
			path.Flatten ( );
			FillPolygon ( brush, path.PathPoints );
		}

		/// <summary>
		/// Texture brushes have no SVG paint equivalent here and are sent to FillTexture, which
		/// embeds a bitmap in place of a filled rect.
		/// </summary>
		public override void FillRectangle ( Brush brush, Rectangle rect )
		{
			if ( brush is TextureBrush )
			{
			    FillTexture ( brush, rect );
			    return;
			}

			OpenSections ( );
			CreateGradient ( brush );

			SetStart ( "rect" );
			SetId ( );
			SetBrush ( brush );
			// crispEdges is requested only when the helper's transform is identity, i.e. when the
			// rectangle is not rotated or scaled by that state.
			if ( this.Transform.IsIdentity )
			{
				SetAttribute ( "shape-rendering", "crispEdges" );
			}
			SetAttribute ( "x", rect.X );
			SetAttribute ( "y", rect.Y );
			SetAttribute ( "width", rect.Width );
			SetAttribute ( "height", rect.Height );
			SetEnd ( true );
		}

		/// <summary>
		/// Paints the texture into a bitmap the size of rect, encodes the bitmap as JPEG and writes
		/// it as an image element with a base64 data URI at the rect's position.
		/// </summary>
		private void FillTexture ( Brush brush, System.Drawing.Rectangle rect )
		{
			TextureBrush textureBrush = ((TextureBrush)brush);
			// The bitmap takes its resolution from the helper Graphics.
			System.Drawing.Image		image = new Bitmap ( rect.Width, rect.Height, graphics );
			Graphics		tempGraphics = Graphics.FromImage ( image );
			// The bitmap is shifted so rect's own offset maps to its origin, keeping the whole
			// rect inside the bitmap and the texture aligned as on the chart.
			tempGraphics.TranslateTransform ( -rect.X, -rect.Y );
			tempGraphics.FillRectangle ( brush,	rect );
			MemoryStream				stream = new MemoryStream ( );
			image.Save ( stream, System.Drawing.Imaging.ImageFormat.Jpeg );

			SetStart ( "image" );
			SetId ( );
			SetAttribute ( "xlink:href", "data:image/jpeg;base64," + Convert.ToBase64String ( stream.ToArray() ) );
			SetAttribute ( "x", rect.X );
			SetAttribute ( "y", rect.Y );
			SetAttribute ( "width", rect.Width );
			SetAttribute ( "height", rect.Height );
			SetEnd ( true );
		}

		/// <summary>
		/// Uses float division, so odd sizes keep half pixels: x=0 and width=5 gives cx 2.5 and rx
		/// 2.5.
		/// </summary>
		public override void FillEllipse ( Brush brush, int x, int y, int width, int height )
		{
			OpenSections ( );
			CreateGradient ( brush );

			SetStart ( "ellipse" );
			SetId ( );
			SetBrush ( brush );
			SetAttribute ( "cx", x + width / 2f );
			SetAttribute ( "cy", y + height / 2f );
			SetAttribute ( "rx", width / 2f );
			SetAttribute ( "ry", height / 2f );
			SetEnd ( true );
		}
		#endregion Filling

		#region Drawing
		/// <summary>
		/// Outline only: SetPen writes fill="none", and no id or tooltip is added.
		/// </summary>
		public override void DrawEllipse ( Pen pen, float x, float y, float width, float height )
		{
			OpenSections ( );

			SetStart ( "ellipse" );
			SetPen ( pen );
			SetAttribute ( "cx", x + width / 2 );
			SetAttribute ( "cy", y + height / 2 );
			SetAttribute ( "rx", width / 2 );
			SetAttribute ( "ry", height / 2 );
			SetEnd ( );
		}

		/// <summary>
		/// SetMarker runs first so the marker defs sit before the line and markerID is already
		/// advanced when SetPen writes the marker references.
		/// </summary>
		public override void DrawLine ( Pen pen, float x1, float y1, float x2, float y2 )
		{
			OpenSections ( );
			SetMarker ( pen );

			SetStart ( "line" );
			SetPen ( pen );
			if ( this.Transform.IsIdentity )
			{
				// Only axis-aligned lines get crispEdges, e.g. (5,0)-(5,100) qualifies but
				// (0,0)-(10,10) does not.
				if ( x1 == x2 || y1 == y2 )
				{
					SetAttribute ( "shape-rendering", "crispEdges" );
				}
			}
			SetAttribute ( "x1", x1 );
			SetAttribute ( "y1", y1 );
			SetAttribute ( "x2", x2 );
			SetAttribute ( "y2", y2 );
			SetEnd ( );
		}

		/// <summary>
		/// Same element as FillPolygon, but stroked through SetPen instead of filled.
		/// </summary>
		public override void DrawPolygon ( Pen pen, PointF[] points )
		{
			OpenSections ( );

			SetStart ( "polygon" );
			SetPen ( pen );
			SetAttribute ( "points", points );
			SetEnd ( );
		}

		/// <summary>
		/// Outline counterpart of FillRectangle; it uses the same crispEdges rule for an identity
		/// transform.
		/// </summary>
		public override void DrawRectangle ( Pen pen, Rectangle rect )
		{
			OpenSections ( );
			
			SetStart ( "rect" );
			SetPen ( pen );
			if ( this.Transform.IsIdentity )
			{
				SetAttribute ( "shape-rendering", "crispEdges" );
			}
			SetAttribute ( "x", rect.X );
			SetAttribute ( "y", rect.Y );
			SetAttribute ( "width", rect.Width );
			SetAttribute ( "height", rect.Height );
			SetEnd ( );
		}

		/// <summary>
		/// The arc is flattened by DrawPath; because an open arc has no CloseSubpath flag on its
		/// last point, it becomes a polyline.
		/// </summary>
		public override void DrawArc ( Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle )
		{
			GraphicsPath	path = new GraphicsPath ( );
			path.AddArc ( x, y, width, height, startAngle, sweepAngle );
			this.DrawPath ( pen, path );
		}

		public override void DrawPolygon ( Pen pen, Point[] points )
		{
			OpenSections ( );

			SetStart ( "polygon" );
			SetPen ( pen );
			SetAttribute ( "points", points );
			SetEnd ( );
		}

		public override void DrawImage ( System.Drawing.Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttr)
		{
		}

		public override void DrawImageUnscaled ( System.Drawing.Image image, Rectangle rect )
		{
		}

		/// <summary>
		/// Writes one text element; the brush sets the fill, and the font sets the size in points,
		/// the family, and the weight, style and decoration.
		/// </summary>
		public override void DrawString ( string s, Font font, Brush brush, float x, float y )
		{
			OpenSections ( );

			SetStart ( "text" );
			SetBrush ( brush );
			SetAttribute ( "font-size", font.SizeInPoints.ToString ( CultureInfo.InvariantCulture ) + "pt" );
			SetAttribute ( "font-family", font.FontFamily.Name );
			// Moves from the GDI+ top-left origin towards the SVG baseline: a 10pt font drawn at
			// (20,30) gets x 23 and y 43.
			SetAttribute ( "x", x + (font.SizeInPoints * 0.3f) );
			SetAttribute ( "y", y + (font.SizeInPoints * 1.3f) );           
			if ( font.Bold ) 
			{
				SetAttribute ( "font-weight", "bold" );
			} 

			if ( font.Italic ) 
			{
				SetAttribute ( "font-style", "italic" );
			} 

			// Line-through is written here only without underline; the underline branch below
			// covers the case where both are set.
			if ( font.Strikeout && !font.Underline ) 
			{
				SetAttribute ( "text-decoration", "line-through" );
			} 

			// When both are set, underline and line-through are written together in one
			// attribute.
			if ( font.Underline ) 
			{
				SetAttribute ( "text-decoration", font.Strikeout ? "underline line-through" : "underline" );
			} 

			SetString ( s ); 
			SetEnd ( );
		}

		public override void DrawImage ( System.Drawing.Image image, RectangleF destRect, RectangleF srcRect, GraphicsUnit srcUnit )
		{
		}

		public override void DrawImage ( System.Drawing.Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit )
		{
		}

		public override void DrawLine ( Pen pen, int x1, int y1, int x2, int y2 )
		{
			OpenSections ( );
			SetMarker ( pen );

			SetStart ( "line" ); 
			SetPen ( pen );
			if ( this.Transform.IsIdentity )
			{
				if ( x1 == x2 || y1 == y2 )
				{
					SetAttribute ( "shape-rendering", "crispEdges" );
				}
			}
			SetAttribute ( "x1", x1 );
			SetAttribute ( "y1", y1 );
			SetAttribute ( "x2", x2 );
			SetAttribute ( "y2", y2 );
			SetEnd ( );
		}

		/// <summary>
		/// Splits the text into lines fitted to layoutRectangle, wrapping unless
		/// StringFormatFlags.NoWrap is set. Each line is then placed by FormatedPosition using its
		/// row index and the total row count, and drawn as its own text element.
		/// </summary>
		public override void DrawString ( string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{				
			ArrayList array = TruncateString ( s, font, layoutRectangle, (format.FormatFlags & StringFormatFlags.NoWrap) == 0 );
			int index = 0;
			foreach ( string item in array )
			{
				PointF point = FormatedPosition ( item, font, format, layoutRectangle, index, array.Count );
				DrawString ( item, font, brush, point.X, point.Y );			
				index++;
			}
		}

		public override void DrawString ( string s, Font font, Brush brush, PointF point, StringFormat format )
		{
		}

		/// <summary>
		/// Open polyline, so the last point is not joined back to the first.
		/// </summary>
		public override void DrawLines ( Pen pen, Point[] points )
		{
			OpenSections ( );
			SetMarker ( pen );

			SetStart ( "polyline" );
			SetPen ( pen );
			SetAttribute ( "points", points );
			SetEnd ( );
		}

		/// <summary>
		/// Uses integer division here, so x=0 and width=5 gives cx 2 and rx 2.
		/// </summary>
		public override void DrawEllipse ( Pen pen, int x, int y, int width, int height )
		{
			OpenSections ( );

			SetStart ( "ellipse" );
			SetPen ( pen );
			SetAttribute ( "cx", x + width / 2 );
			SetAttribute ( "cy", y + height / 2 );
			SetAttribute ( "rx", width / 2 );
			SetAttribute ( "ry", height / 2 );
			SetEnd ( );
		}

		/// <summary>
		/// Unlike the other DrawLine overloads, this one writes an id and may write a tooltip desc
		/// through SetEnd(true).
		/// </summary>
		public override void DrawLine ( Pen pen, Point pt1, Point pt2 )
		{
			OpenSections ( );
			SetMarker ( pen );

			SetStart ( "line" ); 
			SetId ( ); 
			SetPen ( pen );
			if ( this.Transform.IsIdentity )
			{
				if ( pt1.X == pt2.X || pt1.Y == pt2.Y )
				{
					SetAttribute ( "shape-rendering", "crispEdges" );
				}
			}
			SetAttribute ( "x1", pt1.X );
			SetAttribute ( "y1", pt1.Y );
			SetAttribute ( "x2", pt2.X );
			SetAttribute ( "y2", pt2.Y );
			SetEnd ( true );
		}

		/// <summary>
		/// Chooses polygon when the last flattened point carries the CloseSubpath flag, so the
		/// outline is closed; an empty or open path becomes a polyline.
		/// </summary>
		public override void DrawPath ( Pen pen, GraphicsPath path )
		{
			path.Flatten ( );
			
			OpenSections ( );

			byte[]	types = path.PathTypes;
			SetStart ( types.Length > 0 && (types [ types.Length - 1 ] & (byte)PathPointType.CloseSubpath) != 0 ? "polygon" : "polyline" ); 
			SetPen ( pen );
			SetAttribute ( "points", path.PathPoints );
			SetEnd ( true );
		}

		public override void DrawImage ( Image image, int x, int y, int width, int height )
		{
		}

		/// <summary>
		/// The pie path is closed, so DrawPath writes it as a polygon.
		/// </summary>
		public override void DrawPie ( Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle )
		{
			GraphicsPath	path = new GraphicsPath ( );
			path.AddPie ( x, y, width, height, startAngle, sweepAngle );
			this.DrawPath ( pen, path );
		}
		#endregion Drawing

		#region Clipping
		/// <summary>
		/// The clipping members only change the helper Graphics and write nothing to the SVG
		/// themselves.
		/// </summary>
		public override void SetClip ( Rectangle rect )
		{
			graphics.SetClip ( rect );
		}
        
		public override void SetClip ( GraphicsPath path )
		{
		    graphics.SetClip ( path );
		}
        
		public override void SetClip ( GraphicsPath path, CombineMode combineMode )
		{
		    graphics.SetClip ( path, combineMode );
		}
        
		public override void SetClip ( Region region, CombineMode combineMode )
		{
			graphics.SetClip ( region, combineMode );
		}
        
		public override void ResetClip ( )
		{
			graphics.ResetClip ( );
		}
		#endregion Clipping

		#region Matrix Transform
		public override SmoothingMode SmoothingMode
		{
			get
			{
				return graphics.SmoothingMode;
			}
			set
			{
				graphics.SmoothingMode = value;
			}
		}
        
		/// <summary>
		/// Transform lives on the helper Graphics; the drawing methods read its IsIdentity to
		/// decide on crispEdges.
		/// </summary>
		public override Matrix Transform
		{
			get
			{
				return graphics.Transform;
			}
			set
			{
				graphics.Transform = value;
			}
		}
        
		public override Region Clip
		{
			get
			{
				return graphics.Clip;
			}
			set
			{
				graphics.Clip = value;
			}
		}
        
		public override void MultiplyTransform ( Matrix matrix, MatrixOrder order )
		{
			graphics.MultiplyTransform ( matrix, order );
		}
        
		public override void ResetTransform ( )
		{
			graphics.ResetTransform ( );
		}
        
		/// <summary>
		/// Measurements come from the helper Graphics, so they follow its font metrics and not the
		/// SVG viewer's.
		/// </summary>
		public override SizeF MeasureString ( string text, Font font, int width, StringFormat format)
		{
			return graphics.MeasureString ( text, font, width, format );
		}

		public override SizeF MeasureString ( string text, Font font )
		{
			return graphics.MeasureString ( text, font );
		}
		#endregion Matrix Transform

		public override void Dispose ( )
		{
			graphics.Dispose ( );
		}
		#endregion Public

		#region Internal
		/// <summary>
		/// Must be assigned before any drawing call, because every element, attribute and section
		/// call goes through it.
		/// </summary>
		internal SvgContainer SvgContainer
		{
			get { return svgContainer; }
			set { svgContainer = value; }
		}
		#endregion Internal

		#region Private
		/// <summary>
		/// Writes points as "x,y" pairs, each followed by a space, using InvariantCulture so
		/// decimals use a point, e.g. (1.5,2),(3,4) gives "1.5,2 3,4 ".
		/// </summary>
		private void SetAttribute ( string attribute, PointF[] points )
		{
			string	pointsString = "";
			foreach ( PointF point in points )
			{
				// Add the point, seperated by a comma
				pointsString += point.X.ToString ( CultureInfo.InvariantCulture ) + "," + point.Y.ToString ( CultureInfo.InvariantCulture ) + " "; 
			}			
			svgContainer.TextWriter.WriteAttributeString ( attribute, pointsString );
		}

		private void SetAttribute ( string attribute, Point[] points )
		{
			string	pointsString = "";
			foreach ( Point point in points )
			{
				// Add the point, seperated by a comma
				pointsString += point.X.ToString ( CultureInfo.InvariantCulture ) + "," + point.Y.ToString ( CultureInfo.InvariantCulture ) + " "; 
			}			
			svgContainer.TextWriter.WriteAttributeString ( attribute, pointsString );
		}

		/// <summary>
		/// XmlTextWriter only accepts attributes while a start tag is open, so every SetAttribute
		/// call must come after SetStart and before any child or SetEnd.
		/// </summary>
		private void SetAttribute ( string attribute, int value )
		{
			this.svgContainer.TextWriter.WriteAttributeString ( attribute, value.ToString ( CultureInfo.InvariantCulture ) );
		}

		private void SetAttribute ( string attribute, string value )
		{
			this.svgContainer.TextWriter.WriteAttributeString ( attribute, value );
		}

		private void SetAttribute ( string attribute, double value )
		{
			this.svgContainer.TextWriter.WriteAttributeString ( attribute, value.ToString ( CultureInfo.InvariantCulture ) );
		}

		private void SetAttribute ( string attribute, Color color )
		{
			SetAttribute ( attribute, color, this.svgContainer.TextWriter );
		}

		/// <summary>
		/// Writes the RGB part as hex, e.g. R=255, G=128, B=0 gives "#FF8000"; alpha is dropped
		/// here and written separately as an opacity.
		/// </summary>
		internal static void SetAttribute( string attribute, Color color, XmlTextWriter textWriter )
		{
			string name = string.Format ( "#{0,2:X2}{1,2:X2}{2,2:X2}", color.R, color.G, color.B);
			textWriter.WriteAttributeString ( attribute, name.ToString ( CultureInfo.InvariantCulture ) );
		}

		/// <summary>
		/// Writing text content closes the start tag, so no attribute can follow it on this
		/// element.
		/// </summary>
		private void SetString ( string text )
		{
			this.svgContainer.TextWriter.WriteString ( text );
		}
		
		private void SetStart ( string element )
		{
			this.svgContainer.TextWriter.WriteStartElement ( element );
		}
		
		private void SetEnd ( )
		{
			SetEnd ( false );
		}

		/// <summary>
		/// Writes the optional children and then closes the current element. The desc tooltip is
		/// added only when enabledTooltips is set and the container's tooltip is not empty. The
		/// DataArgs child depends only on the container having both Args and Primitive, whatever
		/// the flag.
		/// </summary>
		private void SetEnd ( bool enabledTooltips )
		{
			if ( enabledTooltips && this.SvgContainer.TooltipString != "" )
			{
				SetStart ( "desc" );
				this.SvgContainer.TextWriter.WriteString ( this.SvgContainer.TooltipString );
				this.SvgContainer.TextWriter.WriteEndElement ( );
			}
			if ( this.SvgContainer.Args != null && this.SvgContainer.Primitive != null )
			{
				SetStart ( "igchart:DataArgs" );
				SetAttribute ( "datarow", this.SvgContainer.Primitive.Row );
				SetAttribute ( "datacolumn", this.SvgContainer.Primitive.Column );
				SetAttribute ( "rowlabel", this.SvgContainer.Args.RowLabel );
				SetAttribute ( "columnlabel", this.SvgContainer.Args.ColumnLabel );
				SetAttribute ( "layerid", this.SvgContainer.Args.LayerID );
				SetAttribute ( "datavalue", this.SvgContainer.Args.DataValue.ToString ( CultureInfo.InvariantCulture ) );				
				this.SvgContainer.TextWriter.WriteEndElement ( );
			}
			this.svgContainer.TextWriter.WriteEndElement ( );
		}

		/// <summary>
		/// A solid colour becomes fill plus fill-opacity (A/255, e.g. A=128 gives about 0.502). A
		/// gradient brush points at the gradient just written by CreateGradient. Any other brush
		/// writes no fill, and stroke is always turned off.
		/// </summary>
		private void SetBrush ( Brush brush )
		{
			if ( brush is SolidBrush )
			{
				Color	color = ((SolidBrush)brush).Color;
				double	opacity = ((double)color.A / (double)255);
				SetAttribute ( "fill-opacity", opacity );
				SetAttribute ( "fill", color );
			} 
			else if ( brush is LinearGradientBrush || brush is PathGradientBrush )
			{
				SetAttribute ( "fill", "url(#Gradient" + (gradientID - 1).ToString ( ) + ")" );
			}
			SetAttribute ( "stroke", "none" );
		}

		/// <summary>
		/// Sets the stroke colour, its opacity, the width and the dash pattern, turns the fill off,
		/// and adds marker references when either cap is not flat.
		/// </summary>
		private void SetPen ( Pen pen )
		{
			Color	color = pen.Color;
			double	opacity = ((double)color.A / (double)255);

			SetAttribute ( "stroke-opacity", opacity );
			SetAttribute ( "stroke", color );
			// A zero-width pen is written as width 1, since an SVG stroke-width of 0 would draw
			// nothing.
			if ( pen.Width == 0 )
			{
				SetAttribute ( "stroke-width", 1);				
			}
			else
			{
				SetAttribute ( "stroke-width", pen.Width );
			}
			SetAttribute ( "fill", "none" );

			// Set the dash style
			bool	isValid = false;
			// If reading DashPattern throws OutOfMemoryException, isValid stays false and the pen
			// falls through to the named dash styles below.
			try
			{
				if ( pen.DashStyle == DashStyle.Custom && pen.DashPattern != null )
				{
					isValid = true;
				}
			}
			catch ( System.OutOfMemoryException )
			{
			}
			string	pattern = string.Empty;
			if ( isValid )
			{
				pattern = "";
				bool	firstTime = true;
				// Each custom entry is floored and joined with commas, e.g. {3.7, 1.2} gives
				// "3,1".
				foreach ( float custom in pen.DashPattern )
				{
					float	dash = (float) custom;
					if ( !firstTime )
					{
						pattern += ",";
					}
					firstTime = false;
					pattern += Math.Floor ( dash );
				}
			}
			else if ( pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dash )
			{
				pattern = "9,4";
			} 
			else if ( pen.DashStyle == System.Drawing.Drawing2D.DashStyle.DashDot )
			{
				pattern = "9,4,3,4";
			}
			else if ( pen.DashStyle == System.Drawing.Drawing2D.DashStyle.DashDotDot )
			{
				pattern = "9,4,3,4,3,4";
			} 
			else if ( pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot )
			{
				pattern = "3,4";
			} 
			if ( pattern != string.Empty )
			{
				SetAttribute ( "stroke-dasharray", pattern );
			}

			// Set the endcaps
			if ( pen.EndCap != LineCap.Flat )
			{
				SetAttribute ( "marker-end", "url(#Marker" + markerID + ")" );
			}
			if ( pen.StartCap != LineCap.Flat )
			{
				SetAttribute ( "marker-start", "url(#Marker" + markerID + ")" );
			}
		}

		/// <summary>
		/// Ids are written only for shapes that carry a tooltip, so the numbering counts tooltip
		/// shapes only.
		/// </summary>
		private void SetId ( )
		{
			if ( this.SvgContainer.TooltipString != "" )
			{
				SetAttribute ( "id", primitiveID++ );			
			}
		}

		/// <summary>
		/// Turns newlines into a "\@" marker token, then splits on spaces and newlines, so "a b\nc"
		/// becomes a, b, \@, c, where \@ forces a line break. Words are added with a trailing space
		/// until the measured width would exceed the rectangle. The current line is then pushed and
		/// the word starts the next line. If the next line would overflow the height, or wrap is
		/// off, the line gets "..." appended and the loop stops. Empty text yields one line holding
		/// a single space.
		/// </summary>
		private ArrayList TruncateString( string text, Font font, RectangleF rectangle, bool wrap )
		{
			ArrayList array = new ArrayList ( );			
			text = text.Replace ( "\n", "\n\\@ " );
 
			string seperator = " \n";
			char[] delimiter = seperator.ToCharArray ( 0, 2 );
			string[] strings = text.Split( delimiter );			
			float   height = 0;
			string  newString = "";
			foreach( string current in strings )
			{
				if ( current != "\\@" )
				{
					string tempNewString = newString + current;

					SizeF sizeRequired = graphics.MeasureString ( tempNewString, font );
					if ( sizeRequired.Width > rectangle.Width )
					{
						height += sizeRequired.Height;
						// height has already counted this line, so the test checks whether one
						// more line of the same height would still fit.
						if ( height + sizeRequired.Height > rectangle.Height || !wrap )
						{
							array.Add( newString + "..." );
							newString = "";
							break;
						}
						else
						{
							array.Add(  newString );
							newString = current + " ";
						}
					}
					else
					{
						newString = newString + current + " ";
					}
				}
				else
				{
					array.Add( newString );
					newString = "";
				}
			}
			if ( newString != "" )
			{
				array.Add( newString );
			}
				
			return array;
		}

		/// <summary>
		/// Treats point as the centre of a box the size of the measured text, then positions the
		/// text inside that box.
		/// </summary>
		private PointF FormatedPosition ( string text, Font font, StringFormat format, PointF point, int rowIndx, int numOfRows )
		{
			SizeF sizeNeeded = graphics.MeasureString ( text, font, point, format );			
			RectangleF rect = new RectangleF( point.X - sizeNeeded.Width/ 2, point.Y - sizeNeeded.Height/ 2, sizeNeeded.Width, sizeNeeded.Height );
			return FormatedPosition ( text, font, format, rect, rowIndx, numOfRows );
		}

		/// <summary>
		/// Aligns one line of text horizontally by Alignment, and stacks lines vertically by
		/// LineAlignment using this line's measured height. For example, Center with rect Y=0,
		/// height 100, line height 20, three rows and row 1 gives y = 0 + 50 - 30 + 20 = 40.
		/// </summary>
		private PointF FormatedPosition ( string text, Font font, StringFormat format, RectangleF rect, int rowIndx, int numOfRows )
		{
			// Measures with twice the rectangle's width so the line, already fitted by
			// TruncateString, is not wrapped again while being measured.
			SizeF sizeNeeded = graphics.MeasureString ( text, font, (int)(rect.Size.Width * 2), format);							

			float	xVal = 0;
			if ( format.Alignment ==  StringAlignment.Near )
			{
				xVal = rect.X ;
			}
			else if ( format.Alignment == StringAlignment.Far )
			{
				xVal = rect.X + rect.Width - sizeNeeded.Width ;
			}
			else
			{ // Center
				xVal = rect.X + rect.Width / 2 -  sizeNeeded.Width / 2 ;
			}
				
			float	yVal = 0;
			if ( format.LineAlignment ==  StringAlignment.Near )
			{
				yVal = rect.Y + sizeNeeded.Height * rowIndx;
			}
			else if ( format.LineAlignment == StringAlignment.Center )
			{
				yVal = rect.Y + rect.Height / 2 -  sizeNeeded.Height * numOfRows / 2  + sizeNeeded.Height * rowIndx ;
			}
			else
			{ 
				yVal = rect.Y + rect.Height - sizeNeeded.Height * numOfRows + sizeNeeded.Height * rowIndx;
			}

			return new PointF(xVal, yVal);
		}
		
		/// <summary>
		/// Writes a defs block holding a gradient with the id Gradient plus the current counter,
		/// and then advances the counter so SetBrush can refer to it as gradientID - 1. Other brush
		/// types write nothing.
		/// </summary>
		private void CreateGradient ( Brush brush )
		{
			if ( brush is LinearGradientBrush ) 
			{
				LinearGradientBrush	linearBrush = (LinearGradientBrush)brush;
				SetStart ( "defs" );
				SetStart ( "linearGradient" );
				SetAttribute ( "id", "Gradient" + gradientID );
				SetAttribute ( "gradientUnits", "objectBoundingBox" );
				SetAttribute ( "spreadMethod", "reflect" );
				// Direction comes from the container's GradientStyle, not from the brush; for any
				// style not listed, no x1 to y2 attributes are written, so the SVG defaults apply.
				if ( this.SvgContainer.GradientStyle == Shared.Styles.GradientStyle.Horizontal )
				{
					SetAttribute ( "x1", "0%" );
					SetAttribute ( "y1", "0%" );
					SetAttribute ( "x2", "100%" );
					SetAttribute ( "y2", "0%" );
				} 
				else if ( this.SvgContainer.GradientStyle == Shared.Styles.GradientStyle.Vertical )
				{
					SetAttribute ( "x1", "0%" );
					SetAttribute ( "y1", "0%" );
					SetAttribute ( "x2", "0%" );
					SetAttribute ( "y2", "100%" );
				}
				else if ( this.SvgContainer.GradientStyle == Shared.Styles.GradientStyle.HorizontalBump )
				{
					SetAttribute ( "x1", "100%" );
					SetAttribute ( "y1", "0%" );
					SetAttribute ( "x2", "50%" );
					SetAttribute ( "y2", "0%" );
				}
				else if ( this.SvgContainer.GradientStyle == Shared.Styles.GradientStyle.VerticalBump )
				{
					SetAttribute ( "x1", "0%" );
					SetAttribute ( "y1", "100%" );
					SetAttribute ( "x2", "0%" );
					SetAttribute ( "y2", "50%" );
				}
				else if ( this.SvgContainer.GradientStyle == Shared.Styles.GradientStyle.ForwardDiagonal )
				{
					SetAttribute ( "x1", "0%" );
					SetAttribute ( "y1", "0%" );
					SetAttribute ( "x2", "100%" );
					SetAttribute ( "y2", "100%" );
				} 
				else if ( this.SvgContainer.GradientStyle == Shared.Styles.GradientStyle.BackwardDiagonal )
				{
					SetAttribute ( "x1", "100%" );
					SetAttribute ( "y1", "0%" );
					SetAttribute ( "x2", "0%" );
					SetAttribute ( "y2", "100%" );
				}

				// Only the first two LinearColors become stops, at 0% and 100%, each with its
				// alpha as stop-opacity.
				SetStart ( "stop" );
				SetAttribute ( "offset", "0%" );
				SetAttribute ( "stop-color", linearBrush.LinearColors [ 0 ] );
				SetAttribute ( "stop-opacity", (double)linearBrush.LinearColors [ 0 ].A/(double)255 );

				SetEnd ( );
				SetStart ( "stop" );
				SetAttribute ( "offset", "100%" );
				SetAttribute ( "stop-color", linearBrush.LinearColors [ 1 ] );
				SetAttribute ( "stop-opacity", (double)linearBrush.LinearColors [ 1 ].A/(double)255 );
	
				SetEnd ( );
				// These two calls close linearGradient and then defs, matching the two SetStart
				// calls above.
				SetEnd ( );
				SetEnd ( );
				gradientID++;
			} 
			else if ( brush is PathGradientBrush )
			{
				// Written as a radial gradient from CenterColor at 0% to the first surround colour
				// at 100%; the brush's path shape is not written.
				PathGradientBrush	pathGradientBrush = (PathGradientBrush)brush;
				SetStart ( "defs" );
				SetStart ( "radialGradient" );
				SetAttribute ( "id", "Gradient" + gradientID );
				SetAttribute ( "gradientUnits", "objectBoundingBox" );

				SetStart ( "stop" );
				SetAttribute ( "offset", "0%" );
				SetAttribute ( "stop-color", pathGradientBrush.CenterColor );
				SetAttribute ( "stop-opacity", (double)pathGradientBrush.CenterColor.A/(double)255 );	
				SetEnd ( );

				SetStart ( "stop" );
				SetAttribute ( "offset", "100%" );
				SetAttribute ( "stop-color", pathGradientBrush.SurroundColors [ 0 ] );
				SetAttribute ( "stop-opacity", (double)pathGradientBrush.SurroundColors [ 0 ].A/(double)255 );
	
				SetEnd ( );
                
				SetEnd ( );
				SetEnd ( );
				gradientID++;
			}
		}

		/// <summary>
		/// Closes the container's current section and opens a new one from the helper Graphics
		/// before each shape writes anything.
		/// </summary>
		private void OpenSections ( )
		{
			this.SvgContainer.CloseSection ( );
			this.SvgContainer.OpenSection ( this.graphics );
		}
	
		/// <summary>
		/// Advances markerID and writes a marker definition for each anchor cap type the pen uses
		/// at either end; Flat and other caps add no definition.
		/// </summary>
		private void SetMarker ( Pen pen )
		{
			markerID++;

			Color	color = pen.Color;
			double	opacity = ((double)color.A / (double)255);

			if ( pen.EndCap == LineCap.ArrowAnchor || pen.StartCap == LineCap.ArrowAnchor )
			{
				SetStart ( "defs" );
				SetStart ( "marker" );
				SetAttribute ( "id", "Marker" + markerID );
				// The 10x10 viewBox with refX 10, refY 5 places the middle of the right edge on
				// the line's end point, and with markerUnits strokeWidth the 6x5 marker scales
				// with the stroke.
				SetAttribute ( "viewBox", "0 0 10 10" );
				SetAttribute ( "refX", "10" );
				SetAttribute ( "refY", "5" );
				SetAttribute ( "markerUnits", "strokeWidth" );
				SetAttribute ( "markerWidth", "6" );
				SetAttribute ( "markerHeight", "5" );
				SetAttribute ( "orient", "auto" );
				SetStart ( "path" );
				SetAttribute ( "stroke", "none" );
				SetAttribute ( "fill-opacity", opacity );
				SetAttribute ( "fill", color );
				// A triangle whose tip lies at (10,5); orient auto turns it along the line's
				// direction.
				SetAttribute ( "d", "M 0 0 L 10 5 L 0 10 z" );
				SetEnd ( );
				SetEnd ( );
				SetEnd ( );
			} 			
			
			if ( pen.EndCap == LineCap.RoundAnchor || pen.StartCap == LineCap.RoundAnchor )
			{
				SetStart ( "defs" );
				SetStart ( "marker" );
				SetAttribute ( "id", "Marker" + markerID );
				SetAttribute ( "viewBox", "0 0 10 10" );
				SetAttribute ( "refX", "10" );
				SetAttribute ( "refY", "5" );
				SetAttribute ( "markerUnits", "strokeWidth" );
				SetAttribute ( "markerWidth", "6" );
				SetAttribute ( "markerHeight", "5" );
				SetAttribute ( "orient", "auto" );
				// A circle filling the 10x10 viewBox, centred at (5,5).
				SetStart ( "ellipse" );
				SetAttribute ( "stroke", "none" );
				SetAttribute ( "fill-opacity", opacity );
				SetAttribute ( "fill", color );
				SetAttribute ( "cx", "5" );
				SetAttribute ( "cy", "5" );
				SetAttribute ( "rx", "5" );
				SetAttribute ( "ry", "5" );
				SetEnd ( );
				SetEnd ( );
				SetEnd ( );
			} 

			if ( pen.EndCap == LineCap.SquareAnchor || pen.StartCap == LineCap.SquareAnchor )
			{
				SetStart ( "defs" );
				SetStart ( "marker" );
				SetAttribute ( "id", "Marker" + markerID );
				SetAttribute ( "viewBox", "0 0 10 10" );
				SetAttribute ( "refX", "10" );
				SetAttribute ( "refY", "5" );
				SetAttribute ( "markerUnits", "strokeWidth" );
				SetAttribute ( "markerWidth", "6" );
				SetAttribute ( "markerHeight", "5" );
				SetStart ( "polygon" );
				SetAttribute ( "stroke", "none" );
				SetAttribute ( "fill-opacity", opacity );
				SetAttribute ( "fill", color );
				SetAttribute ( "points", "7,3 13,3 13,7 7,7" );
				SetEnd ( );
				SetEnd ( );
				SetEnd ( );
			}
		}
		#endregion Private
	}
}
