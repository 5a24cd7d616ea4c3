/*
 * Holds the label settings of a 3D hierarchical chart: format string, leader line look, font and
 * colors, border, alignment and visibility. Each property follows one pattern. The setter stores
 * the value, range-checks it for the two thickness properties only, and calls UpdateAll(false,
 * true). A ShouldSerializeX method reports whether the value differs from its default, and a
 * ResetX method restores the default through the setter. ShouldSerialize and Reset combine all
 * fifteen pairs, and the backing fields at the end of the class get their initial values before
 * any constructor body runs.
 */
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using System.Drawing;
using System.Drawing.Design;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// ExpandableObjectConverter lets a property grid show this object as an expandable node under
	/// its owner.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class HierarchicalChart3DLabelsAppearance : ChartAppearance
	{
		#region Fields

		/// <summary>
		/// Default label format; FormatString, its ShouldSerialize and Reset methods and its
		/// DefaultValue attribute all use this one constant, so they stay in step.
		/// </summary>
		private const string FORMATSTRING_DEFAULT = "<ITEM_LABEL>: <PERCENT_VALUE:#>%";
		/// <summary>
		/// Null means the default font: the Font getter fills it lazily, and ResetFont sets it back
		/// to null.
		/// </summary>
		private System.Drawing.Font _Font;
		
		#endregion
		#region Constructors
		/// <summary>
		/// Passing null leaves the object without a chart component until one is supplied.
		/// </summary>
		public HierarchicalChart3DLabelsAppearance() : this(null)
		{
		}

		public HierarchicalChart3DLabelsAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		#endregion

		#region Properties

		[DefaultValue(FORMATSTRING_DEFAULT),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_36")]
		public virtual string FormatString
		{
			get
			{
				return _FormatString;
			}
			set
			{
				// Null is stored as is; ShouldSerializeFormatString then reports true, because
				// null differs from the default constant.
				_FormatString = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFormatString() { return FormatString != FORMATSTRING_DEFAULT; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetFormatString() { FormatString = FORMATSTRING_DEFAULT; }


		[DefaultValue(1),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_43")]
		public virtual int LeaderLineThickness
		{
			get
			{
				return _LeaderLineThickness;
			}
			set
			{
				// The accepted range is 0 to 500 as passed to the validator, far wider than the 0
				// to 10 allowed for BorderThickness.
				ValidatePropertyInt("LeaderLineThickness", value, 0, 500);
				_LeaderLineThickness = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLineThickness() { return LeaderLineThickness != 1; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLineThickness() { LeaderLineThickness = 1; }


		/// <summary>
		/// The default is Color.Empty rather than a real color, so ShouldSerializeLeaderLineColor
		/// reports a change only once a non-empty color is set.
		/// </summary>
		[DefaultValue(typeof(Color), ""),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_37")]
		public virtual Color LeaderLineColor
		{
			get
			{
				return _LeaderLineColor;
			}
			set
			{
				_LeaderLineColor = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLineColor() { return LeaderLineColor != Color.Empty; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLineColor() { LeaderLineColor = Color.Empty; }


		/// <summary>
		/// ArrowAnchor appears in the DefaultValue attribute, the ShouldSerialize test and the
		/// reset, so changing the default means changing all three.
		/// </summary>
		[DefaultValue( Infragistics.UltraChart.Shared.Styles.LineCapStyle.ArrowAnchor ),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_38")]
		public virtual LineCapStyle LeaderLineEndStyle
		{
			get
			{
				return _LeaderLineEndStyle;
			}
			set
			{
				_LeaderLineEndStyle = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLineEndStyle() { return LeaderLineEndStyle != LineCapStyle.ArrowAnchor; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLineEndStyle() { LeaderLineEndStyle = LineCapStyle.ArrowAnchor; }


		[DefaultValue( LineDrawStyle.Solid ),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_39")]
		public virtual LineDrawStyle LeaderLineDrawStyle
		{
			get
			{
				return _LeaderLineDrawStyle;
			}
			set
			{
				_LeaderLineDrawStyle = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLineDrawStyle() { return LeaderLineDrawStyle != LineDrawStyle.Solid; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLineDrawStyle() { LeaderLineDrawStyle = LineDrawStyle.Solid; }

		[DefaultValue(true),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_40")]
		public virtual bool LeaderLinesVisible
		{
			get
			{
				return _LeaderLinesVisible;
			}
			set
			{
				_LeaderLinesVisible = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The default is true, so only a false value needs to be written out.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLinesVisible() { return !LeaderLinesVisible; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLinesVisible() { LeaderLinesVisible = true; }
	
		/// <summary>
		/// FontColor and BorderColor default to Black and FillColor to White, and each
		/// ShouldSerialize compares with that exact Color; Color equality also compares names, so
		/// Color.FromArgb(0, 0, 0) counts as changed from Color.Black.
		/// </summary>
		[DefaultValue( typeof( Color ), "Black" ),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_46")]
		public virtual Color FontColor
		{
			get
			{
				return _FontColor;
			}
			set
			{
				_FontColor = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFontColor() { return FontColor != Color.Black; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetFontColor() { FontColor = Color.Black; }

		[DefaultValue( typeof( Color ), "Black" ),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_58")]
		public virtual Color BorderColor
		{
			get
			{
				return _BorderColor;
			}
			set
			{
				_BorderColor = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeBorderColor() { return BorderColor != Color.Black; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetBorderColor() { BorderColor = Color.Black; }

		[DefaultValue(typeof(Color), "White"),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_52")]
		public virtual Color FillColor
		{
			get
			{
				return _FillColor;
			}
			set
			{
				_FillColor = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFillColor() { return FillColor != Color.White; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetFillColor() { FillColor = Color.White; }

		[NotifyParentProperty(true),
		LocalizedDescription("SR_344")]
		public virtual System.Drawing.Font Font
		{
			get 
			{ 
				// The first read after construction or ResetFont stores
				// DefaultConstants.D_TextFont in the field, so later reads return that same
				// object.
				if ( _Font == null )
					_Font = DefaultConstants.D_TextFont;
				return _Font; 
			}
			set
			{
				_Font = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFont() { return Font != DefaultConstants.D_TextFont; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetFont() { Font = null; }

		[DefaultValue(true),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_35")]
		public virtual bool Visible
		{
			get
			{
				return _Visible;
			}
			set
			{
				_Visible = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeVisible() { return !Visible; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetVisible() { Visible = true; }


		[DefaultValue(1),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_34")]
		public virtual int BorderThickness
		{
			get
			{
				return _BorderThickness;
			}
			set
			{
				// Limited to 0 to 10, and zero is within range.
				ValidatePropertyInt("BorderThickness", value, 0, 10);
				_BorderThickness = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeBorderThickness() { return BorderThickness != 1; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetBorderThickness() { BorderThickness = 1; }


		[DefaultValue( LineDrawStyle.Solid ),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_33")]
		public virtual LineDrawStyle BorderDrawStyle
		{
			get
			{
				return _BorderDrawStyle;
			}
			set
			{
				_BorderDrawStyle = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeBorderDrawStyle() { return BorderDrawStyle != LineDrawStyle.Solid; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetBorderDrawStyle() { BorderDrawStyle = LineDrawStyle.Solid; }

		/// <summary>
		/// Horizontal and vertical alignment both default to Center and follow the same pattern;
		/// each can be set to Near or Far independently.
		/// </summary>
		[DefaultValue( System.Drawing.StringAlignment.Center ),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_55")]
		public virtual System.Drawing.StringAlignment HorizontalAlign
		{
			get
			{
				return _HorizontalAlign;
			}
			set
			{
				_HorizontalAlign = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeHorizontalAlign() { return HorizontalAlign != System.Drawing.StringAlignment.Center; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetHorizontalAlign() { HorizontalAlign = System.Drawing.StringAlignment.Center; }


		[DefaultValue( System.Drawing.StringAlignment.Center ),
		NotifyParentProperty(true),
		LocalizedDescription("SR_20062_56")]
		public virtual System.Drawing.StringAlignment VerticalAlign
		{
			get
			{
				return _VerticalAlign;
			}
			set
			{
				_VerticalAlign = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeVerticalAlign() { return VerticalAlign != System.Drawing.StringAlignment.Center; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetVerticalAlign() { VerticalAlign = System.Drawing.StringAlignment.Center; }

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual bool ShouldSerialize() 
		{ 
			return 
				ShouldSerializeBorderColor() 
				|| ShouldSerializeBorderDrawStyle() 
				|| ShouldSerializeBorderThickness() 
				|| ShouldSerializeFillColor()
				|| ShouldSerializeFont()
				|| ShouldSerializeFontColor()
				|| ShouldSerializeFormatString()
				|| ShouldSerializeHorizontalAlign()
				|| ShouldSerializeLeaderLineColor()
				|| ShouldSerializeLeaderLineDrawStyle()
				|| ShouldSerializeLeaderLineEndStyle()
				|| ShouldSerializeLeaderLinesVisible()
				|| ShouldSerializeLeaderLineThickness()
				|| ShouldSerializeVerticalAlign()
				|| ShouldSerializeVisible()
				; 
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void Reset() 
		{ 
			ResetBorderColor();
			ResetBorderDrawStyle();
			ResetBorderThickness();
			ResetFillColor();
			ResetFont();
			ResetFontColor();
			ResetFormatString();
			ResetHorizontalAlign();
			ResetLeaderLineColor();
			ResetLeaderLineDrawStyle();
			ResetLeaderLineEndStyle();
			ResetLeaderLinesVisible();
			ResetLeaderLineThickness();
			ResetVerticalAlign();
			ResetVisible();
		}

		#endregion

		#region Fields Continued

		/// <summary>
		/// These initial values equal the defaults that the Reset methods restore, so a newly built
		/// object and one after Reset hold the same values, with the font null in both.
		/// </summary>
		private string _FormatString = FORMATSTRING_DEFAULT;
		private int _LeaderLineThickness = 1;
		private Color _LeaderLineColor = Color.Empty;
		private Infragistics.UltraChart.Shared.Styles.LineCapStyle _LeaderLineEndStyle = LineCapStyle.ArrowAnchor;
		private Infragistics.UltraChart.Shared.Styles.LineDrawStyle _LeaderLineDrawStyle = LineDrawStyle.Solid;
		private bool _LeaderLinesVisible = true;
		private Color _FontColor = Color.Black;
		private Color _BorderColor = Color.Black;
		private Color _FillColor = Color.White;
		private bool _Visible = true;
		private int _BorderThickness = 1;
		private Infragistics.UltraChart.Shared.Styles.LineDrawStyle _BorderDrawStyle = LineDrawStyle.Solid;
		private System.Drawing.StringAlignment _HorizontalAlign = System.Drawing.StringAlignment.Center;
		private System.Drawing.StringAlignment _VerticalAlign = System.Drawing.StringAlignment.Center;
		
		#endregion
	}
}
