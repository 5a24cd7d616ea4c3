/*
 * Gives the hierarchical layer its funnel settings. It reports the funnel chart type and looks up
 * a funnel appearance when the base layer has none. It also reads the maximum and minimum radius
 * fractions from the funnel appearance, which scale the funnel's top and bottom widths against the
 * ruler width.
 */
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Core.Layers
{
	public class FunnelLayer : HierarchicalLayer
	{
		#region Properties 

		protected override ChartType ForChartType
		{
			get
			{
				return ChartType.FunnelChart;
			}
		}

		#endregion Properties 

		#region Constructors

		public FunnelLayer( IChartComponent chart, ChartCore core )
			: base( chart, core )
		{
		}

		#endregion Constructors

		#region HierarchicalLayer

		public override ChartAppearance GetAppearance( )
		{
			ChartAppearance app = base.GetAppearance( );
			if ( app != null )
				return app;
			else
				return this.ChartComponent.GetChartAppearance( ChartAppearanceTypes.Funnel );
		}

		protected override double GetRadiusMax( )
		{
			// The cast throws if the appearance found is not a FunnelChartAppearance.
			FunnelChartAppearance aAppearance = (FunnelChartAppearance)this.GetAppearance( );

			// A fraction of the ruler width; for example, 0.8 on a 300 px ruler gives a 240 px
			// diameter, so the widest slice has a radius of 120 px.
			return aAppearance.RadiusMax;
		}


		protected override double GetRadiusMin( )
		{
			FunnelChartAppearance aAppearance = (FunnelChartAppearance)this.GetAppearance( );

			return aAppearance.RadiusMin;
		}
		#endregion HierarchicalLayer
	}
}
