#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.UltraChart.Resources;


#endregion Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region CandleChartAppearance Class

	/// <summary>
	/// Encapsulates the appearance of the candle chart type.
	/// </summary>
	public partial class CandleChartAppearance : ChartTypeAppearance
	{
		#region Adding a Primitive Property
		// 1. Declare a local variable and initialize it to the default value.
		private Color positiverangecolor = DefaultConstants.D_CandlePositiveRangeColor;
		private Color negativerangecolor = DefaultConstants.D_CandleNegativeRangeColor;
		private Color candlelinecolor = DefaultConstants.D_CandleLineColor;
        private Color volumeBarColor    = DefaultConstants.D_CandleVolumeBarColor;
		/// <summary>
		/// The thickness default of 1 is also hard-coded in ShouldSerializeWickThickness and
		/// ResetWickThickness.
		/// </summary>
		private int candlelinethickness = 1;
		private bool showvolume = false;
		private bool showopenclose = true;
		private bool showhighlow = true;
		/// <summary>
		/// Skipping is counted in candles. The setter accepts any value from 0 up to int.MaxValue.
		/// </summary>
		private int skipn = 1;
		#endregion Adding a Primitive Property

		#region Constructors
		/// <summary>
		/// Initializes a new instance of <b>CandleChartAppearance</b> class.
		/// </summary>
		public CandleChartAppearance() : base()
		{

		}

		/// <summary>
		/// Initializes a new instance of <b>CandleChartAppearance</b> class specifying a parent component.
		/// </summary>
		/// <param name="component">parent</param>
		public CandleChartAppearance(IChartComponent component) : base(component)
		{
		}
		#endregion Constructors


		#region Candle Properties

		#region Adding a Primitive Property
		/// <summary>
		/// Gets or sets the color to represent an increasing range for the candle type.
		/// </summary>
		[LocalizedDescription("SR_46")]
		[NotifyParentProperty(true)]
		public Color PositiveRangeColor
		{			
			get 
			{
				return this.positiverangecolor;
			}
			set
			{
				this.positiverangecolor = value;
				// UpdateAll(false, true) is called after every change to an appearance setting in
				// this class. Every setter here follows the same pattern: store the field, then
				// notify.
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized.
		/// </summary>
		protected bool ShouldSerializePositiveRangeColor()
		{			

			// Only colors that differ from the candle default constant are written to designer
			// code.
			return (this.positiverangecolor != DefaultConstants.D_CandlePositiveRangeColor);

		}


		/// <summary>
		/// Resets the property value.
		/// </summary>
		public void ResetPositiveRangeColor()
		{			
			// The field is assigned directly here, so the reset does not call UpdateAll.
			this.positiverangecolor = DefaultConstants.D_CandlePositiveRangeColor;
		}
		#endregion Adding a Primitive Property


		#region Adding a Primitive Property
		/// <summary>
		/// Gets or sets the color to represent an decreasing range for the candle type.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_47")]
		public Color NegativeRangeColor
		{			
			get 
			{
				return this.negativerangecolor;
			}
			set
			{
				this.negativerangecolor = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized.
		/// </summary>
		protected bool ShouldSerializeNegativeRangeColor()
		{			

			return (this.negativerangecolor != DefaultConstants.D_CandleNegativeRangeColor);

		}


		/// <summary>
		/// Resets the property value.
		/// </summary>
		public void ResetNegativeRangeColor()
		{			
			this.negativerangecolor = DefaultConstants.D_CandleNegativeRangeColor;
		}
		#endregion Adding a Primitive Property


		#region Adding a Primitive Property
		/// <summary>
		/// Gets or sets the color of the wicks. 
		/// </summary>
		[LocalizedDescription("SR_48")]
		[NotifyParentProperty(true)]
		public Color WickColor
		{			
			get 
			{
				return this.candlelinecolor;
			}
			set
			{
				this.candlelinecolor = value;
				UpdateAll(false, true);
			}
		}

        /// <summary>
        /// Returns true if the property should be serialized.
        /// </summary>
        protected bool ShouldSerializeWickColor()
        {			

            // The WickColor property is backed by the candlelinecolor field, and it is compared
            // against D_CandleLineColor.
            return (this.candlelinecolor != DefaultConstants.D_CandleLineColor);

        }


		/// <summary>
		/// Resets the property value.
		/// </summary>
		public void ResetWickColor()
		{			
			this.candlelinecolor = DefaultConstants.D_CandleLineColor;
		}
		#endregion Adding a Primitive Property


        #region VolumeColor

        /// <summary>
        /// Gets or sets the color of the volume bar. 
        /// </summary>
        [LocalizedDescription( "SR_48" )]
        [NotifyParentProperty( true )]
        public Color VolumeColor
        {
            get
            {
                return this.volumeBarColor;
            }
            set
            {
                this.volumeBarColor = value;
                UpdateAll( false, true );
            }
        }

        /// <summary>
        /// Returns true if the property should be serialized.
        /// </summary>
        protected bool ShouldSerializeVolumeColor( )
        {

            // The volume bar color is saved only when it differs from its default constant.
            return ( this.volumeBarColor  != DefaultConstants.D_CandleVolumeBarColor );

        }


        /// <summary>
        /// Resets the property value.
        /// </summary>
        public void ResetVolumeColor( )
        {
            this.volumeBarColor = DefaultConstants.D_CandleVolumeBarColor;
        }
        #endregion VolumeColor
        #region Adding a Primitive Property
		/// <summary>
		/// Gets or sets the line thickness of the wicks.
		/// </summary>
		[LocalizedDescription("SR_49")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public int WickThickness
		{			
			get 
			{
				return this.candlelinethickness;
			}
			set
			{
				this.candlelinethickness = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized.
		/// </summary>
		protected bool ShouldSerializeWickThickness()
		{			

			// The default thickness of 1 is repeated here, in ResetWickThickness and in the field
			// initializer. All three must change together, or the designer will save or omit the
			// wrong value.
			return (!this.WickThickness.Equals(1));

		}

		/// <summary>
		/// Resets the property value.
		/// </summary>
		public void ResetWickThickness()
		{			
			// This also goes through the setter, so resetting redraws the chart. Resetting the
			// colors or visibility flags does not.
			this.WickThickness = 1;
		}
		#endregion Adding a Primitive Property

	
		#region Adding a Primitive Property
		/// <summary>
		/// Gets or sets whether to display the volume bars.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_50")]
		public bool VolumeVisible
		{			
			get 
			{
				return this.showvolume;
			}
			set
			{
				this.showvolume = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Resets the property value.
		/// </summary>
		public void ResetVolumeVisible()
		{			
			// The field is assigned directly, so no redraw follows a reset. False matches the
			// initial value of showvolume.
			this.showvolume = false;
		}

		#endregion Adding a Primitive Property


		#region Adding a Primitive Property
		/// <summary>
		/// Gets or sets whether to display lines indicating the high and low values.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_51")]
		public bool HighLowVisible
		{			
			get 
			{
				return this.showhighlow;
			}
			set
			{
				this.showhighlow = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized.
		/// </summary>
		protected bool ShouldSerializeHighLowVisible()
		{
			// True is the default set in the field initializer and ResetHighLowVisible. Only false
			// is written to designer code.
			bool shwhghlow = true;			

			return (this.showhighlow != shwhghlow);

		}

		/// <summary>
		/// Resets the property value.
		/// </summary>
		public void ResetHighLowVisible()
		{			
			this.showhighlow = true;
		}

		#endregion Adding a Primitive Property


		#region Adding a Primitive Property
		/// <summary>
		/// Gets or sets whether to display open / close bars.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_52")]
		public bool OpenCloseVisible
		{			
			get 
			{
				return this.showopenclose;
			}
			set
			{
				this.showopenclose = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized.
		/// </summary>
		protected bool ShouldSerializeOpenCloseVisible()
		{
			// As with HighLowVisible, only a false value is written to designer code, because true
			// is the default.
			bool shwopnclse = true;						

			return (this.showopenclose != shwopnclse);

		}

		/// <summary>
		/// Resets the property value.
		/// </summary>
		public void ResetOpenCloseVisible()
		{			
			this.showopenclose = true;
		}

		#endregion Adding a Primitive Property


		#region Adding a Primitive Property
		/// <summary>
		/// Gets or sets the number of candles skipped when drawing the chart.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_53")]
		public int SkipN
		{			
			get 
			{
				return this.skipn;
			}
			set
			{
				// Zero passes this check, so the lower bound is 0 and not 1. The default of 1 is
				// what ShouldSerializeSkipN and ResetSkipN treat as unchanged.
				ValidatePropertyInt("SkipN",value,0,int.MaxValue);
				this.skipn = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized.
		/// </summary>
		protected bool ShouldSerializeSkipN()
		{			

			// This must match the field initializer and ResetSkipN. Otherwise a chart left at its
			// default would still write SkipN to designer code.
			return (!this.SkipN.Equals(1));

		}

		/// <summary>
		/// Resets the property value.
		/// </summary>
		public void ResetSkipN()
		{			
			// Going through the property setter runs the range check and UpdateAll. The other
			// Reset methods assign the field directly and trigger no update.
			this.SkipN = 1;
		}

		#endregion Adding a Primitive Property

		
		#endregion Primitive Properties

        #region NAS2008 Vol 2 - NewCandleFeatures

        #region WicksInFront

        /// <summary>
        /// The wicks are drawn over the candle bodies by default. Setting this to false draws the
        /// bodies over the wicks.
        /// </summary>
        private bool _WicksInForeground = true;

        /// <summary>
        /// Gets or sets whether the wicks (the same as lines HighLow) are to be drawn in the foreground (over the candle bodies.)
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [NotifyParentProperty( true )]
        [DefaultValue( true )]
        [LocalizedDescription("SR_CandleChartAppearance_WicksInForeground")]
        public virtual bool WicksInForeground
        {
            get
            {
                return _WicksInForeground;
            }
            set
            {
                // The setter has no equality check, so assigning the same value still calls
                // UpdateAll.
                _WicksInForeground = value; UpdateAll( false, true );
            } 
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        protected virtual bool ShouldSerializeWicksInForeground( )
        {
            // This must agree with the DefaultValue(true) attribute and the field initializer, so
            // that the designer and ShouldSerialize give the same answer.
            return ( this.WicksInForeground != true );
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        public virtual void ResetWicksInForeground( )
        {
            this.WicksInForeground = true;
        }

        #endregion //WicksInFront


        #endregion // NAS2008 Vol 2 - NewCandleFeatures

        #region Serialization

		/// <summary>
		/// Indicates whether the <see cref="Serialize()"/> should be called..
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// Any non-default setting, including WicksInForeground, makes the whole appearance
			// object serialize. A new property must be added here as well as getting its own
			// ShouldSerialize method, or designer code will drop it.
			return 
				ShouldSerializeHighLowVisible() ||
				ShouldSerializeNegativeRangeColor() ||
				ShouldSerializeOpenCloseVisible() ||
				ShouldSerializePositiveRangeColor() ||
				ShouldSerializeSkipN() ||
                ShouldSerializeVolumeColor() ||
                ShouldSerializeVolumeVisible() ||
				ShouldSerializeWickColor() ||
				ShouldSerializeWickThickness()||
                ShouldSerializeWicksInForeground();

		}

      	#endregion Serialization
	}
	#endregion CandleChartAppearance Class
}
