using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class DataAppearance
	{
		/// <summary>True when SwapRowsAndColumns differs from its default.</summary>
		protected bool ShouldSerializeSwapRowsAndColumns()
		{
			return this.SwapRowsAndColumns != (false);
		}

		/// <summary>True when UseRowLabelsColumn differs from its default.</summary>
		protected bool ShouldSerializeUseRowLabelsColumn()
		{
			return this.UseRowLabelsColumn != (false);
		}

		/// <summary>True when ZeroAligned differs from its default.</summary>
		protected bool ShouldSerializeZeroAligned()
		{
			return this.ZeroAligned != (false);
		}

		/// <summary>True when UseMinMax differs from its default.</summary>
		protected bool ShouldSerializeUseMinMax()
		{
			return this.UseMinMax != (false);
		}
	}
}
