using System;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// How an <see cref="UltraExplorerBar"/> presents its groups; each style sets one mode state.
	/// </summary>
	public enum UltraExplorerBarStyle
	{
		/// <summary>Groups expand and collapse in place (<see cref="UltraExplorerBarStates.ExplorerBarMode"/>).</summary>
		ExplorerBar,
		/// <summary>One selected group shows its items (<see cref="UltraExplorerBarStates.ListbarMode"/>).</summary>
		Listbar,
		/// <summary>Navigation pane layout (<see cref="UltraExplorerBarStates.OutlookNavigationPaneMode"/>).</summary>
		OutlookNavigationPane,
		/// <summary>Toolbox layout whose keys activate and check items (<see cref="UltraExplorerBarStates.VisualStudio2005ToolboxMode"/>).</summary>
		VisualStudio2005Toolbox,
	}
}
