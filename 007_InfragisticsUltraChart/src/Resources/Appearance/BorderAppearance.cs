#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Web.UI;
using System.Globalization;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;

using CultureInfo = System.Globalization.CultureInfo;
#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for BorderAppearance.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class BorderAppearance : ChartAppearance, ICloneable
	{
		#region Fields
        /// <summary>
        /// Defaults must stay in step with ShouldSerialize and Reset: D_BorderColor, 1, Solid, 0
        /// and false.
        /// </summary>
        private Color           borderColor         = DefaultConstants.D_BorderColor;
        private int             borderThickness     = 1;
        private LineStyle       lineStyle           = new LineStyle();
        private int             cornerRadius        = 0;
        private bool            mRaised             = false;
		#endregion

		#region Constructor(s)
		
        /// <summary>
        /// Constructor for the BorderAppearance class.
        /// </summary>
        public BorderAppearance() : base() { }

        /// <summary>
        /// Constructor for the BorderAppearance class.
        /// </summary>
        /// <param name="component">IChartComponent: The chart associated with this Appearance.</param>
        public BorderAppearance(IChartComponent component) : base(component) { }

		#endregion

		#region Properties
		/// <summary>
        /// Gets or sets the Color of the line and the fill color of the shape.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_33")]
		[DefaultValue(typeof(Color), "Black")]
		public Color Color 
		{
			get 
			{ 
				return this.borderColor; 
			}

			set 
			{
				this.borderColor = value;
				this.UpdateAll(false, true);
			}
		}

        /// <summary>
        /// Evaluates whether or not to serialize a given PropertyObject.
        /// </summary>
        /// <returns>True if the property is not set to the default value, False otherwise</returns>
        protected bool ShouldSerializeColor()
        {
			return (this.Color != DefaultConstants.D_BorderColor); 
        }

        /// <summary>
        /// Resets the given PropertyObject back to its default value.
        /// </summary>
        public void ResetColor()
        { 
			this.Color = DefaultConstants.D_BorderColor;
        }

		/// <summary>
        /// Gets or sets how thick the line around the shape will be. The value is in pixels.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_38")]
        [Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue(1)]
		public int Thickness 
		{
			get 
			{
				return this.borderThickness; 
			}
			set 
			{
				// Thickness is limited to 0 through 100; zero is allowed and makes ToString show
				// the localized text instead of color and style.
				this.ValidatePropertyInt("Thickness",value, 0, 100);
				this.borderThickness = value;
				// Thickness and corner radius pass true as the first argument, unlike color and
				// draw style, which pass false.
				this.UpdateAll(true, true);
			}
		}

        /// <summary>
        /// Evaluates whether or not to  serialize a given PropertyObject.
        /// </summary>
        /// <returns>True if the property is not set to the default value, False otherwise</returns>
		protected bool ShouldSerializeThickness()
        {
			return (this.Thickness == 1 ? false : true);
        }

        /// <summary>
        /// Resets the given PropertyObject back to its default value.
        /// </summary>
        public void ResetThickness()
        {
			this.Thickness = 1;
        }

		/// <summary>
		/// Gets or sets the corner radius value for the paint element.
		/// </summary>
		[LocalizedDescription("SR_267")]
		[NotifyParentProperty(true)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue
			(
			 0
			)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public int CornerRadius
		{
			set
			{
				// CornerRadius takes any integer, negatives included, with no range check.
				this.cornerRadius  = value;
				this.UpdateAll( true, true );
			}
			get
			{
				return this.cornerRadius;
			}
		}


		/// <summary>
		/// Evaluates whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeCornerRadius()
		{
			return ( 0 != this.CornerRadius );
		}


		/// <summary>
		/// Resets the CornerRadius property to its default value.
		/// </summary>
		public void ResetCornerRadius()
		{
			this.CornerRadius = 0;
		}


		/// <summary>
		/// Indicates whether or not the paint element should be drawn in a raised mode.
		/// </summary>
		[LocalizedDescription("SR_239")]
		[NotifyParentProperty(true)]
		[DefaultValue
			(
			false
			)
		]
		public bool Raised
		{
			set
			{
				this.mRaised = value;
				this.UpdateAll( true, true );
			}
			get
			{
				return this.mRaised;
			}
		}

		/// <summary>
		/// Resets the Raised property to its default value.
		/// </summary>
		public void ResetRaised()
		{
			this.Raised = false;
		}


		/// <summary>
        /// Gets or sets the LineDrawStyle of the line produced around the edge of the shape.
		/// </summary>
		[NotifyParentProperty(true)]
        [Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("SR_39")]
        [DefaultValue(typeof(LineDrawStyle), "Solid")]
		public LineDrawStyle DrawStyle
		{
			get 
			{ 
				// The draw style lives inside a LineStyle object rather than its own field.
				return this.lineStyle.DrawStyle; 
			}
			set 
			{ 
				this.lineStyle.DrawStyle = value;
				this.UpdateAll(false, true);
			}
		}

        /// <summary>
        /// Evaluates whether or not to serialize a given PropertyObject.
        /// </summary>
        /// <returns>True if the property is not set to the default value, False otherwise</returns>
		protected bool ShouldSerializeDrawStyle()
        {
			return (this.DrawStyle == LineDrawStyle.Solid ? false : true);
        }

        /// <summary>
        /// Resets the given PropertyObject back to its default value.
        /// </summary>
        public void ResetDrawStyle()
        {
			this.DrawStyle = LineDrawStyle.Solid;
        }
		#endregion // Properties
		
		#region Methods

		#region ShouldSerialize
		/// <summary>
		/// Checks to see if any of the properties have changed.  Returns true if so, false o/w
		/// </summary>
		/// <returns>True if any of the properties have changed, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// ShouldSerializeRaised is not in this listing, so it must be defined elsewhere in
			// this partial class.
			return ( this.ShouldSerializeColor() ||
				this.ShouldSerializeDrawStyle() ||
				this.ShouldSerializeThickness() ||
				this.ShouldSerializeCornerRadius() ||
				this.ShouldSerializeRaised() );
		}
		#endregion // ShouldSerialize

		
		#region NotParticularlyToShouldSerializeMethods
        /// <summary>
        /// Overrided. Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // With a thickness of 0 no line is drawn, so the string reports the localized text
            // rather than a color name.
            if (this.Thickness > 0)
            {
                return this.Color.Name + ", " + this.DrawStyle.ToString();
            }
            else
            {
                return SR.GetString("SR_18");
            }
        }
		#endregion //NotParticularlyToShouldSerializeMethods

		#region ICloneable Members
		/// <summary>
		/// Creates a clone of this object
		/// </summary>
		/// <returns>An Object that is a clone of this object</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Creates a clone of this object
		/// </summary>
		/// <returns>A BorderAppearance object</returns>
		public BorderAppearance Clone()
		{
			// The clone shares the same chart component, but every property goes through its
			// setter, so each assignment also runs validation and UpdateAll.
			BorderAppearance newObject = new BorderAppearance( this.component );

			newObject.Color			= this.Color;
			newObject.CornerRadius	= this.CornerRadius;
			newObject.DrawStyle		= this.DrawStyle;
			newObject.Raised		= this.Raised;
			newObject.Thickness		= this.Thickness;
			return newObject;
		}
		#endregion
		#endregion // Methods
	}
}
