namespace Infragistics.UltraChart.Render
{
	/// <summary>Parser of the renderer's string formats.</summary>
	internal class StringFormatParser
	{
	}

	/// <summary>A drawing surface of the renderer (image, SVG or Flash).</summary>
	internal interface IGraphics
	{
	}
}
