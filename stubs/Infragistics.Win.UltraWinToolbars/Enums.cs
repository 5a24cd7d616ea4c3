// Stand-in for the enumerations and event arguments of the toolbars library Infragistics.Win.UltraWinToolbars (vendor library, not in the tree): only the members this tree calls.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The edge of the container a dock area (or toolbar) sits on.</summary>
	public enum DockedPosition { Top, Bottom, Left, Right }

	/// <summary>Whether a tool shows its image, its text or both.</summary>
	public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, ImageAndText }

	/// <summary>How a state button shows its state in a menu.</summary>
	public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
	public delegate void CancelableToolEventHandler(object sender, CancelableToolEventArgs e);

	/// <summary>A tool was clicked.</summary>
	public class ToolClickEventArgs : System.EventArgs
	{
		private readonly ToolBase tool;
		public ToolClickEventArgs(ToolBase tool) { this.tool = tool; }
		public ToolBase Tool { get { return tool; } }
	}

	/// <summary>Something is about to happen to a tool; Cancel stops it.</summary>
	public class CancelableToolEventArgs : CancelEventArgs
	{
		private readonly ToolBase tool;
		public CancelableToolEventArgs(ToolBase tool) { this.tool = tool; }
		public ToolBase Tool { get { return tool; } }
	}
}
