using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Labels appearance container for the hierarchical chart types (Funnel and Pyramid).
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class HierarchicalChartLabelsAppearance : ChartAppearance
	{
		#region Constructor(s)/Destructor(s)

		/// <summary>
		/// default constructor
		/// </summary>
		public HierarchicalChartLabelsAppearance() : this(null)
		{
		}

		/// <summary>
		/// constructor bound to a chart component
		/// </summary>
		/// <param name="chartComponent">instance of the chart component</param>
		public HierarchicalChartLabelsAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
			// Both style objects are created here rather than at declaration, so they exist before
			// SetComponent is called on them in the next lines.
			this._LabelStyle = new Infragistics.UltraChart.Shared.Styles.LabelStyle();
			this._LeaderLineStyle = new Infragistics.UltraChart.Shared.Styles.LineStyle();
			this.LabelStyle.SetComponent(chartComponent);
			this.LeaderLineStyle.SetComponent(chartComponent);
		}

		#endregion //Constructor(s)/Destructor(s)


		#region IChartComponent Service Access Methods

		/// <summary>
		/// populates the necessary data elements into a class that can be consumed by the different tiers
		/// </summary>
		/// <param name="chartComponent">instance of the chart component</param>
		public override void SetComponent(IChartComponent chartComponent)
		{
			// The two child styles must be rebound too, or they keep reporting to the component
			// passed at construction.
			base.SetComponent(chartComponent);
			this.LeaderLineStyle.SetComponent(chartComponent);
			this.LabelStyle.SetComponent(chartComponent);
		}
		#endregion //IChartComponent Service Access Methods


		#region Private Constants

		/// <summary>
		/// Shared by the field initialiser, the DefaultValue attribute, ShouldSerializeFormatString
		/// and ResetFormatString, so changing it here changes the default in every place at once.
		/// </summary>
		private const string FORMATSTRING_DEFAULT = "<ITEM_LABEL>: <PERCENT_VALUE:0>%";
		#endregion //Private Constants


		#region Private Instance Members

		private Infragistics.UltraChart.Shared.Styles.LineStyle _LeaderLineStyle = null;
		private Infragistics.UltraChart.Shared.Styles.LabelStyle _LabelStyle = null;
		private string _FormatString = FORMATSTRING_DEFAULT;
		private FunnelLabelLocation _Location = FunnelLabelLocation.Right;
		private int _LeaderLineThickness = 1;
		private Color _LeaderLineColor = Color.Empty;
		private bool _Visible = true;
		#endregion //Private Instance Members


		#region Public Properties
		#region FormatString

		/// <summary>
		/// FormatString - used to decorated the data that backs the text value element
		/// </summary>
		[DefaultValue(FORMATSTRING_DEFAULT), NotifyParentProperty(true), LocalizedDescription("SR_20062_36")]
		public virtual string FormatString
		{
			get
			{
				return this._FormatString;
			}
			set
			{
				// Null is stored as given; since null differs from the default string, it would be
				// treated as a change and persisted.
				this._FormatString = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFormatString()
		{
			return (this.FormatString != FORMATSTRING_DEFAULT);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetFormatString()
		{
			this.FormatString = FORMATSTRING_DEFAULT;
		}
		#endregion //FormatString

		#region Location

		/// <summary>
		/// Location - where the labels are placed relative to the slices
		/// </summary>
		[DefaultValue(FunnelLabelLocation.Right), LocalizedDescription("SR_20062_42"), NotifyParentProperty(true)]
		public virtual FunnelLabelLocation Location
		{
			get
			{
				return _Location;
			}
			set
			{
				this._Location = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLocation()
		{
			return (this.Location != FunnelLabelLocation.Right);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetLocation()
		{
			this.Location = FunnelLabelLocation.Right;
		}
		#endregion //Location

		#region LeaderLineThickness

		/// <summary>
		/// LeaderLineThickness - gets or sets the thickness of the line that connects the label to the funnel and pyramid slices (point values)
		/// </summary>
		[DefaultValue(1), LocalizedDescription("SR_20062_43"), NotifyParentProperty(true)]
		public virtual int LeaderLineThickness
		{
			get
			{
				return _LeaderLineThickness;
			}
			set
			{
				// Thickness must lie between 0 and 500; an invalid value is rejected before the
				// field changes.
				this.ValidatePropertyInt("LeaderLineThickness", value, 0, 500);

				this._LeaderLineThickness = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLineThickness()
		{
			return (this.LeaderLineThickness != 1);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLineThickness()
		{
			this.LeaderLineThickness = 1;
		}
		#endregion //LeaderLineThickness

		#region LeaderLineStyle

		/// <summary>
		/// LeaderLineStyle - the display style to apply to the leader lines
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), LocalizedDescription("SR_20062_44")]
		public virtual Infragistics.UltraChart.Shared.Styles.LineStyle LeaderLineStyle
		{
			get
			{
				return this._LeaderLineStyle;
			}
			set
			{
				// A null assignment is stored as given, and ShouldSerializeLeaderLineStyle and
				// ResetLeaderLineStyle then dereference it.
				this._LeaderLineStyle = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLineStyle()
		{
			// Delegates to the style object, so the leader line style is persisted only when one
			// of its own settings is non-default.
			return this.LeaderLineStyle.ShouldSerialize();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLineStyle()
		{
			// Resets the existing style object in place rather than replacing it, so references
			// held elsewhere stay valid.
			this.LeaderLineStyle.Reset();
		}
		#endregion //LeaderLineStyle

		#region LeaderLineColor

		/// <summary>
		/// LeaderLineColor - specifies the color of the leader line
		/// </summary>
		[DefaultValue(typeof(Color), ""), LocalizedDescription("SR_20062_37"), NotifyParentProperty(true)]
		public virtual Color LeaderLineColor
		{
			get
			{
				return _LeaderLineColor;
			}
			set
			{
				this._LeaderLineColor = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLeaderLineColor()
		{
			// Color.Empty is the default and is never persisted; any set colour, even Black, is
			// written out.
			return (Color.Empty != this.LeaderLineColor);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetLeaderLineColor()
		{
			this.LeaderLineColor = Color.Empty;
		}
		#endregion //LeaderLineColor

		#region LabelStyle

		/// <summary>
		/// LabelStyle - the display style to apply to the labels
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), LocalizedDescription("SR_20062_45")]
		public virtual Infragistics.UltraChart.Shared.Styles.LabelStyle LabelStyle
		{
			get
			{
				return _LabelStyle;
			}
			set
			{
				this._LabelStyle = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLabelStyle()
		{
			// Persisted only when the label style itself reports a non-default setting.
			return this.LabelStyle.ShouldSerialize();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetLabelStyle()
		{
			this.LabelStyle.Reset();
		}
		#endregion //LabelStyle

		#region FontColor

		/// <summary>
		/// FontColor - specifies the text color of the Label being manipulated
		/// </summary>
		[DefaultValue(typeof(Color), "Black"), LocalizedDescription("SR_20062_46"), NotifyParentProperty(true)]
		public virtual Color FontColor
		{
			get
			{
				// FontColor has no field of its own; it reads and writes LabelStyle.FontColor, so
				// it changes together with LabelStyle.
				return this.LabelStyle.FontColor;
			}
			set
			{
				this.LabelStyle.FontColor = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFontColor()
		{
			// Compares against Black, so this default depends on LabelStyle starting out Black.
			// Black and LabelStyle are also persisted as separate entries.
			return (Color.Black != this.FontColor);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetFontColor()
		{
			this.FontColor = Color.Black;
		}
		#endregion //FontColor

		#region Visible
		/// <summary>
		/// Visible - determines whether the labels will be displayed or not
		/// </summary>
		[DefaultValue(true), NotifyParentProperty(true), LocalizedDescription("SR_20062_35")]
		public virtual bool Visible
		{
			get
			{ 
				return _Visible; 
			}
			set
			{
				_Visible = value;
				this.UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeVisible()
		{
			return (this.Visible != true);
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetVisible()
		{
			this.Visible = true;
		}
		#endregion //Visible
		#endregion //Public Properties


		#region Methods

		/// <summary>
		/// resets all properties to their default
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Reset()
		{
			// FontColor is reset before LabelStyle, so the label style reset runs last and decides
			// the final font colour.
			this.ResetFontColor();
			this.ResetFormatString();
			this.ResetLabelStyle();
			this.ResetLeaderLineColor();
			this.ResetLeaderLineStyle();
			this.ResetLeaderLineThickness();
			this.ResetLocation();
			this.ResetVisible();
		}

		/// <summary>
		/// determines if the state of the object deviates from the default
		/// </summary>
		/// <returns>true, if data differs from the default, else false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool ShouldSerialize()
		{
			// The object is persisted if any one label setting is not at its default; a setting
			// left out of this list would never be written out.
			return (this.ShouldSerializeFontColor() || ShouldSerializeFormatString() || this.ShouldSerializeLabelStyle() || ShouldSerializeLeaderLineColor() || this.ShouldSerializeLeaderLineStyle() || ShouldSerializeLeaderLineThickness() || this.ShouldSerializeLocation() || this.ShouldSerializeVisible());
		}

		#endregion //Methods
	}
}
