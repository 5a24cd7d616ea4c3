/*
 * Renders a doughnut chart by reusing the pie layer's drawing and setting only the hole size
 * first. The inner radius comes from a DoughnutChartAppearance, which is looked up on the chart
 * component when the base appearance is not one.
 */
using System.Text;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Layers
{
	public class DoughnutLayer : PieLayer
	{
		public DoughnutLayer( IChartComponent chart, ChartCore chartcore )
			: base( chart, chartcore )
		{

		}

		public override Infragistics.UltraChart.Resources.Appearance.ChartAppearance GetAppearance()
		{
			// The base appearance is kept only if it is a DoughnutChartAppearance, so the cast in
			// FillSceneGraph succeeds on both branches.
			ChartAppearance app = base.GetAppearance( ) as DoughnutChartAppearance;
			if ( app != null )
				return app;
			else
				return this.component.GetChartAppearance( ChartAppearanceTypes.Doughnut );
		}

		public override void FillSceneGraph( SceneGraph scene )
		{
			DoughnutChartAppearance doughnutAppearance = (DoughnutChartAppearance) this.GetAppearance( );
			// The inner radius is read here, before the pie rendering runs, so that the base pass
			// draws with the current hole size.
			this.innerRadius = doughnutAppearance.InnerRadius;

			base.FillSceneGraph( scene );
		}

		public override string GetDataInvalidMessage( )
		{
			return SR.GetString( "SR_1016" );
		}
	}
}
