using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class PieChartAppearance
	{
		/// <summary>True when BreakAllSlices differs from its default.</summary>
		protected bool ShouldSerializeBreakAllSlices()
		{
			return this.BreakAllSlices != (false);
		}

		/// <summary>True when BreakAlternatingSlices differs from its default.</summary>
		protected bool ShouldSerializeBreakAlternatingSlices()
		{
			return this.BreakAlternatingSlices != (false);
		}

		/// <summary>True when BreakOthersSlice differs from its default.</summary>
		protected bool ShouldSerializeBreakOthersSlice()
		{
			return this.BreakOthersSlice != (false);
		}
	}
}
