using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class View3DAppearance
	{
		/// <summary>True when Outline differs from its default.</summary>
		protected bool ShouldSerializeOutline()
		{
			return this.Outline != (false);
		}
	}
}
