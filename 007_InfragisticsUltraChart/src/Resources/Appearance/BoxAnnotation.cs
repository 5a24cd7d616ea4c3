using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;


namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// BoxAnnotation renders text inside a box.
	/// </summary>
	public class BoxAnnotation : Annotation, IProvidePaintElement
    {
        #region Private Members

        private int _height;
		private int _width;
		private BorderAppearance _border; 
		private string _text; 
		private LabelStyle _textStyle; 
		private PaintElement _pE;

        #endregion //Private Members
		
		#region IProvidePaintElement Members

		PaintElement IProvidePaintElement.PE
		{
			get 
			{
				return this.PE;
			}
		}

		#endregion // IProvidePaintElement Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the 'BoxAnnotation' class.
        /// </summary>
		public BoxAnnotation()
		{
			// initialize the border
			// 
			this.Border = new BorderAppearance();

			// initialize the textstyle
			// 
			this.TextStyle = new LabelStyle( );

			// initialize the pe
			// 
			this.PE = new PaintElement();

			// set appearance defaults
			// 
			this.TextStyle.VerticalAlign = StringAlignment.Center;
			this.TextStyle.HorizontalAlign = StringAlignment.Center;

			// these values make the box adopt the text size
			//
			this.Height = -1;
			// Negative sizes mean the box sizes itself to its text in GetBoxSize.
			this.Width = -1;
		}

        #endregion //Constructor

        #region Private Methods

        #region GetBoxSize

        private Size GetBoxSize()
        {
            // Determine the box dimensions
            int height;
            int width;

            SizeF textSize;

            if(this.TextStyle != null)
            {
                // Both branches measure in pixels; a null TextStyle falls back to the default
                // font.
                textSize = Infragistics.UltraChart.Core.Util.Platform.GetStringSizePixels( this.Text, this.TextStyle.Font );
            }
            else
            {
                textSize = Infragistics.UltraChart.Core.Util.Platform.GetStringSizePixels( this.Text, DefaultConstants.D_TextFont );
            }

            if ( this.Height < 0 )
            { 
                // Auto size adds 10% padding and truncates; a 20 px text height gives a 22 px box.
                height = (int)(textSize.Height * 1.1);
            }
            else
            {		
                height = this.Height;
            }

            if ( this.Width < 0 )
            { 
                // Same 10% padding on width; 95 px of text gives int(104.5) = 104.
                width = (int)(textSize.Width * 1.1);
            }
            else
            {		
                width = this.Width;
            }

            return new Size( width, height );
        }

        #endregion //GetBoxSize

        #endregion //Private Methods
		
		#region Public Methods

		#region RenderAnnotation

        /// <summary>
        /// Renders this object.
        /// </summary>
        /// <param name="scene">The Scene</param>
        /// <param name="parent">A primitive object.</param>
        public override void RenderAnnotation( SceneGraph scene, Primitive parent )
        {
            // A parent that is not a recognised shape yields (-1, -1), so the box is centred off
            // the chart.
            Point renderPoint = Annotation.GetRenderPointFromParent( parent );
 
            // render the annotation
            RenderAnnotation( scene, renderPoint );
        }
		
		/// <summary>
		/// Renders this object.
		/// </summary>
		/// <param name="scene">The SceneGraph.</param>
		/// <param name="renderPoint">The <see cref="System.Drawing.Point"/> at which to render the annotation.</param>
		public override void RenderAnnotation( SceneGraph scene, Point renderPoint )
        {
			if ( scene == null )
				return;

			// Measured at render time, so changes to Text or Font are picked up without
			// invalidating the size.
			Size boxSize = this.GetBoxSize();

			// create a point for the top-left of the box
			Point topLeft = new Point( renderPoint.X - boxSize.Width / 2,
				renderPoint.Y - boxSize.Height / 2 );

			Box box = new Box( new Rectangle( topLeft, boxSize ) );

			bool save = this.PE.GetNoUpdate(); 
			// Stops PE from raising update notifications while render settings are written into
			// it, so drawing does not re-dirty the chart; the previous state is restored below.
			this.PE.SetNoUpdate(true);
			if ( this.PE != null )
			{
				// The box gets its own copy of this PE, so the stroke and gradient values set here do
				// not stay on the annotation's PE after rendering.
				box.PE = this.PE.Clone();
				
				if (this.Border != null)
				{
					box.PE.StrokeWidth = this.Border.Thickness;
				}
			}
			
			if (this.Border != null)
			{
				box.PE.Stroke = this.Border.Color;
				// Stroke opacity follows the alpha channel of the border colour.
				box.PE.StrokeOpacity = this.Border.Color.A;
				box.Roundness = this.Border.CornerRadius;
				if (box.lineStyle == null)
				{
					box.lineStyle = new LineStyle();
				}
				box.lineStyle.DrawStyle = this.Border.DrawStyle;

				if ( this.Border.Raised && box.PE != null )
				{
					box.PE.FillGradientStyle = Shared.Styles.GradientStyle.Raise;
					box.PE.ElementType = PaintElementType.Gradient;
				}
			}
			this.PE.SetNoUpdate(save);

			// The text gets a cloned style, so rendering cannot change TextStyle; the text is
			// always added unrotated, even when the box is rotated.
			Text text = new Text(box.rect, this.Text, this.TextStyle.Clone( ) );

			if ( text.labelStyle == null )
			{
				text.labelStyle = new LabelStyle();
			}

			if ( this.TextStyle.Orientation == TextOrientation.VerticalLeftFacing )
			{
				// Custom angles are negated before rotation, so a positive RotationAngle turns the
				// box the opposite way to the scene's own angle sign.
				this.AddRotatedPrimitive( 90, renderPoint, box, scene );
			}
			else if ( this.TextStyle.Orientation == TextOrientation.VerticalRightFacing )
			{
				this.AddRotatedPrimitive( -90, renderPoint, box, scene );
			}
			else if ( this.TextStyle.Orientation == TextOrientation.Custom )
			{
				this.AddRotatedPrimitive( (int)-this.TextStyle.RotationAngle, renderPoint, box, scene );
			}
			else
			{
				scene.Add( box );
			}

            scene.Add( text );
        }
		
		#endregion //RenderAnnotation

        #region Clone

        /// <summary>
        /// Performs a deep copy of this object and returns that copy.
        /// </summary>
        /// <returns>A new BoxAnnotation that has the identical value and property state as this one but is a different instance.</returns>
        public override Annotation Clone()
        {
            // instantiate the return value
            //
            BoxAnnotation retValue = new BoxAnnotation();

            // clone any child objects
            if (this.Border != null)
                retValue.Border = this.Border.Clone();

            retValue.Text = this.Text;

            if (this.TextStyle != null)
                retValue.TextStyle = this.TextStyle.Clone();

            // Height and Width are copied as they are, so negative auto-size values stay in auto
            // mode in the copy.
            retValue.Height = this.Height;

            if (this.Location != null)
                retValue.Location = this.Location.Clone();

            if (this.PE != null)
                retValue.PE = this.PE.Clone();

            retValue.Width = this.Width;

            // return the results
            //
            return retValue;
        }

        #endregion //Clone

        #endregion //Public Methods

        #region Public Properties

        #region Height

        /// <summary>
		/// Gets or sets a value indicating the height of the annotation box. Setting this an integer to a negative value indicates the box height automatically resizes to the height of its text child.
		/// Note that a value of 0 causes the box to appear as a flat line of 0 pixels high.
		/// </summary>
		[LocalizedDescription("SR_296")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[PersistenceMode( PersistenceMode.Attribute )]
		public int Height
		{
			get
			{
				return this._height;
			}
			set
			{
				this._height = value;

				// Make sure to refresh the chart.
				this.Invalidate();
			}
		}

		#endregion //Height

		#region Width

		/// <summary>
		/// Gets or sets a value indicating the width of the annotation box. Setting this an integer to a negative value indicates the box width automatically resizes to the height of its text child. 
		/// Note that a value of 0 causes the box to appear as a flat line of 0 pixels wide.
		/// </summary>
		[LocalizedDescription("SR_297")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[PersistenceMode( PersistenceMode.Attribute )]
		public int Width
		{
			get
			{
				return this._width;
			}
			set
			{
				this._width = value;

				// Make sure to refresh the chart.
				this.Invalidate();
			}
		}

		#endregion //Width

		#region Border

		/// <summary>
		/// Refers to annotation box <see cref="BorderAppearance"/>.
		/// </summary>
		[LocalizedDescription("SR_298")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public BorderAppearance Border
		{
			get { return _border; }
			set { 
				
				// Reset the value.
				_border = value; 

				// Make sure to set the component back to here.
				if ( value != null )
					value.SetComponent( this.Component );

				// Make sure to refresh the chart.
				this.Invalidate();
			}
		}

		#endregion //Border

		#region FillColor

		/// <summary>
		/// Refers to the <see cref="Color"/> that fills the size of the box bounds.
		/// </summary>
		[LocalizedDescription("SR_299")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Color FillColor
		{
			get { return this.PE != null ? this.PE.Fill : Color.Empty; }
			set 
			{ 
				// Creates a PE when none exists so that setting a fill colour never throws.
				if ( this.PE == null ) this.PE = new PaintElement( value );
				else this.PE.Fill = value;
			}
		}

		#endregion //FillColor
		
		#region Text

		/// <summary>
		/// Refers to the <see cref="string"/> displayed inside the annotation box.
		/// </summary>
		[LocalizedDescription("SR_300")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[PersistenceMode( PersistenceMode.Attribute )]
		public string Text
		{
			get
			{
				return this._text;
			}
			set
			{
				this._text = value;

				// Make sure to refresh the chart.
				this.Invalidate();
			}
		}

		#endregion //Text

		#region TextStyle

		/// <summary>
		/// Refers to annotation box text <see cref="LabelStyle"/>.
		/// </summary>
		[LocalizedDescription("SR_301")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public LabelStyle TextStyle
		{
			get { return _textStyle; }
			set 
			{ 
				// Reset the value.
				_textStyle = value; 

				// Make sure to set the component back to here.
				if ( value != null )
					value.SetComponent( this.Component );

				// Make sure to refresh the chart.
				this.Invalidate();
			}
		}

		#endregion //TextStyle
		
		#region PE

		/// <summary>
		/// Returns or sets the <see cref="PaintElement"/> object which determines how the annotation box is drawn.
		/// </summary>
		[LocalizedDescription("SR_302")]
		[NotifyParentProperty( true )]
		[TypeConverter( typeof( PaintElementConverter ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public PaintElement PE
		{
			get
			{
				return _pE;
			}
			set
			{
				_pE = value;

				// Set the component.
				if ( value != null )
					value.SetComponent( this.Component );

				// Make sure to refresh the chart.
				this.Invalidate();
			}
		}
		#endregion //PE

        #endregion //Public Properties
		
		#region Protected Members
		
		#region SetComponent

		/// <summary>
		/// Used internally to set the <see cref="UltraChart"/> on this object.
		/// </summary>
		/// <param name="chartComponent">The <see cref="UltraChart"/> that owns this object.</param>
		protected override  internal void SetComponent(IChartComponent chartComponent)
		{
			// Set the value.
			base.SetComponent( chartComponent );

			// Propogate the ownership (if needed.)
			//
			this.PE.SetComponent( chartComponent );
			// Throws if TextStyle, Border or PE has been set to null; the renderer checks these
			// for null but this method does not.
			this.TextStyle.SetComponent( chartComponent );
			this.Border.SetComponent( chartComponent );
		}
		#endregion //SetComponent
		
		#endregion //Protected Members
	}
}
