using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class LegendAppearance
	{
		/// <summary>True when Visible differs from its default.</summary>
		protected bool ShouldSerializeVisible()
		{
			return this.Visible != (false);
		}
	}
}
