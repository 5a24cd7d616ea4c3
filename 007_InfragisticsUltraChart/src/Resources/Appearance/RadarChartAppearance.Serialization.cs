using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class RadarChartAppearance
	{
		/// <summary>True when ColorFill differs from its default.</summary>
		protected bool ShouldSerializeColorFill()
		{
			return this.ColorFill != (false);
		}
	}
}
