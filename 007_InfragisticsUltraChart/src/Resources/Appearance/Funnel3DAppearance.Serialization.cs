using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class Funnel3DAppearance
	{
		/// <summary>True when Flat differs from its default.</summary>
		protected bool ShouldSerializeFlat()
		{
			return this.Flat != (false);
		}
	}
}
