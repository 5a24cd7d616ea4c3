namespace Infragistics.UltraChart.Resources.Appearance
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web.UI;
	using Infragistics.UltraChart.Shared.Styles;
	
	#region PieLabelAppearance

	/// <summary>
	/// Defines the appearance for the labels that appear adjacent to pie chart slices to identify them.
	/// </summary>
	public class PieLabelAppearance : AppearanceHelper
    {
		#region Private Member Variables

		private PieLabelFormat pieLabelStyle = PieLabelFormat.Custom;
		/// <summary>
		/// The starting string equals what GenerateFormatString writes for PercentValue, even
		/// though the starting format is Custom.
		/// </summary>
		private string labelFormatString = "<PERCENT_VALUE:#0.00>%";
        /// <summary>
        /// The label style and line style start as clones of the shared default objects from
        /// DefaultConstants. The Font, FontColor, LeaderEndStyle and LeaderDrawStyle setters write
        /// into these objects, so the shared defaults stay unchanged.
        /// </summary>
        private LabelStyle labelStyle = DefaultConstants.D_PieChartLabelStyle.Clone();
		private LineStyle lineStyle = DefaultConstants.D_PieChartLineStyle.Clone();
		private bool labelLines = true;
		private int labelLineThickness = 1;
		private Color borderColor = DefaultConstants.D_PieChartLabelBorderColor;
		private Color fillColor = DefaultConstants.D_PieChartLabelFillColor;
		private LineDrawStyle borderDrawStyle = LineDrawStyle.Solid;
		/// <summary>
		/// The default border thickness of 0 must match ShouldSerializeBorderThickness and
		/// ResetBorderThickness.
		/// </summary>
		private int borderThickness = 0;
		/// <summary>
		/// Empty means no colour of its own is set; the shown code neither draws with this value
		/// nor falls back from it.
		/// </summary>
		private Color _LeaderLineColor = Color.Empty; // Default to PaintElement.Stroke
		private bool _Visible = true;

		#endregion Private Member Variables

		#region Constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public PieLabelAppearance( ) { }

		/// <summary>
		/// Constructor that takes the parent which owns this appearance object and
		/// the property value to assign for the specific Appearance type.
		/// </summary>
		/// <param name="parent">Parent which owns this Appearance object.</param>
		/// <param name="property">Property of Appearance type.</param>
		internal PieLabelAppearance( ChartAppearance parent, string property ) : base( parent, property ) { }
		#endregion Constructor

		#region GetLabelStyle
		/// <summary>
		/// Returns the LabelStyle of the PieLabel object.
		/// </summary>
		/// <returns>A <see cref="LabelStyle"/> object.</returns>
        internal LabelStyle GetLabelStyle()
		{
			return this.labelStyle;
		}
		#endregion GetLabelStyle

		#region LeaderLineColor
		/// <summary>
		/// Identifies the leader line color of the pie label. Note: This Leader Line will be <b>ignored</b> by the Pie Label if its Stroke.Color property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the leader line color you would like to have associated with the outside slice labels of the Pie. You can think of this property
		/// as a helper property that allows you more easily interface with a PaintElement object appropriately ( PaintElement.Stroke.Color )
		/// </p>
		/// <p class="note">
		/// <b>Note:</b> If the Stroke property or the PaintElement for the leader lines has its Color property set ( PaintElement.Stroke.Color ) - this leader line
		/// color provided by this property - will be ignored.
		/// </p>
		/// <p class="body">
		/// You can programmatically test the values of LeaderLineColor and PaintElement.Stroke to determine which has the valid Color value. 
		/// If PaintElement.Stroke.Color is not set then simply use LeaderLineColor to make its value correct - if this is the case,
		/// the LeaderLineColor will be set to <b>Empty</b>. If you prefer to work with PaintElement Stroke then simply set the 
		/// Stroke.Color as you would generally set the Stroke Color property.
		/// </p>
		/// </remarks>
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(typeof(Color), "")]
		[NotifyParentProperty(true)]
		public virtual Color LeaderLineColor
		{
			get { return this._LeaderLineColor; }
			// This setter raises UpdateAll, while the other properties in this class raise
			// UpdateParentProperty.
			set { this._LeaderLineColor = value; this.UpdateAll(false, true); }
		}
		/// <summary>
		/// Internal method to determine if LeaderLineColor should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLineColor()
		{
			// The comparison uses Color's equality, so a named colour and an ARGB colour with the
			// same channel values are treated as different.
			return this.LeaderLineColor != Color.Empty;
		}

		/// <summary>
		/// Resets the LeaderLineColor property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLineColor()
		{
			this.LeaderLineColor = Color.Empty;
		}
		#endregion LeaderLineColor

		#region Visible
		/// <summary>
		/// Determines if the chart should draw pie labels.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		public bool Visible
		{
			get { return this._Visible; }
			set { this._Visible = value; UpdateParentProperty(); }
		}

		/// <summary>
		/// Determines if the Visible property should serialize
		/// </summary>
		public bool ShouldSerializeVisible()
		{
			bool defaultVal = true;
			return this._Visible != defaultVal;
		}

		/// <summary>
		/// Resets the Visible property to its default value
		/// </summary>
		public void ResetVisible()
		{
			this.Visible = true;
		}
		#endregion Visible

		#region Format
		/// <summary>
		/// Identifies the format of the pie label.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the format of your pie label strings easily using this property. The value set
		/// for the Format property gets translated to the appropriate pie label format string. This technique
		/// allows for faster development time as you do not need to remember the pie formatting tags, as well as
		/// allowing for easier migrations from v1 chart control to v2. If you prefer to use simple format strings instead of 
		/// this "helper/wrapper" property. You can use the FormatString Property of the PieChartAppearance Object.
		/// </p>
		/// </remarks>
		/// <seealso cref="FormatString"/>
		[LocalizedDescription("SR_115")]
		public PieLabelFormat Format
		{
			get { return this.pieLabelStyle; }
			// The order matters: the style is stored first, because GenerateFormatString reads it
			// to rewrite the format string. Custom leaves the current string as it is.
			set { this.pieLabelStyle = value; this.GenerateFormatString(); this.UpdateParentProperty(); }
		}
		/// <summary>
		/// Internal method to determine if Format should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFormat()
		{
			// Format is never serialized. On load it is restored through FormatString, whose
			// setter forces Custom.
			return false;
		}

		/// <summary>
		/// Resets the Format property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFormat()
		{
			this.Format = PieLabelFormat.Custom;
		}
		#endregion Format

		#region FormatString
		/// <summary>
		/// Identifies the format string used for the pie label. This property is defaulted to the percent value of the slice and is used in conjunction with the 
		/// Format property above.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the format string of your pie label directly using this property. Simply use the tags
		/// associated with different parameters of the label string. You can use the <B>Append</B> function of the <B>StringBuilder</B> object to append 
		/// different tag strings together. You can combine text from one of the tags with text that you want to display exactly as it is - on 
		/// the label string. This flexibility provides for much more control of the label string at runtime and design time.
		/// </p>
		/// </remarks>
		/// <seealso cref="Format"/>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_116")]
		public string FormatString
		{
			get { return this.labelFormatString; }
			set
			{
				this.labelFormatString = value;
				// Assigning a string directly always switches the style to Custom, so Format no
				// longer describes a preset.
				this.pieLabelStyle = PieLabelFormat.Custom;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if FormatString should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFormatString()
		{
			// Serialized only when the string differs from the percent preset. An empty string,
			// which is what the None preset writes, is therefore serialized.
			return this.labelFormatString != "<PERCENT_VALUE:#0.00>%";
		}

		/// <summary>
		/// Resets the FormatString property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFormatString()
		{
			// The reset restores the default percent string; the FormatString setter also sets
			// the style back to Custom, which is its default.
			this.FormatString = "<PERCENT_VALUE:#0.00>%";
		}
		#endregion FormatString

		#region LeaderLinesVisible
		
		/// <summary>
		/// Identifies if there are labels lines associated with the outside labels of the pie.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to enable the line that connects the pie slice to it's associated label. Use this Label to customize the 
		/// appearance of the label line to match your application requirements.
		/// </p>
		/// </remarks>
		[LocalizedDescription("SR_117")]
		public bool LeaderLinesVisible
		{
			get { return this.labelLines; }
			set { this.labelLines = value; this.UpdateParentProperty( ); }
		}
		/// <summary>
		/// Internal method to determine if LeaderLinesVisible should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLeaderLinesVisible()
		{
			bool defaultVal = true;
			return this.labelLines != defaultVal;
		}

		/// <summary>
		/// Resets the LeaderLinesVisible property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLeaderLinesVisible()
		{
			this.LeaderLinesVisible = true;
		}
		#endregion LeaderLinesVisible

		#region LeaderLineThickness
		/// <summary>
		/// Identifies the leader line thickness for the label objects of the pie.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the thickness of the lines associated with the pie labels.
		/// </p>
		/// </remarks>
		[Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("SR_118")]
		public int LeaderLineThickness
		{
			get { return this.labelLineThickness; }
			set
			{
				// Allowed values run from 0 to 100; a value outside that range is rejected before
				// it is stored.
				ValidatePropertyInt("LeaderLineThickness", value, 0, 100);
				this.labelLineThickness = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if LeaderLineThickness should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLeaderLineThickness()
		{
			return this.labelLineThickness != 1;
		}

		/// <summary>
		/// Resets the LeaderLineThickness property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLeaderLineThickness()
		{
			this.LeaderLineThickness = 1;
		}
		#endregion LeaderLineThickness

		#region Font
		/// <summary>
		/// Identifies the font used with the pie labels.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the font used within the pie label. This means that whatever you set this font to, that font
		/// will be used when the text is rendered on the pie labels of the chart.
		/// </p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_119")]
		public Font Font
		{
			get { return this.labelStyle.Font; }
			set
			{
				this.labelStyle.Font = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if Font should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFont()
		{
			// Equals compares the current font with the default font. ResetFont assigns a clone of
			// the default so the shared default font is never handed out.
			return !this.Font.Equals(DefaultConstants.D_PieChartLabelStyleFont);
		}

		/// <summary>
		/// Resets the Font property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFont()
		{
			// The clone is written into this appearance's own label style object.
			this.Font = (Font)DefaultConstants.D_PieChartLabelStyleFont.Clone( );
		}
		#endregion Font

		#region FontColor
		/// <summary>
		/// Identifies the color used with the label font inside the pie labels.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the font color used within the pie labels. This means that whatever color you set this property to, 
		/// will be used for the pie labels text color.
		/// </p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_120")]
		public Color FontColor
		{
			get { return this.labelStyle.FontColor; }
			set
			{
				this.labelStyle.FontColor = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if FontColor should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFontColor()
		{
			return this.FontColor != DefaultConstants.D_TextColor;
		}

		/// <summary>
		/// Resets the FontColor property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFontColor()
		{
			this.FontColor = DefaultConstants.D_TextColor;
		}
		#endregion FontColor

		#region LeaderEndStyle
		/// <summary>
		/// Identifies the end style for pie label leader lines.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the appearance of the end of the lines that connect the pie slice with the associated label.
		/// </p>
		/// </remarks>
		[Editor("Infragistics.UltraChart.Resources.Editor.LineCapStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_121")]
		public LineCapStyle LeaderEndStyle
		{
			get { return this.lineStyle.EndStyle; }
			set
			{
				this.lineStyle.EndStyle = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if LeaderEndStyle should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLeaderEndStyle()
		{
			// This compares against the shared default line style that lineStyle starts out as a
			// clone of.
			return this.lineStyle.EndStyle != DefaultConstants.D_PieChartLineStyle.EndStyle;
		}

		/// <summary>
		/// Resets the LeaderEndStyle property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLeaderEndStyle()
		{
			this.LeaderEndStyle = DefaultConstants.D_PieChartLineStyle.EndStyle;
		}
		#endregion LeaderEndStyle

		#region LeaderDrawStyle
		/// <summary>
		/// Identifies the draw style for pie label leader lines.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the line type (i.e. solid or dashed) of the lines that connect the pie slice with the associated label.
		/// </p>
		/// </remarks>
		[Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_122")]
		public LineDrawStyle LeaderDrawStyle
		{
			get { return this.lineStyle.DrawStyle; }
			set
			{
				this.lineStyle.DrawStyle = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if LeaderDrawStyle should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLeaderDrawStyle()
		{
			return this.lineStyle.DrawStyle != DefaultConstants.D_PieChartLineStyle.DrawStyle;
		}

		/// <summary>
		/// Resets the LeaderDrawStyle property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLeaderDrawStyle()
		{
			this.LeaderDrawStyle = DefaultConstants.D_PieChartLineStyle.DrawStyle;
		}
		#endregion LeaderDrawStyle

		#region BorderColor
		/// <summary>
		/// Identifies the boarder color used with the label for the pie labels.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the color used for the outline of pie labels.
		/// </p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_123")]
		public Color BorderColor
		{
			get { return this.borderColor; }
			set
			{
				this.borderColor = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if BorderColor should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderColor()
		{
			return this.BorderColor != DefaultConstants.D_PieChartLabelBorderColor;
		}

		/// <summary>
		/// Resets the BorderColor property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBorderColor()
		{
			this.BorderColor = DefaultConstants.D_PieChartLabelBorderColor;
		}
		#endregion BorderColor

		#region FillColor
		/// <summary>
		/// Identifies the color or fill for the pie labels.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the fill for the pie labels.
		/// </p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_124")]
		public Color FillColor
		{
			get { return this.fillColor; }
			set
			{
				this.fillColor = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if FillColor should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillColor()
		{
			return this.FillColor != DefaultConstants.D_PieChartLabelFillColor;
		}

		/// <summary>
		/// Resets the FillColor property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillColor()
		{
			this.FillColor = DefaultConstants.D_PieChartLabelFillColor;
		}
		#endregion FillColor

		#region BorderThickness
		/// <summary>
		/// Identifies the line thickness for the border of the pie labels.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the line thickness for the pie labels.
		/// </p>
		/// </remarks>
		[Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_125")]
		public int BorderThickness
		{
			get { return this.borderThickness; }
			set
			{
				// Allowed values run from 0 to 100, and 0 is the default, meaning no border
				// thickness.
				ValidatePropertyInt("BorderThickness", value, 0, 100);
				this.borderThickness = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if BorderThickness should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderThickness()
		{
			return this.BorderThickness != 0;
		}

		/// <summary>
		/// Resets the BorderThickness property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBorderThickness()
		{
			this.BorderThickness = 0;
		}
		#endregion BorderThickness

		#region BorderDrawStyle
		/// <summary>
		/// Identifies the draw style for the border of the pie labels.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this property to set the draw style for the pie label boarder.
		/// </p>
		/// </remarks>
		[LocalizedDescription("SR_126")]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public LineDrawStyle BorderDrawStyle
		{
			get { return this.borderDrawStyle; }
			set
			{
				this.borderDrawStyle = value;
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Internal method to determine if BorderDrawStyle should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderDrawStyle()
		{
			return this.BorderDrawStyle != LineDrawStyle.Solid;
		}

		/// <summary>
		/// Resets the BorderDrawStyle property to the default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDrawStyle()
		{
			// This method is named ResetDrawStyle, not ResetBorderDrawStyle, so the usual
			// Reset-name pairing with BorderDrawStyle does not line up.
			this.BorderDrawStyle = LineDrawStyle.Solid;
		}
		#endregion BorderDrawStyle
		#region GenerateFormatString
		/// <summary>
		/// Generates the format string based on the style used.
		/// </summary>
		private void GenerateFormatString()
		{
			// Custom and any unlisted value leave the current string untouched. None clears the
			// string, and ToString then returns "()".
			switch (this.pieLabelStyle)
			{
				case PieLabelFormat.ItemLabel:
					this.labelFormatString = "<ITEM_LABEL>";
					break;
				case PieLabelFormat.DataValue:
					this.labelFormatString = "<DATA_VALUE:#0.00>";
					break;
				case PieLabelFormat.PercentValue:
					this.labelFormatString = "<PERCENT_VALUE:#0.00>%";
					break;
				case PieLabelFormat.Label_and_Percent:
					// The embedded newline puts the item label and the percentage on separate
					// lines.
					this.labelFormatString = "<ITEM_LABEL>\n<PERCENT_VALUE:#0.00>%";
					break;
				case PieLabelFormat.None:
					this.labelFormatString = "";
					break;
				default:
					break;
			}
		}
		#endregion GenerateFormatString

		#region ShouldSerialize
		/// <summary>
		/// Indicates whether the property or its group should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// The group is serialized when any member differs from its default.
			// ShouldSerializeFormat always returns false, so it never decides the result on its
			// own.
			return	this.ShouldSerializeBorderColor( ) ||
				this.ShouldSerializeBorderDrawStyle( ) ||
				this.ShouldSerializeBorderThickness( ) ||
				this.ShouldSerializeFillColor( ) ||
				this.ShouldSerializeFont( ) ||
				this.ShouldSerializeFontColor( ) ||
				this.ShouldSerializeFormat( ) ||
				this.ShouldSerializeFormatString( ) ||
				this.ShouldSerializeLeaderDrawStyle( ) ||
				this.ShouldSerializeLeaderEndStyle( ) ||
				this.ShouldSerializeLeaderLinesVisible( ) ||
				this.ShouldSerializeLeaderLineThickness( ) ||
                this.ShouldSerializeLeaderLineColor() ||
                this.ShouldSerializeVisible();
		}
		#endregion ShouldSerialize

		#region ToString
		/// <summary>
		/// Returns a string representation of the PieChartAppearance Label.
		/// </summary>
		/// <returns>
		/// The format string enclosed in parentheses - if this format string is empty
		/// then commonly returns the empty string with the following text () - denoting
		/// that the format string is empty.
		/// </returns>
		public override string ToString()
		{
			// The text wraps the raw format string in parentheses; a null string also gives "()".
			string retVal = "(" + this.FormatString + ")";
			return retVal;
		}
		#endregion ToString
	}
	#endregion PieLabelAppearance
}
