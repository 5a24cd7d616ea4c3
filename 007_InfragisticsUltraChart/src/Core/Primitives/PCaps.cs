namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>What a primitive takes part in: skinning, hit testing, tooltips, data, interaction.</summary>
	[System.Flags]
	public enum PCaps
	{
		None = 0,
		Skin = 1,
		HitTest = 2,
		Tooltip = 4,
		Data = 8,
		SendDataInfo = 16,
		Click = 32,
		MouseTrack = 64,
		Elementable = 128,
		ContinuousInteractionHandling = 512,
		InteractionPrimitive = 1024,
	}
}
