using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class ScrollScaleAppearance
	{
		/// <summary>True when Visible differs from its default.</summary>
		protected bool ShouldSerializeVisible()
		{
			return this.Visible != (VISIBLE_DEFAULT);
		}
	}
}
