// Stand-in for control-style enumerations of Infragistics.Win (vendor base library, not in the tree): only the values this tree names.
namespace Infragistics.Win
{
	/// <summary>Whether a combo's text can be typed or only picked from the list.</summary>
	public enum DropDownStyle { Default, DropDown, DropDownList }

	/// <summary>Border style of a button element.</summary>
	public enum UIElementButtonStyle { Default, Button, Button3D, Flat, FlatBorderless, Borderless, Popup, PopupBorderless, Office2003Button, Office2003HotButton, Office2007Button, Office2007HotButton, VisualStudio2005Button, VisualStudio2005HotButton, VisualStudio2005Toolbox, WindowsVistaRoundButton }

	/// <summary>When an editor button is shown.</summary>
	public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseEnterOrFocus, Never }

	/// <summary>The image of a tool tip.</summary>
	public enum ToolTipImage { Default, None, Info, Warning, Error }

	/// <summary>When an image is scaled to its area.</summary>
	public enum ScaleImage { Default, Never, OnlyWhenNeeded, Always }

	/// <summary>Drawing style of an embeddable editor element.</summary>
	public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, VisualStudio2005 }

	/// <summary>The area of an embeddable editor an appearance is asked for.</summary>
	public enum EmbeddableEditorArea { Default, Text, Button }
}
