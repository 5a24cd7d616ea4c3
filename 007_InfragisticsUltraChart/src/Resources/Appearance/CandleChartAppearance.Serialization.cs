using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class CandleChartAppearance
	{
		/// <summary>True when VolumeVisible differs from its default.</summary>
		protected bool ShouldSerializeVolumeVisible()
		{
			return this.VolumeVisible != (false);
		}
	}
}
