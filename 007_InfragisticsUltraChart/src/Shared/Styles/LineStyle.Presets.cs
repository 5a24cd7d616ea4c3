namespace Infragistics.UltraChart.Shared.Styles
{
	public partial class LineStyle
	{
		/// <summary>A new solid line style without anchors.</summary>
		public static LineStyle Solid
		{
			get
			{
				LineStyle style = new LineStyle();
				style.DrawStyle = LineDrawStyle.Solid;
				style.StartStyle = LineCapStyle.NoAnchor;
				style.EndStyle = LineCapStyle.NoAnchor;
				return style;
			}
		}
	}
}
