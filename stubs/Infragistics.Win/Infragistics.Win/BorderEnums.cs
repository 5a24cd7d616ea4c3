// Stand-in for Infragistics.Win.UIElementBorderStyle and UIElementBorderWidths (vendor base library, not in the tree): only the members this tree calls.
namespace Infragistics.Win
{
	/// <summary>How an element's border is drawn.</summary>
	public enum UIElementBorderStyle
	{
		Default,
		None,
		Solid,
		Dotted,
		Dashed,
		Inset,
		InsetSoft,
		Raised,
		RaisedSoft,
		Etched,
		Rounded1,
		Rounded4,
		TwoColor,
	}

	/// <summary>The width of each side of an element's border.</summary>
	public struct UIElementBorderWidths
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public UIElementBorderWidths( int left, int top, int right, int bottom )
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
		}
	}
}
