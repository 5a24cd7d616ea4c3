using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class BorderAppearance
	{
		/// <summary>True when Raised differs from its default.</summary>
		protected bool ShouldSerializeRaised()
		{
			return this.Raised != (false);
		}
	}
}
