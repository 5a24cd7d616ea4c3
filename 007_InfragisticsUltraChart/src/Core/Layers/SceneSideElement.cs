namespace Infragistics.UltraChart.Core.Layers
{
	public enum SceneSideElement
	{
		Left,
		Bottom,
		Back,
		GridLine,
		TickMark,
		StripLine,
	}
}
