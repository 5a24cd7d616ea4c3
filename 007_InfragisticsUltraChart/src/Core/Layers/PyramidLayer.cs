/*
 * Gives the hierarchical layer its pyramid settings. It reports the pyramid chart type and looks
 * up a pyramid appearance when the base layer has none. Its radius range runs from zero to the
 * full width of the drawing area.
 */
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Core.Layers
{
	public class PyramidLayer : HierarchicalLayer
	{
		#region Properties 

		protected override ChartType ForChartType
		{
			get
			{
				return ChartType.PyramidChart;
			}
		}

		#endregion Properties 

		#region Constructors

		public PyramidLayer( IChartComponent chart, ChartCore core )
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
				return this.ChartComponent.GetChartAppearance( ChartAppearanceTypes.Pyramid );
		}

		protected override double GetRadiusMax( )
		{
			// A fraction of 1 makes the widest slice span the full drawing-area width.
			return 1;
		}


		protected override double GetRadiusMin( )
		{
			// A fraction of 0 lets the radius map down to zero, so the narrowest end closes to a
			// point.
			return 0;
		}
		#endregion HierarchicalLayer
	}
}
