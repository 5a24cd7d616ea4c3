using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public abstract partial class AxisLabelAppearanceBase
	{
		/// <summary>True when WrapText differs from its default.</summary>
		protected bool ShouldSerializeWrapText()
		{
			return this.WrapText != (false);
		}
	}
}
