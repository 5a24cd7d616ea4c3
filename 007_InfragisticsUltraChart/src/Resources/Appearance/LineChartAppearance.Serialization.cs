using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class LineChartAppearance
	{
		/// <summary>True when HighLightLines differs from its default.</summary>
		protected bool ShouldSerializeHighLightLines()
		{
			return this.HighLightLines != (false);
		}
	}
}
