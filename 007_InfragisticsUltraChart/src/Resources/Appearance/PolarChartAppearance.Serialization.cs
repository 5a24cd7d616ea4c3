using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class PolarChartAppearance
	{
		/// <summary>True when FillArea differs from its default.</summary>
		protected bool ShouldSerializeFillArea()
		{
			return this.FillArea != (false);
		}
	}
}
