#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Web;
using System.Web.UI;
using System.Text;
using System.Security.Permissions;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Events;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// 
	/// A class that generates a line connecting a location on the chart to an image of arbitrary height,
	/// width, or aspect ratio.  Other images can subsequently be drawn atop of the image created
	/// for this annotation. 
	/// </summary>
	public class LineImageAnnotation : OffsetableAnnotation
	{
		private LineStyle				_lineStyle;
		private Image					_image			= null;
		private Color					_lineColor		= Color.Black;
		private int						_lineThickness	= 1;
		private String					_imagePath		= "";
		private int						_height			= -1;
		private int						_width			= -1;		
		private ImageFitStyle			_imageFitStyle = ImageFitStyle.StretchedFit;
		private int						_defaultOffsetHeight = 25;
		private int						_defaultOffsetWidth = 25;

		/// <summary>
		/// Initializes a new instance of the <see cref="LineImageAnnotation"/> class.
		/// </summary>
		public LineImageAnnotation() : base()
		{
			LineStyle = new LineStyle();
			LineColor = Color.Black;
		}

		/// <summary>
		/// The line origin is not used; the line always ends at the integer center of the image
		/// rectangle, so a rectangle at (75, 55) sized 30 by 21 gives (90, 65).
		/// </summary>
		private Point GetLineConnectsToImagePoint( Point lineOrigin, Rectangle imageRectangle )
		{
			// For now, default to the center of the image
			return new Point( imageRectangle.Left + imageRectangle.Width / 2, imageRectangle.Top + imageRectangle.Height / 2 );
		}

		/// <summary>
		/// Called by a chart in order to render the annotation with the specified parent primitive to use as an anchor
		/// for the line.
		/// </summary>
		/// <param name="scene">The <see cref="SceneGraph"/> to which the produced primitives are to be sent.</param>
		/// <param name="parent">A chart Primitive (Marker, Line, etc.)</param>
		public override void RenderAnnotation(SceneGraph scene, Primitive parent)
		{
			// Get relative render point
			Point renderPoint = Annotation.GetRenderPointFromParent(parent);

			// Supply default fall-through
			RenderAnnotation(scene, renderPoint);
		}

		/// <summary>
		/// Called to produce the annotation's primitve objects and add them to the scene graph. This method is used when an offsetable annotation
		/// does not have a custom offset setting, and you want to attach a default offset to the annotation.
		/// </summary>
		///<param name="scene">The <see cref="SceneGraph"/> to which the produced primitives are to be sent.</param>
		///<param name="renderPoint"></param>
		public override void RenderAnnotation(SceneGraph scene, Point renderPoint)
		{
			// Derive a default offset point from the render point and the default offsets
			int defaultOffsetX = renderPoint.X - DefaultOffsetHeight;
			// The X coordinate is shifted by DefaultOffsetHeight and the Y coordinate by
			// DefaultOffsetWidth; with both at the default of 25, a render point of (100, 80)
			// gives an offset point of (75, 55), up and to the left.
			int defaultOffsetY = renderPoint.Y - DefaultOffsetWidth;
            Point defaultOffsetPoint = new Point(defaultOffsetX, defaultOffsetY);

			//Supply default fall-through
			RenderAnnotation(scene, renderPoint, defaultOffsetPoint);
		}		

		/// <summary>
		/// Called to produce the annotation's primitve objects and add them to the scene graph.
		/// </summary>
		///<param name="scene">The <see cref="SceneGraph"/> to which the produced primitives are to be sent.</param>
		///<param name="parent"></param>
		///<param name="offsetParent"></param>
		public override void RenderAnnotation(SceneGraph scene, Primitive parent, Primitive offsetParent)
		{
			// Get relative render point
			Point renderPoint =   Annotation.GetRenderPointFromParent(parent);
		
			// Get relative offset render point
			Point offsetRenderPoint =  Annotation.GetRenderPointFromParent(offsetParent);

			//Supply default fall-through offset options
			RenderAnnotation(scene, renderPoint,  offsetRenderPoint);
		}

		///<summary>
		///Render the offset with a default parent
		///</summary>
		///<param name="scene">The <see cref="SceneGraph"/> to which the produced primitives are to be sent.</param>
		///<param name="parent"></param>
		///<param name="offsetPoint"></param>
		public override void RenderAnnotation(SceneGraph scene, Primitive parent, Point offsetPoint)
		{
			// Get relative render point
			Point renderPoint = Annotation.GetRenderPointFromParent(parent);			

			//Supply default fall-through
			RenderAnnotation(scene, renderPoint, offsetPoint);
		}

		///<summary>
		///Render the offset with a default offset parent
		///</summary>
		///<param name="scene">The <see cref="SceneGraph"/> to which the produced primitives are to be sent.</param>
		///<param name="renderPoint"></param>
		///<param name="offsetParent"></param>
		public override void RenderAnnotation(SceneGraph scene, Point renderPoint, Primitive offsetParent)
		{
			// Get relative offset render point
			Point offsetRenderPoint =  Annotation.GetRenderPointFromParent(offsetParent);

			//Supply default fall-through
			RenderAnnotation(scene, renderPoint,  offsetRenderPoint);
		}

		/// <summary>
		/// Called to produce the annotation's primitve objects and add them to the scene graph.
		/// </summary>
		///<param name="scene">The <see cref="SceneGraph"/> to which the produced primitives are to be sent.</param>
		///<param name="renderPoint"></param>
		///<param name="offsetPoint"></param>
		public override void RenderAnnotation(SceneGraph scene, Point renderPoint, Point offsetPoint)
		{
			// Without a scene there is nowhere to send primitives, so nothing is built and nothing
			// is drawn.
			if(scene == null)
				return;

			Line line = new Line();
			line.p1 = renderPoint;            

			// Determine the height and width of the image
			int imageHeight = Height;
			// A Height or Width of -1 means use the image's own size; any other value, including
			// zero or other negatives, is passed through unchanged.
			int imageWidth = Width;
			Image image = GetImage();

			// When no image is available, the -1 sizes stay as they are and the rectangle gets a
			// width and height of -1; the line still ends at its computed center.
			if(image!=null)
			{
				if(imageHeight==-1)
				{
					imageHeight = image.Height;
				}
				if(imageWidth==-1)
				{                    
                    imageWidth = image.Width;
				}
			}						

			// Create the rectangle which bounds the image
            Rectangle rectImg = new Rectangle(offsetPoint.X, offsetPoint.Y, imageWidth, imageHeight);
		
			// Create the picture object to draw at the end of the line
			ChartImage picture = new ChartImage(image, rectImg);
			picture.FitStyle = this.ImageFitStyle;

			// Determine the point to which the line should connect on the image
			line.p2 = GetLineConnectsToImagePoint( line.p1, rectImg );

			// The alpha channel of LineColor drives both stroke and fill opacity, so a transparent
			// color hides the line.
			line.PE.Stroke = LineColor;
			line.PE.StrokeOpacity = LineColor.A;
			line.PE.Fill = LineColor;
			line.PE.FillOpacity = LineColor.A;

			// This check runs after PE has already been written to above, so it cannot guard those
			// writes.
			if(line.PE == null)
				line.PE = new PaintElement();

			line.PE.StrokeWidth = LineThickness;

			// Apply the annotation's line style, if one is set.
			if(LineStyle!=null)
			{
				// The annotation's LineStyle instance is assigned by reference, so later changes
				// to it reach this line primitive as well.
				line.lineStyle = LineStyle;
			}

			//Add to the scene graph
			scene.Add(line);

			//If there is an image then add the picture as well.
			if(image!=null)
				scene.Add(picture);
		}

		#region LineStyle

		/// <summary>
		/// Gets or sets the line style of the annotation.
		/// </summary>
		/// <value>Object of type <see cref="LineStyle"/></value>
		[LocalizedDescription("SR_322")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public LineStyle LineStyle
		{
			get
			{
				return this._lineStyle;
			}
			set
			{
				this._lineStyle = value;
				Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineStyle()
		{
			// This dereferences LineStyle directly, so it relies on LineStyle not being set to
			// null.
			return this.LineStyle.ShouldSerialize( );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineStyle()
		{
			LineStyle = new LineStyle();            
		}

		#endregion //LineStyle

		#region LineColor

		/// <summary>
		/// Gets or sets the line color of the annotation.
		/// </summary>
		/// <value>Object of type <see cref="Color"/></value>
		[LocalizedDescription("SR_323")]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]			
		public Color LineColor
		{
			get
			{
				return this._lineColor;
			}
			set
			{
				this._lineColor = value;
				Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineColor()
		{						
			return this.LineColor != Color.Black;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineColor()
		{
			LineColor = Color.Black;
		}

		#endregion //LineColor

		#region LineThickness

		/// <summary>
		/// Gets or sets the line thickness of the annotation.
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(1)]
		[PersistenceMode(PersistenceMode.Attribute)]			
		[LocalizedDescription("SR_324")]
		public int LineThickness
		{
			get
			{
				return this._lineThickness;
			}
			set
			{
				this._lineThickness = value;
				Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineThickness()
		{
			return LineThickness != 1;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineThickness()
		{
			LineThickness = 1;
		}

		#endregion //LineThickness
		

		/// <summary>
		/// An Image set directly wins over ImagePath; the file is loaded again on every call, so
		/// each render creates a new Image object.
		/// </summary>
		private Image GetImage()
		{	
			if(this.Image != null)
				return this.Image;

			try
			{
				if (this.ImagePath != null && this.ImagePath.Length > 0)
					return System.Drawing.Image.FromFile(this._imagePath);
				else
					return null;
			}
			catch (ArgumentException e)
			{
				// Only ArgumentException raised inside System.Drawing.Image is wrapped as an
				// InvalidOperationException; the same exception from elsewhere is rethrown
				// unchanged.
				MethodBase targetSite = e.TargetSite;
				if (targetSite != null && targetSite.DeclaringType == typeof(System.Drawing.Image))
					throw new InvalidOperationException(SR.GetString("SR_372"), e);

				throw;
			}
			catch (OutOfMemoryException e)
			{
				// GDI+ reports unreadable or unsupported image files as OutOfMemoryException, so
				// one thrown from Image is treated as a load failure and wrapped like the
				// ArgumentException case.
				MethodBase targetSite = e.TargetSite;
				if (targetSite != null && targetSite.DeclaringType == typeof(System.Drawing.Image))
					throw new InvalidOperationException(SR.GetString("SR_372"), e);

				throw;
			}
			catch (FileNotFoundException e)
			{
				// A missing file is always wrapped, whatever method threw it.
				throw new InvalidOperationException(SR.GetString("SR_372"), e);
			}
		}

		#region Image

		/// <summary>
		/// Gets or sets the preloaded image the annotation will use.
		/// </summary>
		///<remarks>
		///You should not set both the image and image path to valid values.  
		///If you do, only the image will take affect upon rendering.
		///</remarks>
		[WebBrowsable(false)]
		[TypeConverter(typeof(ImageConverter))]		
		[NotifyParentProperty(true)]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public Image Image
		{
			get
			{
				return this._image;
			}
			set
			{
				this._image = value;
				Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetImage()
		{
			Image = null;
		}

		#endregion //Image

		#region ImagePath

		/// <summary>
		/// Gets or sets the path in which to look for the image.
		/// For example "C:\\WINNT\\Blue Lace 16.bmp".
		/// </summary>
		///<remarks>
		///You should not set both the image and image path to valid values.  
		///If you do, only the image will take affect upon rendering.
		///</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[WinBrowsable(false)]
		[Editor("System.Windows.Forms.Design.FileNameEditor, System.Design", typeof(UITypeEditor))]				
		[Browsable(true)]
		public string ImagePath
		{
			get
			{
				return _imagePath;
			}
			set
			{
				_imagePath = value;
				Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeImagePath()
		{
            return (this.ImagePath != null && this.ImagePath.Length > 0);
		}

		#endregion //ImagePath		

		#region Height

		/// <summary>
		/// Gets or sets the height in pixels, the image will be scaled.  
		/// A value of -1 indicates that the height will be auto-calculated
		/// based on the image's height.
		/// </summary>
		[DefaultValue(-1)]
        [PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_325")]	
		[NotifyParentProperty(true)]
		public int Height
		{
			get
			{
				return this._height;
			}
			set
			{
				this._height = value;
				Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeight()
		{
		  return this.Height != -1;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHeight()
		{
			Height = -1;
		}

		#endregion //Height

		#region Width

		/// <summary>
		/// Gets or sets the width in pixels, the image will be scaled.  
		/// A value of -1 indicates that the width will be auto-calculated
		/// based on the image's width.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DefaultValue(-1)]
		[LocalizedDescription("SR_326")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]		
		public int Width
		{
			get
			{
				return this._width;
			}
			set
			{
				this._width = value;
				Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWidth()
		{
			return this.Width != -1;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetWidth()
		{
			Width = -1;
		}

		#endregion //Width

		#region ImageFitStyle

		/// <summary>
		/// Gets or sets the fit style the annotation's image will be drawn in.
		/// </summary>
		///<remarks>
		///Please see the <see cref="ImageFitStyle"/> enum for more info.
		///</remarks>
		[LocalizedDescription("SR_327")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]		
		public ImageFitStyle ImageFitStyle
		{
			get
			{
				return _imageFitStyle;
			}
			set
			{
				_imageFitStyle = value;
				Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeImageFitStyle()
		{
			return ImageFitStyle != ImageFitStyle.StretchedFit;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetImageFitStyle()
		{
			ImageFitStyle = ImageFitStyle.StretchedFit;
		}

		#endregion //ImageFitStyle

		/// <summary>
		/// Default ofset height.
		/// Default = 25
		/// </summary>
		protected internal int DefaultOffsetHeight
		{
			// These defaults do not call Invalidate, unlike the public appearance properties, so
			// changing them takes effect only on the next render.
			get
			{
				return _defaultOffsetHeight;
			}
			set
			{
				_defaultOffsetHeight = value;
			}
		}
		/// <summary>
		/// Default offset width.
		/// Default = 25
		/// </summary>
		protected internal int DefaultOffsetWidth
		{
			get
			{
				return _defaultOffsetWidth;
			}
			set
			{
				_defaultOffsetWidth = value;
			}
		}
		
		/// <summary>
		/// Creates a duplicate instance of an <see cref="Annotation"/>.
		/// </summary>
		/// <returns></returns>
		public override Annotation Clone()
		{
			// The new instance starts with its own default LineStyle, which is replaced below only
			// when this instance has one.
			LineImageAnnotation annot = new LineImageAnnotation();
			annot.LineColor = this.LineColor;

			if(this.Location != null)
				annot.Location = this.Location.Clone();
			annot.Offset = this.Offset;
			annot.OffsetMode = this.OffsetMode;
			annot.LineThickness= this.LineThickness;
			if(this.LineStyle!=null)
				annot.LineStyle = this.LineStyle.Clone();
			annot.Height = this.Height;
			annot.Width = this.Width;
			if(this.Image!=null)
				annot.Image = this.Image.Clone() as Image;
			if(this.ImagePath!=null)
				annot.ImagePath = this.ImagePath;
            annot.ImageFitStyle = this.ImageFitStyle;
            return annot;
		}

		//---Component--->

		/// <summary>
		/// Sets the Chart that this object is a property of.
		/// </summary>
		/// <param name="chartComponent"></param>
		protected internal override void SetComponent(IChartComponent chartComponent)
		{
			base.SetComponent(chartComponent);
			// LineStyle is dereferenced without a null check, so a null LineStyle makes this
			// throw.
			this.LineStyle.SetComponent(chartComponent);
		}
        
	}
}
