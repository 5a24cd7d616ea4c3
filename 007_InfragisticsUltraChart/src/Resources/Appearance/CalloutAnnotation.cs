using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Security.Permissions;

using Infragistics;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An annotation that renders text in a bubble with a pointer to its anchor point.
	/// </summary>
    public class CalloutAnnotation : OffsetableAnnotation, IProvidePaintElement
    {
		#region Member Variables

        /// <summary>
        /// Null is allowed here: RenderCallout then leaves the stroke, draw style and corner radius
        /// of the callout unset.
        /// </summary>
        private BorderAppearance _border;
        /// <summary>
        /// -1 is the persisted default and means "size the bubble from the text"; GetBubbleSize
        /// treats any negative value this way.
        /// </summary>
        private int _height = -1;
        private String _text;
        private PaintElement _pE;

        private LabelStyle _textStyle;
        private int _width = -1;

		#endregion Member Variables

		#region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CalloutAnnotation()
            : base()
        {
            // The objects are assigned before their members are set, so each one is bound to the
            // component by its setter first.
            this.TextStyle = new LabelStyle();
            this.Border = new BorderAppearance();
            this.PE = new PaintElement(Color.White);

            this.TextStyle.HorizontalAlign = StringAlignment.Center;
            this.TextStyle.VerticalAlign = StringAlignment.Center;
            this.Border.Color = Color.Black;
            // Rounded corners by default; RenderCallout copies this onto the callout primitive.
            this.Border.CornerRadius = 3;
        }

		#endregion Constructor

		#region Methods

		#region Private

        /// <summary>
        /// Works out the bubble size in pixels. A negative Height or Width falls back to the
        /// measured text size plus 10%, truncated to an int. For example, text measuring 100 x 20
        /// gives a 110 x 22 bubble.
        /// </summary>
        private Size GetBubbleSize()
        {
            int Height;
            int Width;

            SizeF size;

            // Without a TextStyle the text is measured with the default font, so a bubble can
            // still be sized.
            if (this.TextStyle != null)
            {
                size = Platform.GetStringSizePixels(this.Text, this.TextStyle.Font);
            }
            else
            {
                size = Platform.GetStringSizePixels(this.Text, DefaultConstants.D_TextFont);
            }

            // Any negative value auto-sizes, not only the -1 default; zero is taken literally and
            // gives an empty bubble that is not drawn.
            if (this.Height < 0)
            {
                // Default height is 10% larger than the text.
                Height = (int)(size.Height * 1.1);
            }
            else
            {
                Height = this.Height;
            }

            // The width gets the same 10% margin as the height and is truncated the same way.
            if (this.Width < 0)
            {
                Width = (int)(size.Width * 1.1);
            }
            else
            {
                Width = this.Width;
            }

            return new Size(Width, Height);
        }

        /// <summary>
        /// Renders this callout to a Scene.
        /// </summary>
        /// <param name="scene">The Scene to render into.</param>
        /// <param name="calloutRoot">Coordinates of the point of the Callout's 'arrow'.</param>
        /// <param name="bubbleRect">The rectangle that defines the 'bubble' part of the Callout.</param>
        private void RenderCallout(SceneGraph scene, Point calloutRoot, Rectangle bubbleRect)
        {
            
            // Builds the callout primitive and its text and adds both to the scene. calloutRoot is
            // the tip of the pointer, and bubbleRect is where the text is laid out.
            Callout callout;
            callout = new Callout();

            // Without a PE the callout gets an empty-colored element, so the fill and stroke steps
            // below always have a target.
            if (this.PE == null)
            {
                callout.PE = new PaintElement(Color.Empty);
            }
            else
            {
                // The callout holds this annotation's own PaintElement, not a copy, so the fill
                // and stroke values set below are also written into PE.
                callout.PE = this.PE;
            }

            // An empty fill falls back to FillColor.
            if (callout.PE.Fill == Color.Empty)
            {
                callout.PE.Fill = this.FillColor;
            }

            callout.Origin = calloutRoot;
            callout.BubbleRectangle = bubbleRect;  
			
			// LineStyle must exist before the border's DrawStyle is copied onto it.
			if (callout.LineStyle == null)
			{
				callout.LineStyle = new LineStyle();
			}

            if (this.Border != null)
            {
                callout.LineStyle.DrawStyle = this.Border.DrawStyle;


                // Updates are suspended while the stroke values change together and resumed
                // afterwards. The alpha of the border color becomes the stroke opacity.
                callout.PE.SetNoUpdate(true);
                callout.PE.StrokeWidth = this.Border.Thickness;
                callout.PE.Stroke = this.Border.Color;
                callout.PE.StrokeOpacity = this.Border.Color.A;
                callout.PE.SetNoUpdate(false);
                callout.CornerRadius = this.Border.CornerRadius;
            }

			// The text uses a clone of TextStyle, so forcing horizontal orientation does not
			// change the annotation's own style. TextStyle must not be null here.
			Text text = new Text(bubbleRect, Text, this.TextStyle.Clone());

			// A bubble with zero or negative width or height adds nothing to the scene, neither
			// the shape nor the text.
			if (bubbleRect.Width > 0 && bubbleRect.Height > 0)
			{
				text.labelStyle.SetNoUpdate(true);
				text.labelStyle.Orientation = TextOrientation.Horizontal;
				text.labelStyle.SetNoUpdate(false);

				scene.Add(callout);
				scene.Add(text);
			}
        }

		#endregion Private

		#region Overrides

        /// <summary>
        /// Used to render this Annotation to a Scene.
        /// </summary>
        /// <param name="scene">The SceneGraph to render into.</param>
        /// <param name="parent">Specifies what the Annotation should be rendered relative to.</param>
        /// <remarks>
        /// This method uses the implementations that require renderPoints, since it does a slightly more
        /// complicated calculation of renderPoints.
        /// </remarks>
        public override void RenderAnnotation(SceneGraph scene, Primitive parent)
        {
            Point renderPoint;


            // Resolves the parent primitive to a point and uses the default bubble placement.
            renderPoint = Annotation.GetRenderPointFromParent(parent);

            RenderAnnotation(scene, renderPoint);
        }

        /// <summary>
        /// Used to render this Annotation to a Scene.
        /// </summary>
        /// <param name="scene">The SceneGraph to render into.</param>
        /// <param name="parent">Specifies what the Annotation should be rendered relative to.</param>
        /// <param name="offsetParent">Specifies a second parent that should be used to determine offset.
        /// This is used to specify a polyline, or a line segment of polylines that the annotation
        /// should render relative to.</param>
        /// <remarks>
        /// This method uses the implementations that require renderPoints, since it does a slightly more
        /// complicated calculation of renderPoints.
        /// </remarks>
        public override void RenderAnnotation(SceneGraph scene, Primitive parent, Primitive offsetParent)
        {
            Point renderPoint;
            Point offsetPoint;


            renderPoint = Annotation.GetRenderPointFromParent(parent);
            // Both primitives are reduced to points; the offset point becomes the bubble's
            // top-left corner.
            offsetPoint = Annotation.GetRenderPointFromParent(offsetParent);

            RenderAnnotation(scene, renderPoint, offsetPoint);
        }

        /// <summary>
        /// Used to render this Annotation to a Scene.
        /// </summary>
        /// <param name="scene">The SceneGraph to render into.</param>
        /// <param name="parent">Specifies what the Annotation should be rendered relative to.</param>
        /// <param name="offsetPoint">Specifies a point that should be used to determine offset. If the
        /// shape is a line, this specifies the coordinates of the second point if the line.</param>
        /// <remarks>
        /// This method uses the implementations that require renderPoints, since it does a slightly more
        /// complicated calculation of renderPoints.
        /// </remarks>
        public override void RenderAnnotation(SceneGraph scene, Primitive parent, Point offsetPoint)
        {
            Point renderPoint;


            // The parent is resolved to a point; the given offset point is used as it is.
            renderPoint = Annotation.GetRenderPointFromParent(parent);

            RenderAnnotation(scene, renderPoint, offsetPoint);
        }

        /// <summary>
        /// Used to render this Annotation to a Scene.
        /// </summary>
        /// <param name="scene">The SceneGraph to render into.</param>
        /// <param name="renderPoint">Specifies what the Annotation should be rendered relative to.</param>
        /// <param name="offsetParent">Specifies a second parent that should be used to determine offset.
        /// This is used to specify a polyline, or a line segment of polylines that the annotation
        /// should render relative to.</param>
        /// <remarks>
        /// This method uses the implementations that require renderPoints, since it does a slightly more
        /// complicated calculation of renderPoints.
        /// </remarks>
        public override void RenderAnnotation(SceneGraph scene, Point renderPoint, Primitive offsetParent)
        {
            Point offsetPoint;


            // Only the offset primitive needs resolving; the render point is already in scene
            // coordinates.
            offsetPoint = Annotation.GetRenderPointFromParent(offsetParent);

            RenderAnnotation(scene, renderPoint, offsetPoint);
        }

        /// <summary>
        /// Used to render this Annotation to a Scene.
        /// </summary>
        /// <param name="scene">The SceneGraph to render into.</param>
        /// <param name="renderPoint">Specifies what the Annotation should be rendered relative to.</param>
        /// <param name="offsetPoint">Specifies a point that should be used to determine offset. If the
        /// shape is a line, this specifies the coordinates of the second point if the line.</param>
        public override void RenderAnnotation(SceneGraph scene, Point renderPoint, Point offsetPoint)
        {
            Size bubbleSize;
            Rectangle bubbleRect;

            int Width;
            int Height;
            int offsetX;
            int offsetY;


            // Here the offset point is the bubble's top-left corner and the pointer still ends at
            // renderPoint, so the bubble can sit anywhere relative to the point.
            bubbleSize = this.GetBubbleSize();
            Width = bubbleSize.Width;
            Height = bubbleSize.Height;

            offsetX = offsetPoint.X;
            offsetY = offsetPoint.Y;

            // The bubble has its computed size with its top-left corner at the offset point.
            bubbleRect = new Rectangle(offsetX, offsetY, Width, Height);

            this.RenderCallout(scene, renderPoint, bubbleRect);
        }

        /// <summary>
        /// Used to render this Annotation to a Scene.
        /// </summary>
        /// <param name="scene">The SceneGraph to render into.</param>
        /// <param name="renderPoint">Specifies what the Annotation should be rendered relative to.</param>
        public override void RenderAnnotation(SceneGraph scene, Point renderPoint)
        {
            Size bubbleSize;

            int Width;
            int Height;

            int offsetX;
            int offsetY;
            // Vertical gap in pixels between the anchor point and the bottom of the bubble.
            int ANY_OFFSET = 10;

            Rectangle bubbleRect;


            bubbleSize = this.GetBubbleSize();
            Width = bubbleSize.Width;
            Height = bubbleSize.Height;

            // Centers the bubble horizontally over the point and places it above the gap. For
            // example, point (200,150) and bubble 110 x 22 give a rectangle at (145,118). Integer
            // division drops half a pixel for odd widths.
            offsetX = renderPoint.X - Width / 2;
            offsetY = renderPoint.Y - ANY_OFFSET - Height;

            bubbleRect = new Rectangle(offsetX, offsetY, Width, Height);

            this.RenderCallout(scene, renderPoint, bubbleRect);
        }

        /// <summary>
        /// Creates a clone of an instance.
        /// </summary>
        /// <returns>An instance of an Annotation.</returns>
		public override Annotation Clone()
		{
            // TextStyle and PE are cloned, so changing the copy's text style or fill leaves this
            // instance unchanged.
            CalloutAnnotation ca = new CalloutAnnotation();
            if (this.Location != null)
                ca.Location = this.Location.Clone();


            if (this.Border != null)
            {
                ca.Border = this.Border.Clone();
            }

            ca.Offset = this.Offset;
            ca.OffsetMode = this.OffsetMode;


            // A -1 size is copied as it is, so the copy auto-sizes in the same way.
            ca.Height = this.Height;
            ca.Width = this.Width;

            ca.Text = this.Text;

            if (this.TextStyle != null)
            {
                ca.TextStyle = this.TextStyle.Clone();
            }

            if (this.PE != null)
            {
                ca.PE = this.PE.Clone();
            }



            return ca;

		}

        /// <summary>
        /// Sets the chart component on this annotation and its appearance objects.
        /// </summary>
        /// <param name="chartComponent">The chart component.</param>
        protected internal override void SetComponent(IChartComponent chartComponent)
        {
            // PE, TextStyle and Border must not be null when this runs, or it throws.
            base.SetComponent(chartComponent);
            this.PE.SetComponent(chartComponent);
            this.TextStyle.SetComponent(chartComponent);
            this.Border.SetComponent(chartComponent);
        }

		#endregion Overrides

		#endregion Methods

		#region Properties

        /// <summary>
        /// Exposes PE through the interface for code that only knows IProvidePaintElement.
        /// </summary>
        PaintElement IProvidePaintElement.PE
        {
            get
            {
                return this.PE;
            }
        }

		#region Appearance

        /// <summary>
        /// The BorderAppearance that specifies all the essential elements of the border around this Callout.
        /// </summary>
        [NotifyParentProperty(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [LocalizedDescription("SR_306")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BorderAppearance Border
        {
            get
            {
                return (_border);
            }
            set
            {
                // The new border is bound to the current component before the redraw is requested.
                _border = value;

                if (value != null)
                {
                    value.SetComponent(this.Component);
                }

                this.Invalidate();
            }
        } 

        /// <summary>
        /// Specified the desired Height of the bubble of this Callout. Annotations are not always
        /// rendered precisely where the user wants them rendered. Height and Width are used to
        /// help define exactly where the user wants to callout annotation to appear.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_303")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Height
        {
            get
            {
                return (_height);
            }
            set
            {
                _height = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Used to determine if the Height property should be persisted.
        /// </summary>
        /// <returns>True if the value is different from its default value; False otherwise.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeHeight()
        {
            // shortcut
            if ( this.Height == -1 )
                return false;

            // Only the exact value -1 counts as the default. Other negative values are persisted
            // even though they also auto-size.
            return true;
        }


        /// <summary>
        /// Resets the Height property to its default value.
        /// </summary>
        /// <remarks>
        /// Internal use ONLY.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetHeight()
        {
            // Restores the auto-size sentinel.
            this.Height = -1;
        }
        /// <summary>
        /// Specifies the desired Width of the bubble of this Callout. Annotations are not always
        /// rendered precisely where the user wants them rendered. Height and Width are used to
        /// help define exactly where the user wants to callout annotation to appear.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_304")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Width
        {
            get
            {
                return (_width);
            }
            set
            {
                _width = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Used to determine if the Width property should be persisted.
        /// </summary>
        /// <returns>True if the value is different from its default value; False otherwise.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeWidth()
        {
            // shortcut
            if ( this.Width == -1 )
                return false;

            return true;
        }

        /// <summary>
        /// Resets the Width property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetWidth()
        {
            // Restores the auto-size sentinel.
            this.Width = -1;
        }

        /// <summary>
        /// This property can be used to specify the fill color of the Callout, without
        /// specifying any of the other attributes of the PaintElement.
        /// </summary>
        [LocalizedDescription("SR_305")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color FillColor
        {
            get
            {
                // Reads through to PE; with no PE the fill reports Color.Empty.
                if (this.PE != null)
                {
                    return (this.PE.Fill);
                }

                return (Color.Empty);
            }
            set
            {
                // Setting a fill with no PE creates one. It is not persisted separately because
                // the value lives in PE.
                if (this.PE == null)
                {
                    this.PE = new PaintElement(value);
                    
                }
                else
                {
                    this.PE.Fill = value;
                }
            }

			
        }

        /// <summary>
        /// PaintElement used to paint the Callout. For this implementation of Annotation,
        /// the PE property is used to specify the fill of the bubble portion of the Callout.
        /// </summary>
        [LocalizedDescription("SR_308")]
        [TypeConverter(typeof(PaintElementConverter))]

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]

        public PaintElement PE
        {
            get
            {
                return (_pE);
            }
            set
            {
                // The new element is bound to the current component before the redraw is
                // requested.
                _pE = value;

                if (value != null)
                {
                    value.SetComponent(this.Component);
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// LabelStyle that specifies the manner in which the text of the callout should be rendered.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("SR_309")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public LabelStyle TextStyle
        {
            get
            {
                return (_textStyle);
            }
            set
            {
                // The new style is bound to the current component before the redraw is requested.
                _textStyle = value;

                if (value != null)
                {
                    value.SetComponent(this.Component);
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Specifies the text to be displayed in the 'bubble' portion of the callout.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_307")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public String Text
        {
            get
            {
                return (_text);
            }
            set
            {
                // Null text is stored as it is; the bubble is then measured from that value.
                _text = value;

                this.Invalidate();
            }
        } 

		#endregion Appearance

		#endregion Properties

    }
}
