#region Using directives

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Web.UI;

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
	/// An Appearance object that holds the appearance properties for HeatMap chart.
	/// </summary>
	public class HeatMapChartAppearance : ChartTypeAppearance
	{
		#region Constructors
		/// <summary>
		/// Constructor for the HeatMapChartAppearance object.
		/// </summary>
		public HeatMapChartAppearance() : base() 
		{
			// The text collection is told its owner; ResetChartText must repeat this for every
			// replacement collection.
			this.chartTextAppearance.cApp = this;
		}

		/// <summary>
		/// Constructor for the HeatMapChartAppearance object.
		/// </summary>
		/// <param name="component">The grandparent of this chart type appearance.</param>
		public HeatMapChartAppearance(IChartComponent component) : base(component) 
		{
			// numSubsets holds the integer value of the render quality enum, so the enum values
			// themselves act as the step count for rendering.
			this.numSubsets = (int)this.renderQuality;
			this.chartTextAppearance.cApp = this;
		}
		#endregion //Constructors

		#region Members
		/// <summary>
		/// The render quality of the HeatMap output.  The higher the quality the more steps are used to render the heatmap.  
		/// The slower, but the visual output is much better.
		/// </summary>
		private int numSubsets;

		/// <summary>
		/// The render quality of the heat map.
		/// </summary>
		private HeatMapRenderQuality renderQuality = HeatMapRenderQuality.LowQuality;

		/// <summary>
		/// The chart text items of the heat map.
		/// </summary>
		private ChartTextCollection chartTextAppearance = new ChartTextCollection();

		/// <summary>
		/// Indicates how null values are handled.
		/// </summary>
		private NullHandling nullHandling = NullHandling.Zero;
		#endregion //Members

		#region Properties

		#region Public Operational Properties

		/// <summary>
		/// Gets or sets the nullhandling property.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_212")]
		public NullHandling NullHandling
		{
			get
			{
				return nullHandling;
			}
			set
			{
				this.nullHandling = value;
				// Both this setter and RenderQuality call UpdateAll(false, true);
				// ResetNullHandling writes the field directly and so sends no update.
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Determines if NullHandling should be serialized.
		/// </summary>
		/// <returns>true if NullHandling should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNullHandling()
		{
			return !(this.nullHandling == NullHandling.Zero);
		}

		/// <summary>
		/// Resets NullHandling to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetNullHandling()
		{
			this.nullHandling = NullHandling.Zero;
		}
		#endregion //Public Operational Properties

		#region Non-Operational

		/// <summary>
		/// Gets or sets the render quality of the heat map.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_83")]
		public HeatMapRenderQuality RenderQuality
		{
			get 
			{
				return this.renderQuality;
			}
			set 
			{
				this.renderQuality = value;
				// numSubsets must be refreshed on every change to render quality, otherwise
				// rendering keeps using the old step count.
				this.numSubsets = (int)this.renderQuality;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// Determines if RenderQuality should be serialized.
		/// </summary>
		/// <returns>true if RenderQuality should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeRenderQuality()
		{
			return !(this.renderQuality == HeatMapRenderQuality.LowQuality);
		}

		/// <summary>
		/// Resets RenderQuality back to default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetRenderQuality()
		{
			this.RenderQuality = HeatMapRenderQuality.LowQuality;
		}

		/// <summary>
		/// Gets or sets the chart text appearance for the chart axis.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_283")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ChartTextCollection ChartText
		{
			get { return chartTextAppearance; }
		}

		/// <summary>
		/// Determines if ChartText should be serialized.
		/// </summary>
		/// <returns>true if ChartText should be serialized; otherwise, false.</returns>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected bool ShouldSerializeChartText()
		{
			// ChartText is saved only when the collection has items; an empty collection counts as
			// the default.
			if (chartTextAppearance.Count > 0)
				return true;
			return false;
		}

		/// <summary>
		/// Resets ChartText back to its default value.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetChartText()
		{
			// Reset creates a new collection instead of clearing the existing one, so a reference
			// taken earlier from ChartText no longer belongs to this appearance.
			chartTextAppearance = new ChartTextCollection();
			chartTextAppearance.cApp = this;

			UpdateAll(false, true);
		}

		#endregion //Non-Operational

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Determines if any property of the HeatMap ChartArea should be serialized.
		/// <returns>true if any property should be serialized; otherwise, false.</returns>
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// ChartText, NullHandling and RenderQuality each compare against their own default;
			// any one of them differing is enough.
			return (this.ShouldSerializeChartText() || this.ShouldSerializeNullHandling() || this.ShouldSerializeRenderQuality());
		}
		#endregion // Methods
	}
}
