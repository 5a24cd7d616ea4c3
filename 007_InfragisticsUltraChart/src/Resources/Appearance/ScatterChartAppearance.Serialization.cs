using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class ScatterChartAppearance
	{
		/// <summary>True when UseGroupByColumn differs from its default.</summary>
		protected bool ShouldSerializeUseGroupByColumn()
		{
			return this.UseGroupByColumn != (false);
		}
	}
}
