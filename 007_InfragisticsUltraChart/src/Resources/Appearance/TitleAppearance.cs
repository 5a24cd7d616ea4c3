using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared;
using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class TitleAppearance : ChartAppearance, ITextOrientation, ITextAlignment
	{
        #region Constructor-Internal
        public TitleAppearance()
        {
            // Margins must be wrapped before SetupDefaults runs; the wrapper is created over the
            // margins field with the property name "Margins".
            this.marginsAppearance = new MarginsAppearance(this, "Margins", this.margins);
            this.SetupDefaults();
        }
        #endregion

        #region Constructor-Internal
        /// <summary>
        /// The location passed in is stored as both the current and the default location, and the
        /// default later decides which font and alignment count as unchanged.
        /// </summary>
        public TitleAppearance(IChartComponent component, TitleLocation location, TextOrientation orientation)
            : base(component)
        {
            this.titlePanel = location;
            this.titlePanelDefault = location;
            // SetupDefaults does not touch this field; it sets only the label orientation, so the
            // two start out set separately.
            this.textOrientation = orientation;

            this.marginsAppearance = new MarginsAppearance(this, "Margins", this.margins);
            this.SetupDefaults();
        }
        #endregion

		private string text;
		private TitleLocation titlePanel;
		private Margins margins = new Margins(DefaultConstants.D_TitleMargins);
		private MarginsAppearance marginsAppearance;
		private LabelStyle label;
		private TextOrientation textOrientation;
		/// <summary>
		/// -1 means not set yet; SetupDefaults always overwrites it for the four known locations.
		/// </summary>
		private int widthOrHeight = -1;
		private bool visible = false;

        /// <summary>
        /// Top unless the location-taking constructor sets it; the parameterless constructor keeps
        /// Top.
        /// </summary>
        private TitleLocation titlePanelDefault = TitleLocation.Top;

        private bool defaultOrientation = true;
        #region SetupDefaults

        private void SetupDefaults()
        {
            // Builds a fresh label, so calling this again throws away every label setting made
            // before it.
            this.label = new LabelStyle();
            this.label.FontColor = DefaultConstants.D_TitleFontColor;
            // The defaults depend on the panel: the top title is 33 high and shown, the left and
            // right ones are 26 and hidden, and the bottom one is 26, shown, uses the footer font
            // and is right-aligned with Far.
            switch (this.titlePanel)
            {
                case TitleLocation.Top:
                    // The font is cloned so that later changes to this title cannot touch the
                    // shared default font.
                    this.label.Font = (Font)DefaultConstants.D_TitleFont.Clone();
                    this.text = "";
                    this.widthOrHeight = 33;
                    this.visible = true;
                    this.label.Orientation = TextOrientation.Horizontal;
                    break;

                case TitleLocation.Left:
                    this.label.Font = (Font)DefaultConstants.D_TitleFont.Clone();
  
                    this.text = "";
                    this.widthOrHeight = 26;
                    this.visible = false;                  
                    this.label.Orientation = TextOrientation.VerticalLeftFacing;
                    break;

                case TitleLocation.Right:
                    this.label.Font = (Font)DefaultConstants.D_TitleFont.Clone();

                    this.text = "";
                    this.widthOrHeight = 26;
                    this.visible = false;
                    this.label.Orientation = TextOrientation.VerticalRightFacing;
                    break;

                case TitleLocation.Bottom:
                    this.label.Font = (Font)DefaultConstants.D_TitleFontFooter.Clone();

                    this.text = "";
                    this.widthOrHeight = 26;
                    this.visible = true;
                    this.label.Orientation = TextOrientation.Horizontal;
                    this.label.HorizontalAlign = System.Drawing.StringAlignment.Far;
                    break;
            }
        }
        #endregion

        #region SetTitleLocation
        /// <summary>
        /// Changes the label orientation for left and right only; the textOrientation field and
        /// titlePanelDefault are left as they were.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void SetTitleLocation(TitleLocation location)
        {
            this.titlePanel = location;

            if (location == TitleLocation.Right)
                this.label.Orientation = TextOrientation.VerticalRightFacing;
            else if (location == TitleLocation.Left)
                this.label.Orientation = TextOrientation.VerticalLeftFacing;
        }
        #endregion

        #region Extent
		[LocalizedDescription("SR_133")]
		[NotifyParentProperty(true)]
		public int Extent
		{
			get { return this.widthOrHeight; }
			set
			{
                // Extent is limited to 0 through 500.
                this.ValidatePropertyInt("Extent", value, 0, 500);
				this.widthOrHeight = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeExtent()
		{
			int val = 0;
			// These defaults must stay in step with SetupDefaults and ResetExtent: 33 for Top and
			// 26 otherwise. An unknown location compares against 0.
			switch (this.titlePanel)
			{
				case TitleLocation.Top:
					val = 33;
					break;
				case TitleLocation.Left:
					val = 26;
					break;
				case TitleLocation.Right:
					val = 26;
					break;
				case TitleLocation.Bottom:
					val = 26;
					break;
			}
			return this.Extent != val;
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetExtent()
		{
			// Same table as ShouldSerializeExtent; the reset goes through the setter, so it
			// validates and redraws the layout.
			int val = 0;
			switch (this.titlePanel)
			{
				case TitleLocation.Top:
					val = 33;
					break;
				case TitleLocation.Left:
					val = 26;
					break;
				case TitleLocation.Right:
					val = 26;
					break;
				case TitleLocation.Bottom:
					val = 26;
					break;
			}
			this.Extent = val;
		}
		#endregion

		#region Visible
		[LocalizedDescription("SR_134")]
		[NotifyParentProperty(true)]
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				this.visible = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeVisible()
		{
			bool val = false;
			// Top and Bottom titles are visible by default, while Left and Right are hidden,
			// matching SetupDefaults.
			switch (this.titlePanel)
			{
				case TitleLocation.Top:
					val = true;
					break;
				case TitleLocation.Left:
					val = false;
					break;
				case TitleLocation.Right:
					val = false;
					break;
				case TitleLocation.Bottom:
					val = true;
					break;
			}
			return this.Visible != val;
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetVisible()
		{
			bool val = false;
			switch (this.titlePanel)
			{
				case TitleLocation.Top:
					val = true;
					break;
				case TitleLocation.Left:
					val = false;
					break;
				case TitleLocation.Right:
					val = false;
					break;
				case TitleLocation.Bottom:
					val = true;
					break;
			}
			this.Visible = val;
		}
		#endregion

		#region Text
		[LocalizedDescription("SR_135")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DefaultValue("")]
		public string Text
		{
			get { return this.text; }
			set
			{
				this.text = value;
				this.UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeText()
		{
			// Only the empty string counts as the default; a null text is treated as changed.
			string val = "";
			return this.Text != val;
		}
		
		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetText()
		{
			string val = "";
			this.Text = val;
		}
		#endregion

		#region Margins
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("SR_136")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public MarginsAppearance Margins
		{
			get { return this.marginsAppearance; }
			set
			{
				this.marginsAppearance = value;
				// The new margins object is re-parented so its change notices reach this title.
				this.marginsAppearance.SetParentAppearance(this);
				this.marginsAppearance.SetParentProperty("Margins");
				this.UpdateAll(true, true);
			}
		}
		#endregion

		#region Font
		[LocalizedDescription("SR_137")]
		[DefaultValue(typeof(Font), "Microsoft Sans Serif, 7.8pt")]
		[NotifyParentProperty(true)]
		public Font Font
		{
			get { return this.label.Font; }
			set
			{
				this.label.Font = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFont()
		{
            // The footer font is the default only when the default location is Bottom; the current
            // location plays no part here.
            if (this.titlePanelDefault == TitleLocation.Bottom)
            {
                // Compares by value with Equals, so an equal but separate Font still counts as the
                // default.
                return !(this.Font.Equals(DefaultConstants.D_TitleFontFooter));
            }

            return !(this.Font.Equals(DefaultConstants.D_TitleFont));
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFont()
		{
            if (this.titlePanelDefault == TitleLocation.Bottom)
            {
                // Assigns the shared default instance rather than a clone, unlike SetupDefaults.
                this.Font = DefaultConstants.D_TitleFontFooter;
                return;
            }

			this.Font = DefaultConstants.D_TitleFont;
		}
		#endregion

		#region FontColor
		[LocalizedDescription("SR_138")]
        [DefaultValue(typeof(Color), "Black")]
		[NotifyParentProperty(true)]
		public Color FontColor
		{
			get { return this.label.FontColor; }
			set
			{
				this.label.FontColor = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFontColor()
		{
			return this.FontColor != DefaultConstants.D_TitleFontColor;
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFontColor()
		{
			this.FontColor = DefaultConstants.D_TitleFontColor;
		}
		#endregion

		#region WrapText
		[LocalizedDescription("SR_139")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool WrapText
		{
			get { return this.label.WrapText; }
			set
			{
				this.label.WrapText = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetWrapText()
		{
			this.WrapText = false;
		}
		#endregion

		#region HorizontalAlign
		[LocalizedDescription("SR_140")]
		[NotifyParentProperty(true)]
        public System.Drawing.StringAlignment HorizontalAlign
		{
			get { return this.label.HorizontalAlign; }
			set
			{
				this.label.HorizontalAlign = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected new bool ShouldSerializeHorizontalAlign()
        {
            // The default alignment is Far for a bottom title and Near for every other title,
            // decided by the default location.
            if (this.titlePanelDefault == TitleLocation.Bottom)
            {
                return this.HorizontalAlign != System.Drawing.StringAlignment.Far;
            }
            
            return this.HorizontalAlign != System.Drawing.StringAlignment.Near;
        }

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new void ResetHorizontalAlign()
		{
            if (this.titlePanelDefault == TitleLocation.Bottom)
            {
                this.HorizontalAlign = System.Drawing.StringAlignment.Far;
                return;
            }
            
            this.HorizontalAlign = System.Drawing.StringAlignment.Near;
        }
		#endregion

		#region VerticalAlign
		[LocalizedDescription("SR_141")]
        [DefaultValue(System.Drawing.StringAlignment.Center)]
		[NotifyParentProperty(true)]
        public System.Drawing.StringAlignment VerticalAlign
		{
			get { return this.label.VerticalAlign; }
			set
			{
				this.label.VerticalAlign = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected new bool ShouldSerializeVerticalAlign()
		{
            return this.VerticalAlign != System.Drawing.StringAlignment.Center;
        }

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new void ResetVerticalAlign()
		{
            this.VerticalAlign = System.Drawing.StringAlignment.Center;
        }
		#endregion

		#region FontSizeBestFit
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_144")]
		public bool FontSizeBestFit
		{
			get { return this.label.FontSizeBestFit; }
			set
			{
				this.label.FontSizeBestFit = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFontSizeBestFit()
		{
			this.FontSizeBestFit = false;
		}
		#endregion
		#region GetTextOrientation
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TextOrientation GetTextOrientation()
		{
			return this.label.Orientation;
		}
		#endregion

        #region ToString

		public override string ToString()
		{
			// A hidden title shows a localized string instead of its text.
			if (!this.visible)
				return SR.GetString("SR_18");
			return this.text;
		}
        #endregion

        #region Location
        /// <summary>
		/// Returns or sets the location of the title.
		/// </summary>
		[LocalizedDescription("SR_145")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [NotifyParentProperty(true)]
		public TitleLocation Location
		{
			get { return this.titlePanel; }
            set 
            {
                // Sets only the location; defaults, orientation and the chart display are not
                // updated.
                this.titlePanel = value; 
            }
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLocation()
		{
			// Location is saved only when it differs from the location passed to the constructor.
			return this.titlePanel != this.titlePanelDefault;
		}

		/// <summary>
		/// Resets the property to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLocation()
		{
			this.titlePanel = this.titlePanelDefault;
        }
        #endregion

        #region ShouldSerialize/Reset - Methods

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerialize()
        {
            // Calls ShouldSerializeFontSizeBestFit and ShouldSerializeWrapText, which are not
            // declared in this file. FontColor, Margins and Flip are not part of this check.
            return (this.ShouldSerializeClipText()
                || this.ShouldSerializeOrientationAngle()
                || this.ShouldSerializeReverseText()
                || this.ShouldSerializeExtent()
                || this.ShouldSerializeFont()
                || this.ShouldSerializeFontSizeBestFit()
                || this.ShouldSerializeHorizontalAlign()
                || this.ShouldSerializeLocation()
                || this.ShouldSerializeText()
                || this.ShouldSerializeVerticalAlign()
                || this.ShouldSerializeVisible()
                || this.ShouldSerializeWrapText()
                || this.ShouldSerializeOrientation());
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Reset()
        {
            // Location and Visible are not reset here, so position and visibility survive a full
            // reset.
            this.ResetExtent();
            this.ResetFont();
            this.ResetFontColor();
            this.ResetFontSizeBestFit();
            this.ResetHorizontalAlign();
            this.ResetText();
            this.ResetVerticalAlign();
            this.ResetWrapText();

            this.ResetClipText();
            // ResetOrientation goes through the Orientation setter, which clears
            // defaultOrientation, so after Reset the title no longer reports a default
            // orientation.
            this.ResetOrientation();
            this.ResetOrientationAngle();
            this.ResetReverseText();
        }

        #endregion

        #region interface implementations
		#region ITextOrientation (2 s)

        /// <summary>
        /// Orientation
        /// </summary>
		[LocalizedDescription("SR_30")]
		[NotifyParentProperty(true)]
		public virtual TextOrientation Orientation
		{
			get { return this.textOrientation; }
			set
			{
				// Any explicit assignment, even of the same value, marks the orientation as no
				// longer the default.
				this.defaultOrientation = false;
				this.textOrientation = value;	
				this.UpdateAll(true, true);
			}
		}

        internal bool DefaultOrientation
        {
            get 
            {
                return this.defaultOrientation;
            }
        }

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeOrientation()
		{
			// The default orientation follows the current location: Left is VerticalLeftFacing,
			// Right is VerticalRightFacing, and Top or Bottom is Horizontal. Any other location
			// never serializes.
			switch (this.Location)
			{
				case TitleLocation.Left:
					return this.textOrientation != TextOrientation.VerticalLeftFacing;
				case TitleLocation.Right:
					return this.textOrientation != TextOrientation.VerticalRightFacing;
				case TitleLocation.Top:
				case TitleLocation.Bottom:
					return this.textOrientation != TextOrientation.Horizontal;
				default:
					return false;
			}
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOrientation()
		{
			switch (this.Location)
			{
				case TitleLocation.Left:
					this.Orientation = TextOrientation.VerticalLeftFacing;
					break;
				case TitleLocation.Right:
					this.Orientation = TextOrientation.VerticalRightFacing;
					break;
				case TitleLocation.Top:
				case TitleLocation.Bottom:
					this.Orientation = TextOrientation.Horizontal;
					break;
			}
		}
		#endregion // ITextOrientation (2 s)

		#region ITextAlignment (2 s)

		#region OrientationAngle

		/// <summary>
		/// Returns or sets the angle of the title text. The OrientationAngle property setting is effective only if the Orientation property is set to Custom.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(0)]
		[EditorAttribute("Infragistics.UltraChart.Resources.Editor.ShadowControlEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_20062_20")]
		public virtual int OrientationAngle
		{
			get { return this._OrientationAngle; }
			set
			{
				// Any integer is accepted, with no range check.
				this._OrientationAngle = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeOrientationAngle()
		{
			return 0 != this.OrientationAngle;
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetOrientationAngle()
		{
			this.OrientationAngle = 0;
		}
		#endregion // OrientationAngle

		#region ClipText

		/// <summary>
		/// Returns or sets a value indicating whether the content should be clipped.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		[PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		[LocalizedDescription("SR_20062_16")]
		public virtual bool ClipText
		{
			get { return this._ClipText; }
			set
			{
				this._ClipText = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeClipText()
		{
			bool defaultClipTextValue = true;
			return this.ClipText != defaultClipTextValue;
		}

		/// <summary>
		/// Resets ClipText to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetClipText()
		{
			bool defaultClipTextValue = true;
			this.ClipText = defaultClipTextValue;
		}
		#endregion // ClipText

		#region ReverseText


		/// <summary>
		/// Returns or sets a value indicating whether the content should be reversed i.e. the first character appears last.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		[PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		[LocalizedDescription("SR_20062_18")]
		public virtual bool ReverseText
		{
			get { return this._ReverseText; }
			set
			{
				this._ReverseText = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeReverseText()
		{
			// The default is false, so the value is saved only when it is true.
			return this.ReverseText;
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetReverseText()
		{
			this.ReverseText = false;
		}
		#endregion // ReverseText

		#region Flip

		/// <summary>
		/// Gets/sets whether the title text is flipped.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[DefaultValue( false )]
		[NotifyParentProperty( true )]
		[PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		[LocalizedDescription("SR_20062_19")]
		public virtual bool Flip
		{
			get { return this._Flip; }
			set
			{
				this._Flip = value;

				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeFlip()
		{
			return this.Flip;
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetFlip()
		{
			this.Flip = false;
		}
		#endregion // Flip
		#endregion // ITextAlignment (2 s)
        #endregion

        #region Private Vars

            private int _OrientationAngle = 0;

            private bool _ClipText = true;

            private bool _ReverseText = false;

            private bool _Flip = false;

        #endregion // Private Vars
    }
}
