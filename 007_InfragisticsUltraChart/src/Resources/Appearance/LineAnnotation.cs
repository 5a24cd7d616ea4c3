using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Security.Permissions;

using Infragistics;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;


namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An annotation that renders a line from its anchor point to an offset point.
	/// </summary>
    public class LineAnnotation : OffsetableAnnotation
    {
		#region Member Variables

        /// <summary>
        /// The alpha of this color is used as both the stroke and fill opacity of the drawn line.
        /// </summary>
        private Color _color;
        private LineStyle _style;
        private int _thickness = 1;
        /// <summary>
        /// With no explicit offset, the line runs 25 pixels left and 25 pixels up from the anchor.
        /// </summary>
        private int _defaultOffsetHeight = 25;
        private int _defaultOffsetWidth = 25;

		#endregion Member Variables

		#region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public LineAnnotation()
            : base()
        {
            // Every new line starts black, with a fresh LineStyle bound by the Style setter.
            this.Style = new LineStyle();
            this.Color = Color.Black;
        }

		#endregion Constructor

		#region Methods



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


            // Resolves the parent to a point and uses the default offset.
            renderPoint = Annotation.GetRenderPointFromParent(parent);

            RenderAnnotation(scene, renderPoint);
        }

        /// <summary>
        /// Used to render this Annotation to a Scene.
        /// </summary>
        /// <param name="scene">The SceneGraph to render into.</param>
        /// <param name="renderPoint">Specifies what the Annotation should be rendered relative to.</param>
        /// <remarks>
        /// The offset point is taken from the default offset width and height.
        /// </remarks>
        public override void RenderAnnotation(SceneGraph scene, Point renderPoint)
        {
            int offsetX;
            int offsetY;

            Point offsetPoint;


            // For example, anchor (100,80) with the defaults gives an end point of (75,55).
            offsetX = renderPoint.X - this.DefaultOffsetWidth;
            offsetY = renderPoint.Y - this.DefaultOffsetHeight;

            offsetPoint = new Point(offsetX, offsetY);

            RenderAnnotation(scene, renderPoint, offsetPoint);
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
            // Both primitives are reduced to points that become the two ends of the line.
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


            // The parent is resolved to a point; the given offset point is used as the line's
            // second end.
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
            Line line;


            line = new Line();

            // The Line holds this annotation's Style object, not a copy.
            line.lineStyle = this.Style;
            line.p1 = renderPoint;
            line.p2 = offsetPoint;
            line.PE.Stroke = this.Color;
            line.PE.StrokeOpacity = this.Color.A;
            // The fill is also set to the line color, so the line paints in one color.
            line.PE.Fill = this.Color;
            line.PE.FillOpacity = this.Color.A;
            // Thickness is passed unchecked as the stroke width.
            line.PE.StrokeWidth = this.Thickness;


            scene.Add(line);


        }

        /// <summary>
        /// Creates a clone of an instance.
        /// </summary>
        /// <returns>An instance of an Annotation.</returns>
        public override Annotation Clone()
        {
            // Style is cloned, so the copy's line style can change without affecting this
            // instance. Offset and OffsetMode are copied as values.
            LineAnnotation la = new LineAnnotation();
            la.Color = this.Color;

            if (this.Location != null)
                la.Location = this.Location.Clone();
            la.Thickness = this.Thickness;
            la.Offset = this.Offset;
            la.OffsetMode = this.OffsetMode;

            if (this.Style != null)
            {
                la.Style = this.Style.Clone();
            }

            return la;
        }

        /// <summary>
        /// Sets the chart component on this annotation and its line style.
        /// </summary>
        /// <param name="chartComponent">The chart component.</param>
        protected internal override void SetComponent(IChartComponent chartComponent)
        {
            base.SetComponent(chartComponent);
            // Style must not be null when this runs, or it throws.
            this.Style.SetComponent(chartComponent);
        }
        #endregion Overrides

		#endregion Methods

		#region Properties

		#region Appearance

        /// <summary>
        /// The LineStyle of this LineAnnotation. This specifies the appearance of the line that
        /// tails from the bubble of this LineAnnotation to its anchor point.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_319")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public LineStyle Style
        {
            get
            {
                return (_style);
            }
            set
            {
                // The new style is bound to the current component before the redraw is requested.
                _style = value;

                if (value != null)
                {
                    value.SetComponent(this.Component);
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Specifies the Color of the line used to anchor and tail off from this LineAnnotation.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_320")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color Color
        {
            get
            {
                return (_color);
            }
            set
            {
                // Color.Empty has zero alpha, so with it the line would draw fully transparent.
                _color = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Specifies the thickness of the line used to anchor and tail off from this LineAnnotation.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_321")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(1)]
        public int Thickness
        {
            get
            {
                return (_thickness);
            }
            set
            {
                _thickness = value;

                this.Invalidate();
            }
        } 

		#endregion Appearance

    	/// <summary>
    	/// Gets/sets the default height for the offset.
    	/// </summary>
    	protected internal int DefaultOffsetHeight
		{
			// This value is not persisted and is only used when no offset point is given.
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
        /// Gets/sets the default width for the offset.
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

		#endregion Properties


    }
}
