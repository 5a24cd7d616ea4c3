// Stand-in for the appearance enumerations of Infragistics.Win (vendor base library, not in the tree): only the values this tree names.
namespace Infragistics.Win
{
	/// <summary>A boolean that may be left to its default.</summary>
	public enum DefaultableBoolean { Default, True, False }

	/// <summary>Horizontal alignment.</summary>
	public enum HAlign { Default, Left, Center, Right }

	/// <summary>Vertical alignment.</summary>
	public enum VAlign { Default, Top, Middle, Bottom }

	/// <summary>Alpha blending of an appearance's image or colours.</summary>
	public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }

	/// <summary>How a control blends alpha values.</summary>
	public enum AlphaBlendMode { Optimized, Disabled, Standard }

	/// <summary>Direction of a two-colour background.</summary>
	public enum GradientStyle { Default, None, Horizontal, Vertical }

	/// <summary>The appearance properties, as flags.</summary>
	[System.Flags]
	public enum AppearancePropFlags
	{
		BackColor = 1, BackColor2 = 2, BackColorDisabled = 4, BorderColor = 8, ForeColor = 16, ForeColorDisabled = 32,
		FontData = 64, Image = 128, ImageHAlign = 256, ImageVAlign = 512, TextHAlign = 1024, TextVAlign = 2048,
		AllRender = 4095,
		BackGradientStyle = 4096, BorderColor3DBase = 8192, Cursor = 16384, ThemedElementAlpha = 32768
	}
}
