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
	/// An annotation that renders text inside an ellipse.
	/// </summary>
    public partial class EllipseAnnotation : Annotation, IProvidePaintElement
    {
		#region Member Variables

		/// <summary>
		/// -1 is the default, as declared by DefaultValue on Height and Width.
		/// </summary>
		private int _height = -1;
		private LineDrawStyle _outlineDrawStyle; 
        private String _text;
        private LabelStyle _textStyle;
        private int _width = -1;
    	private PaintElement _pE;

		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
        public EllipseAnnotation()
            : base()
        {
            // Text is centered inside the ellipse unless the caller changes the alignment.
            this.TextStyle = new LabelStyle();
            this.TextStyle.HorizontalAlign = StringAlignment.Center;
            this.TextStyle.VerticalAlign = StringAlignment.Center;
            // PE must exist before FillColor is set, so that the color goes into this element and
            // a second one is not created.
            this.PE = new PaintElement();
            this.FillColor = Color.White;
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
            Point point;


            // Only this overload is overridden here; the point-based rendering is inherited.
            point = Annotation.GetRenderPointFromParent(parent);

            RenderAnnotation(scene, point);
        }

		#endregion Overrides

		#endregion Methods

		#region Properties

        PaintElement IProvidePaintElement.PE
        {
            get
            {
                // Exposes PE through the interface for code that only knows IProvidePaintElement.
                return this.PE;
            }
        }

		#region Appearance

        /// <summary>
        /// Specified the desired Height of the bubble of this EllipseAnnotation. Annotations are not always
        /// rendered precisely where the user wants them rendered. Height and Width are used to
        /// help define exactly where the user wants to callout annotation to appear.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_310")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(-1)]
        public int Height
        {
            get
            {
                return (_height);
            }
            set
            {
                // Height and Width are persisted only when they differ from -1, because of
                // DefaultValue.
                _height = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Specified the desired Width of the bubble of this EllipseAnnotation. Annotations are not always
        /// rendered precisely where the user wants them rendered. Height and Width are used to
        /// help define exactly where the user wants to callout annotation to appear.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_311")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(-1)]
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
        /// Specifies the color of the outline of the background object.
        /// </summary>
        [LocalizedDescription("SR_312")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color OutlineColor
        {
            get
            {
                // The outline color lives in PE.Stroke and is hidden from serialization; it is
                // persisted through PE.
                if (this.PE != null)
                {
                    return (this.PE.Stroke);
                }

                return (Color.Empty);
            }
            set
            {
                // Setting the outline with no PE creates a default element to hold the stroke.
                if (this.PE == null)
                {
                    this.PE = new PaintElement();
                    
                }

                this.PE.Stroke = value;
            }
        }

        /// <summary>
        /// Specifies the manner in which the outline of the background object should be drawn.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_313")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public LineDrawStyle OutlineDrawStyle
        {
            get
            {
                return (_outlineDrawStyle);
            }
            set
            {
                // Unlike the color and thickness, the draw style is stored on the annotation
                // itself, not in PE.
                _outlineDrawStyle = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Specifies the thickness of the outline of the background object.
        /// </summary>
        [LocalizedDescription("SR_314")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int OutlineThickness
        {
            get
            {
                // With no PE the thickness reports 0.
                if (this.PE != null)
                {
                    return (this.PE.StrokeWidth);
                }

                return (0);
            }
            set
            {
                // Setting the thickness with no PE creates a default element to hold the stroke
                // width.
                if (this.PE == null)
                {
                    this.PE = new PaintElement();
                    
                }

                this.PE.StrokeWidth = value;
            }
        }

        /// <summary>
        /// Specified the background color of the bubble.
        /// </summary>
        [LocalizedDescription("SR_315")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color FillColor
        {
            get
            {
                if (this.PE != null)
                {
                    return(this.PE.Fill);
                }

                return (Color.Empty);
            }
            set
            {
                // With no PE, a new element is created with this fill.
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
        /// LabelStyle that specifies the manner in which the text of the EllipseAnnotation should be rendered.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("SR_317")]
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
                _textStyle = value;

                if (value != null)
                {
                    value.SetComponent(this.Component);
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Specifies the text to be displayed in the background object.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("SR_316")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public String Text
        {
            get
            {
                return (_text);
            }
            set
            {
                _text = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// PaintElement used to paint the EllipseAnnotation. For this implementation of Annotation,
        /// the PE property is used to specify the fill of the ellipse.
        /// </summary>
        [LocalizedDescription("SR_318")]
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

		#endregion Appearance

		#endregion Properties

    	#region Methods

        /// <summary>
        /// Creates a clone of an instance.
        /// </summary>
        /// <returns>An instance of an Annotation.</returns>
    	public override Annotation Clone()
        {
            // Returns a new EllipseAnnotation with this instance's text, size, location and
            // outline settings.
            EllipseAnnotation ea = new EllipseAnnotation();

            ea.Text = this.Text;

            if (this.TextStyle != null)
            {
                ea.TextStyle = this.TextStyle.Clone();
            }

            ea.Height = this.Height;
            if (this.Location != null)
                ea.Location = this.Location.Clone();

            // These outline setters write into the copy's constructor-made PE. When this instance
            // has a PE, the clone assigned below replaces that element, so its stroke values are
            // the ones kept.
            ea.OutlineColor = this.OutlineColor;
            ea.OutlineDrawStyle = this.OutlineDrawStyle;
            ea.OutlineThickness = this.OutlineThickness;
            

            if (this.PE != null)
            {
                ea.PE = this.PE.Clone();
            }

            ea.Width = this.Width;
        
            return ea;
        }

        /// <summary>
        /// Sets the chart component on this annotation and its appearance objects.
        /// </summary>
        /// <param name="chartComponent">The chart component.</param>
        protected internal override void SetComponent(IChartComponent chartComponent)
        {
            base.SetComponent(chartComponent);
            // PE and TextStyle must not be null when this runs, or it throws.
            this.PE.SetComponent(chartComponent);
            this.TextStyle.SetComponent(chartComponent);
        }

    	#endregion Methods

	}
}
