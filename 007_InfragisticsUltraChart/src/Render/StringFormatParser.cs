namespace Infragistics.UltraChart.Render
{
	/// <summary>Parser of the renderer's string formats.</summary>
	internal class StringFormatParser
	{
	}
}
