#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Xml.Serialization;
using System.Text;
using System.Web.UI;
using System.Security.Permissions;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
#endregion //Using Directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An Appearance object that specifies the appearance parameters for a Legend.
	/// </summary>
	public partial class LegendAppearance : ChartAppearance
	{
		#region Instance Members
		/// <summary>
		/// Indicates if the legend will be visible.
		/// </summary>
		private bool visible = false;

		/// <summary>
		/// Indicates the location or side on which the Legend will appear.
		/// </summary>
		private LegendLocation location = LegendLocation.Right;

		/// <summary>
		/// Indicates the font that the legend will use.
		/// </summary>
		private Font fontStyle = DefaultConstants.D_LegendTextFont;

		/// <summary>
		/// Indicates the font color that the legend will use.
		/// </summary>
		private Color fontColor = DefaultConstants.D_LegendTextColor;

		/// <summary>
		/// Indicates the alpha level or transparency of the legend.
		/// </summary>
		private byte alpha = 150;

		/// <summary>
		/// Indicates the data association that will be used by this legend.
		/// </summary>
		private ChartTypeData chartTypeData = ChartTypeData.DefaultData;

		/// <summary>
		/// The margins around the legend.
		/// </summary>
		private MarginsAppearance marginsAppearance;

        /// <summary>
        /// The percentage span of the legend component relative to the <see cref="ChartArea.Bounds"/> property value.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The legend will extend along the Location spanning the specified percentage of the bounds. 
        /// If <see cref="Location"/> is <b>Right</b> or <b>Left</b>, then the horizontal extent of the 
        /// legend is determined based on the width extent of the chart area's bounds. 
        /// Similarly, when the location is <b>Top</b> or <b>Bottom</b> the vertical extent of the legend is determined.
        /// </para>
        /// </remarks>
		private int widthOrHeightPercentage = 25;

		/// <summary>
		/// The format string to use for the legend labels.
		/// </summary>
		private string formatString = "<ITEM_LABEL>";

		/// <summary>
		/// The background color of the legend.
		/// </summary>
		private Color backgroundColor = DefaultConstants.D_LegendBackgroundColor;

		/// <summary>
		/// The border color of the Legend.
		/// </summary>
		private Color borderColor = DefaultConstants.D_LegendBorderColor;

		/// <summary>
		/// The border thickness of the Legend.
		/// </summary>
		private int borderThickness = 1;

		/// <summary>
		/// The draw style for the border of the Legend.
		/// </summary>
		private LineDrawStyle drawStyle = LineDrawStyle.Solid;

		/// <summary>
		/// Gets or sets the caption to display below the legend labels to indicate 
		/// there may be more items for which no legend entry could be added.  
		/// </summary>
		/// <remarks>
        /// <para class="body">
		/// Leave this property empty to remove the caption from further consideration 
		/// during the layout of the legend.
        /// </para>
		/// <para class="note">
		/// <b>Note:</b> Only applies to pie chart and doughnut charts.
        /// </para>
		/// </remarks>
		private string _MoreIndicatorText = "";

		#endregion //Instance Members

		#region Constructors

		/// <summary>
		/// Constructor for the LegendAppearance object.
		/// </summary>
		public LegendAppearance() 
		{ 
			// The margins object is created with this legend as parent under the name "Margins",
			// so changes to the margins are reported back to the legend.
			this.marginsAppearance = new MarginsAppearance(this, "Margins", DefaultConstants.D_LegendMargins);
		}

		/// <summary>
		/// Constructor for the LegendAppearance object.
		/// </summary>
		/// <param name="component">The grandparent of this legend appearance.</param>
		public LegendAppearance(IChartComponent component) : base(component) 
		{
			this.marginsAppearance = new MarginsAppearance(this, "Margins", DefaultConstants.D_LegendMargins);
		}

		#endregion //Constructors

		#region Properties

		#region Public Operational Properties

		/// <summary>
		/// Indicates if the legend will be visible.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_84")]
		public bool Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				this.visible = value;
				// Visibility, location, span and data association call UpdateAll(true, ...), while
				// purely visual properties call UpdateAll(false, ...), presumably because these
				// four also affect layout.
				UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Resets Visible to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetVisible()
		{
			this.Visible = false;
		}

		/// <summary>
		/// Indicates the location or side on which the Legend will appear.
		/// </summary>
		[DefaultValue(LegendLocation.Right)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_85")]
		public LegendLocation Location
		{
			get
			{
				return this.location;
			}
			set
			{
				this.location = value;
				UpdateAll(true, true);
			}
		}
		/// <summary>
		/// Determines if Location should be serialized.
		/// </summary>
		/// <returns>true if Location should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLocation()
		{
			return (!(this.Location == LegendLocation.Right));
		}

		/// <summary>
		/// Resets Location to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetLocation()
		{
			this.Location = LegendLocation.Right;
		}

		/// <summary>
		/// Gets or sets the percentage of the total Width or Height used to render the Legend.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(25)]
		[LocalizedDescription("SR_86")]
		public int SpanPercentage
		{
			get
			{
				return this.widthOrHeightPercentage;
			}
			set
			{
				// The span must be between 0 and 100 percent; with the default of 25 on the Right,
				// the legend takes a quarter of the chart area's width.
				ValidatePropertyInt("SpanPercentage", value, 0, 100);
				this.widthOrHeightPercentage = value;
				UpdateAll(true, true);
			}
		}
		/// <summary>
		/// Determines if SpanPercentage should be serialized.
		/// </summary>
		/// <returns>true if SpanPercentage should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSpanPercentage()
		{
			return !(SpanPercentage == 25);
		}

		/// <summary>
		/// Resets SpanPercentage back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetSpanPercentage()
		{
			this.SpanPercentage = 25;
		}

		/// <summary>
		/// Indicates the font that will be used in the legend text.
		/// </summary>
		[DefaultValue(typeof(Font), "Microsoft Sans Serif, 7.8pt")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_87")]
		public Font Font
		{
			get
			{
				return this.fontStyle;
			}
			set
			{
				this.fontStyle = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if Font should be serialized.
		/// </summary>
		/// <returns>true if Font should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFont()
		{
			// The font is compared by value with the default font; ShouldSerializeFont fails if
			// Font has been set to null.
			return (!this.Font.Equals(DefaultConstants.D_LegendTextFont));
		}

		/// <summary>
		/// Resets Font back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetFont()
		{
			this.Font = DefaultConstants.D_LegendTextFont;
		}

		/// <summary>
		/// Indicates the font color that will be used in the legend text.
		/// </summary>
		[DefaultValue(typeof(Color), "Black")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_88")]
		public Color FontColor
		{
			get
			{
				return this.fontColor;
			}
			set
			{
				this.fontColor = value;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Determines if FontColor should be serialized.
		/// </summary>
		/// <returns>true if FontColor should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFontColor()
		{
			return !(this.FontColor == DefaultConstants.D_LegendTextColor);
		}

		/// <summary>
		/// Resets FontColor back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetFontColor()
		{
			this.FontColor = DefaultConstants.D_LegendTextColor;
		}

		/// <summary>
		/// Indicates the alpha level or transparency of the legend.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.OpacityEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("SR_67")]
		[DefaultValue((byte)150)]
		public byte AlphaLevel
		{
			get
			{
				return this.alpha;
			}
			set
			{
				this.alpha = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if AlphaLevel should be serialized.
		/// </summary>
		/// <returns>true if AlphaLevel should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAlphaLevel()
		{
			return !(this.alpha == 150);
		}

		/// <summary>
		/// Resets AlphaLevel back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetAlphaLevel()
		{
			this.AlphaLevel = 150;
		}

		#endregion //Public Operational Properties

		#region Non-Operational

		/// <summary>
		/// Indicates the format of the text that will be displayed in the legend.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_94")]
		public string FormatString
		{
			get
			{
				return this.formatString;
			}
			set
			{
				this.formatString = value;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Determines if FormatString should be serialized.
		/// </summary>
		/// <returns>true if FormatString should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFormatString()
		{
			return !(this.formatString == "<ITEM_LABEL>");
		}

		/// <summary>
		/// Resets FormatString back to default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetFormatString()
		{
			this.FormatString = "<ITEM_LABEL>";
		}

		/// <summary>
		/// Determines if any property of the LegendAppearance should be serialized.
		/// </summary>
		/// <returns>true if any property should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// Covers every saved legend property, including DataAssociation.
			return this.ShouldSerializeAlphaLevel() || this.ShouldSerializeBackgroundColor() || this.ShouldSerializeBorderColor() || this.ShouldSerializeBorderStyle() || this.ShouldSerializeBorderThickness() || 
				this.ShouldSerializeFont() || this.ShouldSerializeFontColor() || this.ShouldSerializeFormatString() || this.ShouldSerializeLocation() || this.ShouldSerializeMargins() || 
				this.ShouldSerializeSpanPercentage() || this.ShouldSerializeVisible() || this.ShouldSerializeMoreIndicatorText() || this.ShouldSerializeDataAssociation();
		}
		
		/// <summary>
		/// Indicates what graph type data to display in the Legend.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_277")]
		[DefaultValue(ChartTypeData.DefaultData)]
		public ChartTypeData DataAssociation
		{
			get
			{
				return this.chartTypeData;
			}
			set
			{
				this.chartTypeData = value;
				UpdateAll(true, true);
			}
		}
		/// <summary>
		/// Determines if DataAssociation should be serialized.
		/// </summary>
		/// <returns>true if DataAssociation should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDataAssociation()
		{
			return !(this.chartTypeData == ChartTypeData.DefaultData);
		}

		/// <summary>
		/// Resets DataAssociation back to default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetDataAssociation()
		{
			// Writes the field directly, so resetting DataAssociation sends no UpdateAll, unlike
			// setting it.
			this.chartTypeData = ChartTypeData.DefaultData;
		}

		/// <summary>
		/// Gets or sets the caption to display below the legend labels to indicate 
		/// there may be more items for which no legend entry could be added.  
		/// </summary>
		/// <remarks>
        /// <para class="body">
		/// Leave this property empty to remove the caption from further consideration 
		/// during the layout of the legend.
        /// </para>
		/// <para class="note">
		/// <b>Note:</b> Only applies to pie chart and doughnut charts.
        /// </para>
		/// </remarks>
		[DefaultValue("")]
		[LocalizedDescription("SR_20061_6")]
		[PersistenceMode(PersistenceMode.Attribute)]
		public string MoreIndicatorText
		{
			get
			{
				return this._MoreIndicatorText;
			}
			set
			{
				this._MoreIndicatorText = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="MoreIndicatorText"/> property should be serialized.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMoreIndicatorText()
		{
			// Both null and the empty string count as the default, so either one leaves the text
			// unsaved.
			return this._MoreIndicatorText != null && this._MoreIndicatorText.Length > 0;
		}

		/// <summary>
		/// Resets the <see cref="MoreIndicatorText"/> property its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetMoreIndicatorText()
		{
			// Assigns the field directly, bypassing the UpdateAll call that the setter makes.
			this._MoreIndicatorText = "";
		}
		#endregion //Non-Operational

		#region Primitive Appearance

		#region Background Color

		/// <summary>
		/// Indicates the background color of the legend.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_89")]
		[DefaultValue(typeof(Color), "FloralWhite")]
		public Color BackgroundColor
		{
			get 
			{
				return this.backgroundColor;
			}
			set 
			{
				this.backgroundColor = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if BackgroundColor should be serialized.
		/// </summary>
		/// <returns>true if BackgroundColor should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBackgroundColor()
		{
			return !(this.BackgroundColor == DefaultConstants.D_LegendBackgroundColor);
		}

		/// <summary>
		/// Resets BackgroundColor back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetBackgroundColor()
		{
			this.BackgroundColor = DefaultConstants.D_LegendBackgroundColor;
		}
		
		#endregion //BackgroundColor

		#region Border

		/// <summary>
		/// Indicates the thickness of the legend's border.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("SR_90")]
		[DefaultValue(1)]
		public int BorderThickness
		{
			get { return this.borderThickness; }
			set {
				ValidatePropertyInt("BorderThickness", value, 0, 100);
				this.borderThickness = value;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Determines if BorderThickness should be serialized.
		/// </summary>
		/// <returns>true if BorderThickness should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderThickness()
		{
			return !(this.BorderThickness == 1);
		}

		/// <summary>
		/// Resets BorderThickness back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetBorderThickness()
		{
			this.BorderThickness = 1;
		}

		
		/// <summary>
		/// Indicates the color of the legend's border.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_91")]
		[DefaultValue(typeof(Color), "Navy")]
		public Color BorderColor
		{
			get { return this.borderColor; }
			set {
				this.borderColor = value;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Determines if BorderColor should be serialized.
		/// </summary>
		/// <returns>true if BorderColor should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderColor()
		{
			return !(this.BorderColor == DefaultConstants.D_LegendBorderColor);
		}

		/// <summary>
		/// Resets BorderColor back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetBorderColor()
		{
			this.BorderColor = DefaultConstants.D_LegendBorderColor;
		}

		/// <summary>
		/// Indicates the margins around the Legend.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_92")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public MarginsAppearance Margins
		{
			get
			{
				return this.marginsAppearance;
			}
			set
			{
				// A null value is stored without a parent being attached; ShouldSerializeMargins
				// then dereferences the null margins.
				this.marginsAppearance = value;
				if(value != null)
				{
					// A margins object assigned from outside is re-parented to this legend so that
					// its change notifications reach this legend.
					this.marginsAppearance.SetParentAppearance(this);
					this.marginsAppearance.SetParentProperty("Margins");
				}
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Determines if Margins should be serialized.
		/// </summary>
		/// <returns>true if Margins should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMargins()
		{
			// Margins are saved if any one of the four sides differs from the default legend
			// margins.
			return (!((this.marginsAppearance.Top == DefaultConstants.D_LegendMargins.Top) && 
				(this.marginsAppearance.Left == DefaultConstants.D_LegendMargins.Left) && 
				(this.marginsAppearance.Right == DefaultConstants.D_LegendMargins.Right) && 
				(this.marginsAppearance.Bottom == DefaultConstants.D_LegendMargins.Bottom)));
		}

		/// <summary>
		/// Indicates the draw style for the legend's border.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("SR_93")]
		[DefaultValue(LineDrawStyle.Solid)]
		public LineDrawStyle BorderStyle
		{
			get 
			{
				return this.drawStyle;
			}
			set 
			{
				this.drawStyle = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if BorderStyle should be serialized.
		/// </summary>
		/// <returns>true if BorderStyle should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderStyle()
		{
			return !(this.BorderStyle == LineDrawStyle.Solid);
		}

		/// <summary>
		/// Resets BorderStyle back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetBorderStyle()
		{
			this.BorderStyle = LineDrawStyle.Solid;
		}

		#endregion //Border

		#endregion //Primitive Appearance

		#region ToString

		/// <summary>
		/// Gets the string representation of this LegendAppearance object.
		/// </summary>
		/// <returns>The string representation of this LegendAppearance object.</returns>
		public override string ToString()
		{
			string label = "";
			// A hidden legend is shown with a localized text instead of its location.
			label += (this.visible ? this.Location.ToString() : SR.GetString("SR_18"));

			return label;
		}
		#endregion //ToString

		#endregion //Properties
		
		#region Methods

		/// <summary>
		/// Reduces the plot area size according to Legend size and location
		/// </summary>
		/// <param name="legendLayer">LegendLayer for which to adjust the bounds</param>
		/// <param name="sourceRect">Bounds to be reduced</param>
		/// <returns>A reduced rectangle size</returns>
		internal Rectangle BoundsReduction(LegendLayer legendLayer, Rectangle sourceRect)
		{
			Rectangle rect = sourceRect;

			// A hidden legend layer leaves the rectangle unchanged.
			if (legendLayer.IsVisible())
			{
				switch(this.Location)
				{
					case LegendLocation.Bottom:
						// For Bottom and Right only the size shrinks, because the legend occupies
						// the far edge and the origin stays put.
						rect.Height -= legendLayer.OuterBound.Height;
						break;

					case LegendLocation.Top:
						// For Top and Left the origin moves past the legend and the size shrinks
						// by the same amount; with a 400-pixel-high area and an 80-pixel legend on
						// Top, the plot starts 80 pixels down and is 320 pixels high.
						rect.Offset(0, legendLayer.OuterBound.Height);
						rect.Height -= legendLayer.OuterBound.Height;
						break;

					case LegendLocation.Right:
						rect.Width -= legendLayer.OuterBound.Width;
						break;

					case LegendLocation.Left:
						// The offset and the width reduction use the same OuterBound width, so the
						// right edge stays where it was.
						rect.Offset(legendLayer.OuterBound.Width, 0);
						rect.Width -= legendLayer.OuterBound.Width;
						break;
				}
			}

			return rect;
		}

		#endregion //Methods
	}
}
