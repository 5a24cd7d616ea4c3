#region Using directives

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Web.UI;
using System.Resources;
using System.Globalization;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;

using CultureInfo = System.Globalization.CultureInfo;
#endregion // Using directives
namespace Infragistics.UltraChart.Resources.Appearance
{
	#region BarChartAppearance
	/// <summary>
	/// This Class allow the developer to customize the look of a Bar chart.
	/// </summary>
	public class BarChartAppearance : BarChart3DAppearance, IGroupSpacing
	{
		#region IGroupSpacing interface implementation

		/// <summary>
		/// The bar chart's item spacing comes from BarSpacing, which is inherited, not a field of
		/// this class.
		/// </summary>
		int IGroupSpacing.ItemSpacing
		{
			get 
			{
				return this.BarSpacing;
			}
		}

		int IGroupSpacing.SeriesSpacing
		{
			get 
			{
				return this.SeriesSpacing;
			}
		}

		#endregion //IGroupSpacing interface implementation
		#region Fields

		/// <summary>
		/// Defaults here must match the values the ShouldSerialize and Reset methods compare
		/// against: Zero and 1.
		/// </summary>
		private NullHandling	nullHandling = NullHandling.Zero;
		private int				series_spacing = 1;

		/// <summary>
		/// Provides appearance (settings) for individual ChartText items.
		/// </summary>
		private ChartTextCollection chartTextAppearance = new ChartTextCollection();

		#endregion // Fields

		#region Constructor(s)

		/// <summary>
		/// Constructor for the BarChartAppearance class
		/// </summary>
		public BarChartAppearance() : base() 
		{
			// The text collection keeps a back reference to this appearance; both constructors
			// must set it.
			this.chartTextAppearance.cApp = this;
		}

		/// <summary>
		/// Constructor for the BarChartAppearance class.
		/// </summary>
		/// <param name="component">IChartComponent: The chart associated with this Appearance.</param>
		public BarChartAppearance(IChartComponent component) : base( component ) 
		{
			this.chartTextAppearance.cApp = this;
		}
		#endregion // Constructor(s)

		#region Properties
		#region SeriesSpacing

		/// <summary>
		/// Indicates the spacing between a series of bars (height for vertical bars, width for horizontal bars). This is expressed as a percentage value of the bar size.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_37")]
		public int SeriesSpacing 
		{
			get { return this.series_spacing; }
			set 
			{
				// dinamically validate the input
				this.ValidatePropertyInt("SeriesSpacing",value, 0,20);
				
				this.series_spacing = value;
				// The first argument is false because spacing only changes layout; the second asks
				// for a redraw.
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeSeriesSpacing() 
		{
			return this.series_spacing == 1 ? false : true;
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetSeriesSpacing() 
		{
			this.SeriesSpacing = 1;
		}

		#endregion //SeriesSpacing

		#region NullHandling

		/// <summary>
		/// Indicates how to handle null values. Null values are usually used when a matrix of data is being specified and one column is longer than another. Setting this property determines how the missing data messes should be handled.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_278")]
		public NullHandling NullHandling 
		{
			get { return base.NullHandling; }
			set 
			{ 
				this.nullHandling = value;
				base.NullHandling = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNullHandling() 
		{
			return base.NullHandling == NullHandling.Zero ? false : true ;
		}

		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNullHandling() 
		{
			// Unlike the setter, this does not call UpdateAll itself, so the chart is not
			// redrawn here.
			this.nullHandling = NullHandling.Zero;
			base.NullHandling = NullHandling.Zero;
		}

		#endregion //NullHandling

		#region ChartText

		/// <summary>
		/// Gets a collection of ChartText objects, each with their own text and appearance setting.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]   
		[LocalizedDescription("SR_283")]
		[NotifyParentProperty(true)]
		public ChartTextCollection ChartText
		{
			get { return this.chartTextAppearance; }
		}

		/// <summary>
		/// Checks whether or not to serialize a given PropertyObject.
		/// </summary>
		/// <returns>True if the property is not set to the default value, otherwise false</returns>
		protected bool ShouldSerializeChartText()
		{
			return (this.chartTextAppearance.Count > 0);
		}
		
		/// <summary>
		/// Resets given PropertyObject back to its default value.
		/// </summary>
		public void ResetChartText()
		{
			// A new collection replaces the old one, so any reference a caller kept to the
			// previous ChartText no longer affects this chart; the back reference must be set
			// again.
			this.chartTextAppearance = new ChartTextCollection();
			this.chartTextAppearance.cApp = this;
			this.UpdateAll(false, true);
		}

		#endregion ChartText

		#endregion // Properties

		#region Methods
		#region ShouldSerialize
		/// <summary>
		/// Checks to see if any of the properties have changed.  Returns true if so, false o/w
		/// </summary>
		/// <returns>True if any of the properties have changed, false otherwise</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// BarSpacing is checked here too, so a changed inherited spacing alone keeps this
			// appearance serialized.
			return ( this.ShouldSerializeBarSpacing() ||
				this.ShouldSerializeSeriesSpacing() ||
				this.ShouldSerializeNullHandling() ||
				this.ShouldSerializeChartText() );
		}
		#endregion // ShouldSerialize
		#endregion // Methods
	}
	#endregion BarChartAppearance
}
