using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class ColorAppearance
	{
		/// <summary>True when Grayscale differs from its default.</summary>
		protected bool ShouldSerializeGrayscale()
		{
			return this.Grayscale != (false);
		}
	}
}
