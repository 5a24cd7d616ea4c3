using System;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// The states of an <see cref="UltraExplorerBar"/> that key action mappings require or disallow.
	/// </summary>
	/// <remarks>
	/// <p class="body">The enumeration is 64 bits wide: the last flag, QuickCustomizeButtonDisplayed, lies above
	/// the low 32 bits and is only named in the action state table, which compares states as long values.</p>
	/// </remarks>
	[Flags]
	public enum UltraExplorerBarStates : long
	{
		VisualStudio2005ToolboxMode = 1L << 0,
		InEditMode = 1L << 1,
		ActiveGroupOrItemExists = 1L << 2,
		OutlookNavigationPaneMode = 1L << 3,
		QuickCustomizeButtonActive = 1L << 4,
		ActiveGroupExists = 1L << 5,
		ActiveGroupIsLastActivateableGroup = 1L << 6,
		ActiveItemExists = 1L << 7,
		ListbarMode = 1L << 8,
		ActiveItemIsFirstCurrentlyVisibleItemInGroup = 1L << 9,
		ExplorerBarMode = 1L << 10,
		ActiveGroupOrItemIsFirstCurrentlyVisibleGroupOrItem = 1L << 11,
		ActiveItemIsLastCurrentlyVisibleItemInGroup = 1L << 12,
		ActiveGroupOrItemIsLastCurrentlyVisibleGroupOrItem = 1L << 13,
		ActiveGroupIsSelected = 1L << 14,
		ActiveItemIsStateButton = 1L << 15,
		NavigationPaneFlyoutVisible = 1L << 16,
		ActiveItemIsFirstItemInGroup = 1L << 17,
		ActivateableGroupOrItemExists = 1L << 18,
		CanTabNextFromActiveGroupOrItem = 1L << 19,
		CanTabPreviousFromActiveGroupOrItem = 1L << 20,
		ActiveItemIsLastItemInGroup = 1L << 21,
		LastGroupIsSelected = 1L << 22,
		ActiveGroupExpanded = 1L << 23,
		ActiveGroupOrItemIsEditable = 1L << 24,
		ActiveGroupIsLastGroup = 1L << 25,
		IsMultiColumn = 1L << 26,
		ActiveItemIsInLastGroup = 1L << 27,
		GroupFollowingActiveItemGroupExpanded = 1L << 28,
		ActiveGroupIsFirstGroup = 1L << 29,
		ActiveItemIsInFirstGroup = 1L << 30,
		GroupPreceedingActiveItemGroupExpanded = 1L << 31,
		QuickCustomizeButtonDisplayed = 1L << 32,
	}
}
