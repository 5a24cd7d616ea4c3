using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public partial class TitleAppearance
	{
		/// <summary>The slots of the chart's four titles, in the order of <see cref="TitleLocation"/>.</summary>
		public enum Locations
		{
			TopLeft = TitleLocation.Top,
			BottomLeft = TitleLocation.Bottom,
			LeftTop = TitleLocation.Left,
			RightTop = TitleLocation.Right,
		}

		/// <summary>True when FontSizeBestFit differs from its default.</summary>
		protected bool ShouldSerializeFontSizeBestFit()
		{
			return this.FontSizeBestFit != (false);
		}

		/// <summary>True when WrapText differs from its default.</summary>
		protected bool ShouldSerializeWrapText()
		{
			return this.WrapText != (false);
		}
	}
}
