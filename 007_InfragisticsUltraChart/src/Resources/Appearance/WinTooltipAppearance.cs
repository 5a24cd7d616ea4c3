#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;
using System.ComponentModel.Design.Serialization;
using Infragistics.UltraChart.Shared.Events;
using System.Drawing.Drawing2D;

#endregion //Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	///   Represents the appearance of tooltips.
	/// </summary>
	public class WinTooltipAppearance : ChartAppearance
	{
		#region Member Object
		private PaintElement mPE;
		private Control mTooltipControl;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a tooltip appearance without a parent component.
		/// </summary>
		public WinTooltipAppearance()
			: this(null)
		{
		}

		/// <summary>
		/// Creates a tooltip appearance that is shown on mouse move.
		/// </summary>
		/// <param name="component">The parent component</param>
		public WinTooltipAppearance(IChartComponent component) 
			: base(component)
		{
			// The field initializer sets Never, but every construction path ends here, so
			// MouseMove is the effective default, matching ShouldSerializeDisplay and
			// ResetDisplay.
			display = TooltipDisplay.MouseMove;
			// Created before any property setter runs, so the BorderThickness setter's null check
			// only matters if PE is later assigned null.
			this.mPE = new PaintElement(this, "PE");
		}

		#endregion

		#region Display
		/// <summary>
		/// Overwritten by the constructor; the serialization default is MouseMove, not this value.
		/// </summary>
		private TooltipDisplay display = TooltipDisplay.Never;

		/// <summary>
		///   Indicates what events will cause the tooltips to appear, either on MouseMove or MouseClick.
		/// </summary>
		[LocalizedDescription("SR_148")]
		[NotifyParentPropertyAttribute(true)]
		public TooltipDisplay Display
		{
			get
			{
				return this.display;
			}
			set
			{
				this.display = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns whether or not the property should be serialized by the visual designer.
		/// </summary>
		/// <returns>Whether or not the property should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDisplay( ) 
		{
			// Compares against MouseMove because that is what the constructor assigns, not the
			// field initializer.
			return ( this.display != TooltipDisplay.MouseMove );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetDisplay( )
		{
			this.Display = TooltipDisplay.MouseMove;
		}

		#endregion Display	
	
		#region HighlightData
		private bool highlightData = true;

		/// <summary>
		///   Indicates whether or not the datapoint in the chart will be highlighted when the tooltip appears.
		/// </summary>
		[LocalizedDescription("SR_157")]
		[NotifyParentPropertyAttribute(true)]
		public bool HighlightDataPoint
		{
			get
			{
				return this.highlightData;
			}
			set
			{
				this.highlightData = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="HighlightDataPoint"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="HighlightDataPoint"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeHighlightDataPoint( )
		{
			return this.highlightData != true;
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetHighlightDataPoint( )
		{
			this.HighlightDataPoint = true;
		}
		#endregion HighlightData	

		#region Format
		/// <summary>
		/// Must stay consistent with formatString below: DataValue maps to the same pattern in
		/// GenerateFormatString.
		/// </summary>
		private TooltipStyle format = TooltipStyle.DataValue;

		/// <summary>
		///   Indicates the basic style to be used when automatically generating the <see cref="FormatString"/> property value.
		/// </summary>
		[LocalizedDescription("SR_149")]
		[NotifyParentPropertyAttribute(true)]
		public TooltipStyle Format
		{
			get
			{
				return this.format;
			}
			set
			{
				// The field is written first so GenerateFormatString sees the new style; the
				// setter of FormatString is bypassed so the style is not forced back to Custom.
				this.format = value;
				// Custom is not handled in the switch, so choosing it keeps the current format
				// string as it is.
				this.GenerateFormatString();
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="Format"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="Format"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeFormat( )
		{
			// Never serialize the Format property; the FormatString property is serialized instead.
			// 
			return false;
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetFormat( )
		{
			this.Format = TooltipStyle.DataValue;
		}
		#endregion Format

		#region FormatString
		/// <summary>
		/// Must match the DataValue case in GenerateFormatString and the check in
		/// ShouldSerializeFormatString, or a default chart would serialize this value.
		/// </summary>
		private string formatString = "<DATA_VALUE:00.##>";

		/// <summary>
		///   Indicates the text format in the tooltip.
		/// </summary>
		[LocalizedDescription("SR_150")]
		[NotifyParentPropertyAttribute(true)]
		public string FormatString
		{
			get
			{
				return this.formatString;
			}
			set
			{
				// Any assigned text, even one equal to a generated pattern, marks the style as
				// Custom.
				this.formatString = value;
				this.format = TooltipStyle.Custom;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="FormatString"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="FormatString"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeFormatString( )
		{
			// Only the string is persisted; on load the setter turns Format into Custom unless the
			// string equals this default and is skipped.
			return ( this.formatString != "<DATA_VALUE:00.##>" );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetFormatString( )
		{
			// Resetting the style regenerates the default DataValue pattern, which also resets the
			// string.
			this.ResetFormat( );
		}
		#endregion FormatString

		#region Font
		private Font font = DefaultConstants.D_LabelFont;

		/// <summary>
		///   Indicates the font of the text.
		/// </summary>
		[LocalizedDescription("SR_151")]
		[NotifyParentPropertyAttribute(true)]
		public Font Font
		{
			get
			{
				return this.font;
			}
			set
			{
				this.font = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="Font"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="Font"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeFont( )
		{
			return ( this.font != DefaultConstants.D_LabelFont );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetFont( )
		{
			this.Font = DefaultConstants.D_LabelFont;
		}
		#endregion Font	
	
		#region FontColor
		private Color fontColor = DefaultConstants.D_TextColor;

		/// <summary>
		///   Indicates the color property of the text.
		/// </summary>
		[LocalizedDescription("SR_152")]
		[NotifyParentPropertyAttribute(true)]
		public Color FontColor
		{
			get
			{
				return this.fontColor;
			}
			set
			{
				this.fontColor = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="FontColor"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="FontColor"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeFontColor( )
		{
			return ( this.fontColor != DefaultConstants.D_TextColor );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetFontColor( )
		{
			this.FontColor = DefaultConstants.D_TextColor;
		}
		#endregion FontColor		
	
		#region AlphaLevel
		/// <summary>
		/// 150 is the opacity both the background initializer and ResetAlphaLevel assume; the
		/// summary's hex 96 is the same value.
		/// </summary>
		private byte alpha = 150;

		/// <summary>
		///   Indicates the opacity (00 = Transparent; FF = Opaque; 
		///   default value = 96) of the tooltip background color. 
		///   The data points are visible if the tooltip opacity is reduced
		/// </summary>
		[LocalizedDescription("SR_67")]
		[NotifyParentPropertyAttribute(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.OpacityEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public byte AlphaLevel
		{
			get
			{
				return this.alpha;
			}
			set
			{
				this.alpha = value;
				// Replaces only the alpha channel of the stored background, e.g. alpha 200 over a
				// colour keeps its RGB and gives A = 200.
				this.backColor = Color.FromArgb((int)this.alpha, this.backColor);
				// This field is inherited from the base class and is not declared here.
				this.dirty = true;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="AlphaLevel"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="AlphaLevel"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeAlphaLevel( )
		{
			// serialize only if this.alpha != 150
			return ( this.alpha != 150 );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetAlphaLevel( )
		{
			// Sets the field directly, so the background alpha is not updated and no redraw is
			// requested, unlike the setter.
			this.alpha = 150;
		}
		#endregion AlphaLevel		
	
		#region BorderStyle
		private LineDrawStyle borderStyle = LineDrawStyle.Solid;

		/// <summary>
		///   Indicates border style of the content box.
		///   <seealso cref="LineDrawStyle"/>
		/// </summary>
		[LocalizedDescription("SR_158")]
		[NotifyParentPropertyAttribute(true)]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public LineDrawStyle BorderStyle
		{
			get
			{
				return this.borderStyle;
			}
			set
			{
				this.borderStyle = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="BorderStyle"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="BorderStyle"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeBorderStyle( )
		{
			return ( this.borderStyle != LineDrawStyle.Solid );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetBorderStyle( )
		{
			this.BorderStyle = LineDrawStyle.Solid;
		}
		#endregion BorderStyle		
	
		#region BorderThickness
		private int borderThickness = 1;

		/// <summary>
		///   Indicates border thickness of the content box.
		/// </summary>
		[ EditorAttribute( "Infragistics.UltraChart.Resources.Editor.LineThicknessEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[NotifyParentPropertyAttribute(true)]
		[LocalizedDescription("SR_154")]
		public int BorderThickness
		{
			get
			{
				return this.borderThickness;
			}
			set
			{
				this.borderThickness = value;
				// Border thickness is mirrored into the paint element's stroke width, which is
				// what is drawn.
				if ( this.mPE != null )
					this.mPE.StrokeWidth = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="BorderThickness"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="BorderThickness"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeBorderThickness( )
		{
			return ( this.borderThickness != 1 );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetBorderThickness( )
		{
			this.BorderThickness = 1;
		}
		#endregion BorderThickness			
	
		#region BorderColor

		/// <summary>
		///   Indicates the border color of the content box.
		/// </summary>
		[NotifyParentPropertyAttribute(true)]
		[LocalizedDescription("SR_155")]
		public Color BorderColor
		{
			get
			{
				// Lazily recreates the paint element if PE was set to null, so the getter never
				// dereferences null.
				if (PE == null)
				{
					PE = new PaintElement();
				}
				return PE.Stroke;
			}
			set
			{	
				if (PE == null)
				{
					PE = new PaintElement();
				}
				PE.Stroke = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="BorderColor"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="BorderColor"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeBorderColor( )
		{
			// Border colour is persisted through the PE property instead, so it is never
			// serialized on its own.
			return false;
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetBorderColor( )
		{
			this.BorderColor = DefaultConstants.D_BorderColor;
		}
		#endregion BorderColor			
	
		#region BackColor
		private Color backColor = Color.FromArgb(150, DefaultConstants.D_TooltipBackColor);

		/// <summary>
		///   Indicates the background color of the tooltip.
		/// </summary>
		[LocalizedDescription("SR_156")]
		[NotifyParentPropertyAttribute(true)]
		public Color BackColor
		{
			get
			{
				if (PE == null)
				{
					PE = new PaintElement();
				}
				// The colour is rebuilt from the paint element, with its alpha taken from
				// FillOpacity rather than from the backColor field.
				return Color.FromArgb((int)PE.FillOpacity, PE.Fill);
			}
			set
			{	
				if (PE == null)
				{
					PE = new PaintElement();
				}
				PE.Fill = value;
				// The alpha of the incoming colour becomes the fill opacity, e.g. a colour with A
				// = 120 gives FillOpacity 120.
				PE.FillOpacity = value.A;

				this.UpdateAll(false, true);
				// Uses the backColor field, not the value just assigned, so AlphaLevel keeps the
				// field's own alpha, and the setter then rewrites that field.
				this.AlphaLevel = this.backColor.A;
			}
		}

		/// <summary>
		/// Determines if the <see cref="BackColor"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="BackColor"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeBackColor( )
		{
			// Background is persisted through the PE property, so this is never serialized on its
			// own.
			return false;
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetBackColor( )
		{
			this.BackColor = Color.FromArgb(150, DefaultConstants.D_TooltipBackColor);
		}
		#endregion BackColor				
	
		#region HighlightFillColor
		/// <summary>
		/// This attribute is declared alongside ShouldSerializeHighlightFillColor; the method
		/// compares against the DefaultConstants colour.
		/// </summary>
		[ DefaultValue (typeof (Color), "Yellow") ]
		[LocalizedDescription("SR_159")]
		[NotifyParentPropertyAttribute(true)]
		public System.Drawing.Color HighlightFillColor
		{
			get
			{
				return this.highlightFillColor;
			}
			set
			{
				this.highlightFillColor = value;
				this.UpdateAll(false, true);
			}
		}

		private Color highlightFillColor = DefaultConstants.D_TooltipHighlightFillColor;

		/// <summary>
		/// Determines if the <see cref="HighlightFillColor"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="HighlightFillColor"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeHighlightFillColor( )
		{
			return ( this.highlightFillColor != DefaultConstants.D_TooltipHighlightFillColor );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetHighlightFillColor( )
		{
			this.HighlightFillColor = DefaultConstants.D_TooltipHighlightFillColor;
		}
		#endregion HighlightFillColor			
	
		#region HighlightOutlineColor
		private Color highlightOutlineColor = DefaultConstants.D_TooltipHighlightOutlineColor;

		[ DefaultValue (typeof (Color), "Black") ]
		[NotifyParentPropertyAttribute(true)]
		[LocalizedDescription("SR_160")]
		public System.Drawing.Color HighlightOutlineColor
		{
			get
			{
				return this.highlightOutlineColor;
			}
			set
			{
				this.highlightOutlineColor = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if the <see cref="HighlightOutlineColor"/> property should be serialized.
		/// </summary>
		/// <returns>True if <see cref="HighlightOutlineColor"/> should be serialized</returns>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeHighlightOutlineColor( )
		{
			return ( this.highlightOutlineColor != DefaultConstants.D_TooltipHighlightOutlineColor );
		}

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetHighlightOutlineColor( )
		{
			this.HighlightOutlineColor = DefaultConstants.D_TooltipHighlightOutlineColor;
		}
		#endregion HighlightOutlineColor			
	
		#region SetHighlightDataPoint/SetHighlightClearAll

		/// <summary>
		/// Each entry stores the row in X and the column in Y; duplicates are not filtered out.
		/// </summary>
		private ArrayList highlightRowsCols = new ArrayList();

		/// <summary>
		/// Sets the highlights the data point.
		/// </summary>
		/// <param name="row">Row index of the data to highlight</param>
		/// <param name="column">Column index of the data to highlight</param>
		public void SetHighlightDataPoint(int row, int column)
		{
			// Adds to any earlier highlights rather than replacing them; SetHighlightClearAll
			// removes them all.
			this.highlightRowsCols.Add(new System.Drawing.Point(row, column));
			this.UpdateAll(false, true);
		}

		/// <summary>
		/// Clears all highlighting
		/// </summary>
		public void SetHighlightClearAll()
		{
			this.highlightRowsCols.Clear();
			this.UpdateAll(false, true);	
		}
		#endregion SetHighlightDataPoint/SetHighlightClearAll			

		#region GetChartInfoFromPoint

		/// <summary>
		/// Returns all of the chart information for the data at a specific point.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///		The <see cref="ChartDataEventArgs">ChartDataEventArgs</see> returned by this method will supply all of the relevant information required to access the underlyng data relevant to the pixel coordinates provided.  This can be useful for implementing navigation in a Chart based on mouse or keyboard interaction.
		/// </p>
		/// </remarks>
		public ChartDataEventArgs GetChartInfoFromPoint(int x, int y)
		{
			// Without a parent component there is no chart to hit-test, so null is returned.
			if (this.component != null)
				return this.component.GetChartInfoFromPoint( new System.Drawing.Point( x, y ) );

			return null;
		}

		#endregion GetChartInfoFromPoint		
	
		#region GenerateFormatString

		/// <summary>
		/// Generates the format string for the internal tooltip format based on the current <see cref="Format"/> property.
		/// </summary>
		protected void GenerateFormatString()
		{
			// Custom falls through the switch on purpose and keeps whatever string was set.
			switch (this.format)
			{
				case TooltipStyle.None:
					this.formatString = "";
					break;
                
				case TooltipStyle.DataValue:
					this.formatString = "<DATA_VALUE:00.##>";					
					break;

				case TooltipStyle.LabelPlusDataValue:
					this.formatString = "<ITEM_LABEL>: <DATA_VALUE:00.##>";					
					break;

				case TooltipStyle.RowColumnPlusDataValue:
					this.formatString = "<DATA_ROW>,<DATA_COLUMN>: <DATA_VALUE:00.##>";					
					break;
			}
		}

		#endregion GenerateFormatString

		#region ShouldSerialize

		/// <summary>
		/// Determines whether or not the container of this class should be serialized (e.g. by the Form Designer).
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public bool ShouldSerialize( )
		{
			// The container is written by the designer if any single property differs from its
			// default; BorderColor and BackColor always return false and are covered by
			// ShouldSerializePE.
			return this.ShouldSerializeAlphaLevel( ) ||
				this.ShouldSerializeBackColor( ) ||
				this.ShouldSerializeBorderColor( ) ||
				this.ShouldSerializeBorderStyle( ) ||
				this.ShouldSerializeBorderThickness( ) ||
				this.ShouldSerializeDisplay( ) ||
				this.ShouldSerializeFont( ) ||
				this.ShouldSerializeFontColor( ) ||
				this.ShouldSerializeFormat( ) ||
				this.ShouldSerializeFormatString( ) ||
				this.ShouldSerializeHighlightDataPoint( ) ||
				this.ShouldSerializeHighlightFillColor( ) ||
				this.ShouldSerializeHighlightOutlineColor() ||
				this.ShouldSerializePE() ||
				this.ShouldSerializeOverflow()  ;
		}

		#endregion ShouldSerialize

		#region ToString

		public override string ToString( )
		{
			// Never is shown as a localized resource string; all other modes show their enum name.
			if ( TooltipDisplay.Never == this.display )
				return SR.GetString( "SR_18" );

			return this.display.ToString( );
		}

		#endregion ToString

		#region PE

		
		/// <summary>
		/// Represents the appearance of the border of the rounded rectangle.
		/// </summary>		
		/// <seealso cref="Infragistics.UltraChart.Shared.Styles.PaintElement"/>
		/// <seealso cref="Infragistics.UltraChart.Shared.Styles.PaintElementType"/>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[LocalizedDescription("SR_220")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentPropertyAttribute(true)]
		public PaintElement PE
		{
			get
			{
				return this.mPE;
			}
			set
			{
				this.mPE = value;
				this.UpdateAll(false, true);
			}
		}

		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializePE( )
		{
			// Assumes mPE is not null; assigning null to PE would make this throw.
			return this.mPE.ShouldSerialize();
		}

		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetPE( )
		{
			// Resets the existing paint element in place instead of replacing it, so references to
			// it stay valid.
			this.mPE.ResetAll();
			this.UpdateAll(false, true);
		}
		# endregion PE

		#region TooltipControl
		/// <summary>
		/// Backs UseControl; it is not read anywhere in this class.
		/// </summary>
		private bool mUserControl = false;

		/// <summary>
		/// Gets or sets the control for the tooltip
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		[ Browsable( false ) ]
		public System.Windows.Forms.Control TooltipControl
		{
			get
			{
				return this.mTooltipControl;
			}

			set
			{
				this.mTooltipControl = value;
			}
		}

        [ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
        [ Browsable( false ) ]
        [ DefaultValue( false ) ]
        public bool UseControl
        {
            get
            {
                return this.mUserControl;
            }

            set
            {
                this.mUserControl = value;
            }
        }
		#endregion // TooltipControl

		#region Overflow

        [LocalizedDescription("SR_276")]
		public TooltipOverflow Overflow
		{
			get
			{
				 return _Overflow;
			}

			// Unlike the other setters, no redraw is requested here.
			set
			{
				 _Overflow = value;
			}
		}

		/// <summary>
		/// An enum field defaults to its zero value until assigned; ResetOverflow and
		/// ShouldSerializeOverflow treat None as the default.
		/// </summary>
		private TooltipOverflow _Overflow;

		/// <summary>
		/// Resets the value of the property to its default value.
		/// </summary>
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public void ResetOverflow( )
		{
			this.Overflow = TooltipOverflow.None;
		}

		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeOverflow( )
		{
			return this.Overflow != TooltipOverflow.None;
		}
		#endregion // Overflow
	}
}
