// Stand-in for tab types of Infragistics.Win.UltraWinTabs (TabStyle, TabGroupUIElement, TabLineUIElement, TabItemUIElement,
// TabItemButtonUIElement) (vendor base library, not in the tree): only the members this tree calls.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>The look of tabs.</summary>
	public enum TabStyle
	{
		Default,
		Flat,
		VisualStudio,
		Office2003,
		VisualStudio2005,
	}

	/// <summary>The element of a group of tabs.</summary>
	public class TabGroupUIElement : UIElement
	{
		public TabGroupUIElement( UIElement parent ) : base( parent ) { }
	}

	/// <summary>The element of the line of tabs.</summary>
	public class TabLineUIElement : UIElement
	{
		public TabLineUIElement( UIElement parent ) : base( parent ) { }
	}

	/// <summary>The element of one tab.</summary>
	public class TabItemUIElement : UIElement
	{
		public TabItemUIElement( UIElement parent ) : base( parent ) { }
	}

	/// <summary>A button inside a tab.</summary>
	public class TabItemButtonUIElement : UIElement
	{
		public TabItemButtonUIElement( UIElement parent ) : base( parent ) { }
	}
}
