/*
 * Holds the keyboard mappings for the explorer bar control and answers whether an action is
 * permitted in a given state. LoadDefaultMappings builds a fixed table of entries, each pairing a
 * key with an UltraExplorerBarAction, two UltraExplorerBarStates bitmasks and two SpecialKeys
 * arguments, and appends them in table order. CreateActionStateMappingsCollection supplies the
 * base class with a separate per-action table of state masks. IsActionAllowed scans the loaded
 * entries and reports whether any entry for an action accepts a state bitmask, testing the masks
 * bitwise. The indexer, enumerator, CopyTo and IsActionAllowed each call VerifyMappingsAreLoaded
 * before touching the list, and a nested enumerator gives foreach a typed Current.
 */
using System;
using Infragistics.Shared;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// A strongly-typed, <see cref="DisposableObjectCollectionBase"/>-derived, collection of <see cref="UltraExplorerBarKeyActionMapping"/> objects.
	/// </summary>
	[Serializable()]
	public class UltraExplorerBarKeyActionMappingsCollection : KeyActionMappingsBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of a <b>UltraExplorerBarKeyActionMappingsCollection</b>
		/// </summary>
		public UltraExplorerBarKeyActionMappingsCollection() : base( 75 )
		{
		}

		#endregion // Constructor

		#region LoadDefaultMappings

		/// <summary>
		/// Loads the default <see cref="UltraExplorerBarKeyActionMapping"/> Instances withthe <see cref="UltraExplorerBarKeyActionMappingsCollection"/>
		/// </summary>
		public override void LoadDefaultMappings()
		{
			// The table is grouped by key: Up, Down, PageUp, PageDown, Enter and Space, Escape,
			// Home, Tab, End, F2, Right, Left. Most keys appear several times, with entries
			// differing in action, state flags or the two trailing modifier arguments. For
			// example, Keys.Up has four entries. The two ActivateAndCheck entries for Up are told
			// apart only by which of the last two arguments carries SpecialKeys.Ctrl. State flags
			// joined with | form a single bitmask per argument. A 0 in a state position adds no
			// condition once tested the way IsActionAllowed does, because any state ANDed with 0
			// is 0.
			UltraExplorerBarKeyActionMapping[] defaultMappings = new UltraExplorerBarKeyActionMapping[] 
			{
					new UltraExplorerBarKeyActionMapping( Keys.Up, UltraExplorerBarAction.ActivatePreviousGroupOrItem,									UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode,  UltraExplorerBarStates.ActiveGroupOrItemExists, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Up, UltraExplorerBarAction.ActivateAndCheckPreviousGroupOrItem,							UltraExplorerBarStates.InEditMode,													UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode,  SpecialKeys.Ctrl, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Up, UltraExplorerBarAction.ActivateAndCheckLastItemInPreviousGroup,						UltraExplorerBarStates.InEditMode,													UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode,   0, SpecialKeys.Ctrl ),
					new UltraExplorerBarKeyActionMapping( Keys.Up, UltraExplorerBarAction.ActivatePreviousGroup,											UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.OutlookNavigationPaneMode | UltraExplorerBarStates.QuickCustomizeButtonActive, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Down, UltraExplorerBarAction.ActivateNextGroupOrItem,									UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveGroupOrItemExists, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Down, UltraExplorerBarAction.ActivateAndCheckNextGroupOrItem,							UltraExplorerBarStates.InEditMode,													UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode,  SpecialKeys.Ctrl, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Down, UltraExplorerBarAction.ActivateAndCheckFirstItemInNextGroup,							UltraExplorerBarStates.InEditMode,													UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode,   0, SpecialKeys.Ctrl ),
					new UltraExplorerBarKeyActionMapping( Keys.Down, UltraExplorerBarAction.ActivateQuickCustomizeButton,								UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.OutlookNavigationPaneMode | UltraExplorerBarStates.ActiveGroupIsLastActivateableGroup, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Down, UltraExplorerBarAction.DoNothing,													UltraExplorerBarStates.InEditMode,										UltraExplorerBarStates.OutlookNavigationPaneMode | UltraExplorerBarStates.QuickCustomizeButtonActive, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageUp, UltraExplorerBarAction.ScrollPageUp,												UltraExplorerBarStates.InEditMode,					UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ListbarMode | UltraExplorerBarStates.ActiveItemIsFirstCurrentlyVisibleItemInGroup, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageUp, UltraExplorerBarAction.ScrollPageUp,												UltraExplorerBarStates.InEditMode,				UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.ExplorerBarMode | UltraExplorerBarStates.ActiveGroupOrItemIsFirstCurrentlyVisibleGroupOrItem, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageUp, UltraExplorerBarAction.ScrollPageUpThenActivateAndCheckFirstVisibleGroupOrItem,	UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.ActiveGroupOrItemIsFirstCurrentlyVisibleGroupOrItem | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageUp, UltraExplorerBarAction.ActivateAndCheckFirstCurrentlyVisibleGroupOrItem,			UltraExplorerBarStates.ActiveGroupOrItemIsFirstCurrentlyVisibleGroupOrItem | UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageUp, UltraExplorerBarAction.ActivateFirstCurrentlyVisibleItem,							UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ListbarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageUp, UltraExplorerBarAction.ActivateFirstCurrentlyVisibleGroupOrItem,					UltraExplorerBarStates.ActiveGroupOrItemIsFirstCurrentlyVisibleGroupOrItem | UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.ExplorerBarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageDown, UltraExplorerBarAction.ScrollPageDown,											UltraExplorerBarStates.InEditMode,					UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ListbarMode | UltraExplorerBarStates.ActiveItemIsLastCurrentlyVisibleItemInGroup, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageDown, UltraExplorerBarAction.ScrollPageDown,											UltraExplorerBarStates.InEditMode,				UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.ExplorerBarMode | UltraExplorerBarStates.ActiveGroupOrItemIsLastCurrentlyVisibleGroupOrItem, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageDown, UltraExplorerBarAction.ScrollPageDownThenActivateAndCheckLastVisibleGroupOrItem,	UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.ActiveGroupOrItemIsLastCurrentlyVisibleGroupOrItem | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageDown, UltraExplorerBarAction.ActivateLastCurrentlyVisibleItem,							UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveItemExists, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageDown, UltraExplorerBarAction.ActivateLastCurrentlyVisibleGroupOrItem,			UltraExplorerBarStates.ActiveGroupOrItemIsLastCurrentlyVisibleGroupOrItem | UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.ExplorerBarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.PageDown, UltraExplorerBarAction.ActivateAndCheckLastCurrentlyVisibleGroupOrItem,			UltraExplorerBarStates.ActiveGroupOrItemIsLastCurrentlyVisibleGroupOrItem | UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Enter, UltraExplorerBarAction.ClickActiveGroup,											UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveGroupIsSelected,				UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ListbarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Enter, UltraExplorerBarAction.ClickActiveGroup,											UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveGroupIsSelected,	UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.OutlookNavigationPaneMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Enter, UltraExplorerBarAction.ClickActiveGroup,											UltraExplorerBarStates.InEditMode,			UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ExplorerBarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Enter, UltraExplorerBarAction.ClickActiveGroup,											UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Enter, UltraExplorerBarAction.ClickActiveItem,												UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveItemExists, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Space, UltraExplorerBarAction.ClickActiveItem,												UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveItemIsStateButton,	UltraExplorerBarStates.ActiveItemExists, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Enter, UltraExplorerBarAction.ExitEditMode,													0,				UltraExplorerBarStates.InEditMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Enter, UltraExplorerBarAction.DisplayQuickCustomizeMenu,									UltraExplorerBarStates.InEditMode,		UltraExplorerBarStates.OutlookNavigationPaneMode | UltraExplorerBarStates.QuickCustomizeButtonActive, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Enter, UltraExplorerBarAction.CloseNavigationPaneFlyoutCommit,								UltraExplorerBarStates.InEditMode,						UltraExplorerBarStates.NavigationPaneFlyoutVisible, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Space, UltraExplorerBarAction.ClickActiveGroup,											UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveGroupIsSelected,	UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ListbarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Space, UltraExplorerBarAction.ClickActiveGroup,											UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveGroupIsSelected,	UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.OutlookNavigationPaneMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Space, UltraExplorerBarAction.ClickActiveGroup,											UltraExplorerBarStates.InEditMode,				UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ExplorerBarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Space, UltraExplorerBarAction.DisplayQuickCustomizeMenu,									UltraExplorerBarStates.InEditMode, 		UltraExplorerBarStates.OutlookNavigationPaneMode | UltraExplorerBarStates.QuickCustomizeButtonActive, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Space, UltraExplorerBarAction.CloseNavigationPaneFlyoutCommit,							UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveItemIsStateButton, 		UltraExplorerBarStates.NavigationPaneFlyoutVisible, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Space, UltraExplorerBarAction.CheckActiveItem,												UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ActiveItemIsStateButton, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Escape, UltraExplorerBarAction.ExitEditMode,												0,				UltraExplorerBarStates.InEditMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Escape, UltraExplorerBarAction.CloseNavigationPaneFlyoutCancel,								UltraExplorerBarStates.InEditMode,		UltraExplorerBarStates.NavigationPaneFlyoutVisible, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Home, UltraExplorerBarAction.ActivateFirstGroup,											UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode,   UltraExplorerBarStates.ActiveGroupExists, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Home, UltraExplorerBarAction.ActivateFirstGroup,											UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode,   0,  0, SpecialKeys.Shift ),
					new UltraExplorerBarKeyActionMapping( Keys.Home, UltraExplorerBarAction.ActivateFirstItemInSameGroup,									UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveItemIsFirstItemInGroup,		UltraExplorerBarStates.ActiveItemExists, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Home, UltraExplorerBarAction.ActivateAndCheckFirstItemInSameGroup,							UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveItemIsFirstItemInGroup,			UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, SpecialKeys.Ctrl, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Home, UltraExplorerBarAction.ActivateAndCheckFirstGroup,									UltraExplorerBarStates.InEditMode,   UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, SpecialKeys.Ctrl ),
					new UltraExplorerBarKeyActionMapping( Keys.Home, UltraExplorerBarAction.ActivateGroupContainingActiveItem,							UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode,   UltraExplorerBarStates.ActiveItemIsFirstItemInGroup | UltraExplorerBarStates.ActiveItemExists, 0, 0 ),

					//(TAB) first tab-able group or item when none is active
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.ActivateFirstGroupOrItem,										UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveGroupOrItemExists,		UltraExplorerBarStates.ActivateableGroupOrItemExists, SpecialKeys.Shift, 0 ),

					//(TAB) next tab-stop from active group or item
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.TabNextFromActiveGroupOrItem,									UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode,		UltraExplorerBarStates.CanTabNextFromActiveGroupOrItem, SpecialKeys.Shift, 0 ),

					//(SHIFT + TAB) previous tab-stop from active group or item
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.TabPreviousFromActiveGroupOrItem,								UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode,		UltraExplorerBarStates.CanTabPreviousFromActiveGroupOrItem, 0, SpecialKeys.Shift ),

					//(SHIFT + TAB) last tab-able group or item when none is active
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.ActivateLastGroupOrItem,										UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveGroupOrItemExists,		UltraExplorerBarStates.ActivateableGroupOrItemExists, 0, SpecialKeys.Shift ),
					
					//(TAB) next item in same group
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.ActivateAndCheckNextGroupOrItem,							UltraExplorerBarStates.ActiveItemIsLastItemInGroup | UltraExplorerBarStates.InEditMode,						UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, SpecialKeys.Shift, 0 ),
					//(TAB) at last item in group: first item in same group
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.ActivateAndCheckFirstItemInSameGroup,							UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ActiveItemIsLastItemInGroup | UltraExplorerBarStates.VisualStudio2005ToolboxMode, SpecialKeys.Shift, 0 ),					
					//(TAB) from the group header: first item in same group
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.ActivateAndCheckFirstItemInSameGroup,							UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, SpecialKeys.Shift, 0 ),
					
					//(SHIFT + TAB) previous item in same group
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.ActivateAndCheckPreviousGroupOrItem,					UltraExplorerBarStates.ActiveItemIsFirstItemInGroup | UltraExplorerBarStates.InEditMode,									UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, SpecialKeys.Shift ),
					//(SHIFT + TAB) from first item in group: last item in same group
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.ActivateAndCheckLastItemInSameGroup,					UltraExplorerBarStates.InEditMode,			UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ActiveItemIsFirstItemInGroup | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, SpecialKeys.Shift ),
					//(SHIFT + TAB) from the group header: last item in same group
					new UltraExplorerBarKeyActionMapping( Keys.Tab, UltraExplorerBarAction.ActivateAndCheckLastItemInSameGroup,					UltraExplorerBarStates.InEditMode,			UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, SpecialKeys.Shift ),


					new UltraExplorerBarKeyActionMapping( Keys.End, UltraExplorerBarAction.ActivateLastGroup,											UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.LastGroupIsSelected,	UltraExplorerBarStates.ActiveItemIsLastItemInGroup | UltraExplorerBarStates.ListbarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.End, UltraExplorerBarAction.ActivateLastItemInLastGroup,									UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ActiveItemIsLastItemInGroup | UltraExplorerBarStates.ExplorerBarMode, SpecialKeys.Shift, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.End, UltraExplorerBarAction.ActivateLastItemInLastGroup,									UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ExplorerBarMode,  0, SpecialKeys.Shift ),
					new UltraExplorerBarKeyActionMapping( Keys.End, UltraExplorerBarAction.ActivateLastItemInLastGroup,									UltraExplorerBarStates.ActiveGroupExpanded | UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ExplorerBarMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.End, UltraExplorerBarAction.ActivateLastItemInLastGroup,									UltraExplorerBarStates.InEditMode,   UltraExplorerBarStates.ListbarMode | UltraExplorerBarStates.LastGroupIsSelected, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.End, UltraExplorerBarAction.ActivateLastItemInSameGroup,									UltraExplorerBarStates.VisualStudio2005ToolboxMode | UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveItemIsLastItemInGroup,			UltraExplorerBarStates.ActiveGroupOrItemExists, SpecialKeys.Shift, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.End, UltraExplorerBarAction.ActivateAndCheckLastItemInSameGroup,						UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveItemIsLastItemInGroup,			UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, SpecialKeys.Ctrl, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.End, UltraExplorerBarAction.ActivateAndCheckLastGroup,										UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.LastGroupIsSelected,	UltraExplorerBarStates.ActivateableGroupOrItemExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, SpecialKeys.Ctrl ),

					new UltraExplorerBarKeyActionMapping( Keys.F2, UltraExplorerBarAction.EditActiveGroup,													0,					UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ActiveGroupOrItemIsEditable, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.F2, UltraExplorerBarAction.EditActiveItem,													0,					UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ActiveGroupOrItemIsEditable, 0, 0 ),

					new UltraExplorerBarKeyActionMapping( Keys.Right, UltraExplorerBarAction.ActivateNextGroup,														UltraExplorerBarStates.ActiveGroupIsLastGroup | UltraExplorerBarStates.InEditMode,			UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ExplorerBarMode | UltraExplorerBarStates.IsMultiColumn, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Right, UltraExplorerBarAction.ActivateNextGroup,														UltraExplorerBarStates.ActiveItemIsInLastGroup | UltraExplorerBarStates.GroupFollowingActiveItemGroupExpanded | UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ExplorerBarMode | UltraExplorerBarStates.IsMultiColumn, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Right, UltraExplorerBarAction.ActivateNextGroup,														UltraExplorerBarStates.InEditMode | UltraExplorerBarStates.ActiveGroupIsLastActivateableGroup,						UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.OutlookNavigationPaneMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Right, UltraExplorerBarAction.ActivateFirstItemInNextGroup,												UltraExplorerBarStates.ActiveItemIsInLastGroup | UltraExplorerBarStates.InEditMode,			UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.GroupFollowingActiveItemGroupExpanded | UltraExplorerBarStates.ExplorerBarMode | UltraExplorerBarStates.IsMultiColumn, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Right, UltraExplorerBarAction.ActivateQuickCustomizeButton,											UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.OutlookNavigationPaneMode | UltraExplorerBarStates.ActiveGroupIsLastActivateableGroup, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Right, UltraExplorerBarAction.DisplayQuickCustomizeMenu,												UltraExplorerBarStates.InEditMode, 		UltraExplorerBarStates.OutlookNavigationPaneMode | UltraExplorerBarStates.QuickCustomizeButtonActive, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Right, UltraExplorerBarAction.ClickActiveGroup,											UltraExplorerBarStates.ActiveGroupExpanded | UltraExplorerBarStates.InEditMode, UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, 0 ),
					
					new UltraExplorerBarKeyActionMapping( Keys.Left, UltraExplorerBarAction.ActivatePreviousGroup,														UltraExplorerBarStates.ActiveGroupIsFirstGroup | UltraExplorerBarStates.InEditMode,			UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ExplorerBarMode | UltraExplorerBarStates.IsMultiColumn, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Left, UltraExplorerBarAction.ActivatePreviousGroup,														UltraExplorerBarStates.ActiveItemIsInFirstGroup | UltraExplorerBarStates.GroupPreceedingActiveItemGroupExpanded | UltraExplorerBarStates.InEditMode,	UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.ExplorerBarMode | UltraExplorerBarStates.IsMultiColumn, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Left, UltraExplorerBarAction.ActivatePreviousGroup,														UltraExplorerBarStates.InEditMode,				UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.OutlookNavigationPaneMode, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Left, UltraExplorerBarAction.ActivatePreviousGroup,														UltraExplorerBarStates.InEditMode,				UltraExplorerBarStates.OutlookNavigationPaneMode | UltraExplorerBarStates.QuickCustomizeButtonActive, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Left, UltraExplorerBarAction.ActivateFirstItemInPreviousGroup,											UltraExplorerBarStates.ActiveItemIsInFirstGroup | UltraExplorerBarStates.InEditMode,			UltraExplorerBarStates.ActiveItemExists | UltraExplorerBarStates.GroupPreceedingActiveItemGroupExpanded | UltraExplorerBarStates.ExplorerBarMode | UltraExplorerBarStates.IsMultiColumn, 0, 0 ),
					new UltraExplorerBarKeyActionMapping( Keys.Left, UltraExplorerBarAction.ClickActiveGroup,												UltraExplorerBarStates.InEditMode,				UltraExplorerBarStates.ActiveGroupExists | UltraExplorerBarStates.ActiveGroupExpanded | UltraExplorerBarStates.VisualStudio2005ToolboxMode, 0, 0 ),
				};

			// Entries are appended one at a time in array order, so the collection's order matches
			// the table above. Nothing here removes entries already present, so the defaults are
			// added after whatever the collection holds. A second call adds the full set again,
			// and duplicates are not detected. IsActionAllowed only needs one passing entry per
			// action, so extra copies do not change its answer. They do add to Count and to the
			// length of every scan.
			for ( int i = 0; i < defaultMappings.Length; i++ )
				this.Add( defaultMappings[i] );
		}

		#endregion // LoadDefaultMappings

		#region Base Class Overrides (CreateActionStateMappingCollection)

		/// <summary>
		/// Creates a new ActionStateMappingsCollection that contains the various actions,
		/// and if they are allowed in the various states
		/// </summary>
		/// <remarks>
		/// <p class="body">Some actions are always allowed (no states to check) and as a result 
		/// the requiredState and the disallowedState are equal to zero.</p>
		/// <p class="body">For actions that are disallowed when a certain state is set, the disallowedState will be
		/// mapped to the state to check for and the requiredState will be set to none.</p>
		/// </remarks>
		protected override KeyActionMappingsBase.ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			// This is a second table, separate from the key entries, with one row per action and
			// two state masks. The masks are cast to long so that flag values are passed as plain
			// bit patterns, the same width IsActionAllowed uses. Per the remarks above, a row with
			// both masks zero, such as ScrollPageUp or DoNothing, has nothing to check. Most rows
			// carry a flag in only one position, for example ActivateNextItem with
			// ActiveItemExists, or ActivateFirstCurrentlyVisibleItem with
			// ActiveItemIsFirstCurrentlyVisibleItemInGroup. The last three rows,
			// CloseNavigationPaneFlyoutCommit, CloseNavigationPaneFlyoutCancel and
			// CheckActiveItem, carry a flag in both positions. Some actions here, such as
			// ScrollToTop and ActivateNextItem, have no entry in the default key table.
			UltraExplorerBarKeyActionMappingsCollection.ActionStateMapping[] stateMappings = new UltraExplorerBarKeyActionMappingsCollection.ActionStateMapping[]
			{
				// Misc Actions
				new  ActionStateMapping( UltraExplorerBarAction.ScrollPageUp,				0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ScrollPageDown,				0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ScrollToTop,				0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ScrollToBottom,				0,			0 ),
				
				// Group/Item Activation Actions
				new  ActionStateMapping( UltraExplorerBarAction.ActivateGroupContainingActiveItem,	0,				(long)UltraExplorerBarStates.ActiveItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstGroup,					0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastGroup,					0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateNextGroup,					0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivatePreviousGroup,				0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateNextItem,					0,				(long)UltraExplorerBarStates.ActiveItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivatePreviousItem,				0,				(long)UltraExplorerBarStates.ActiveItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateNextGroupOrItem,			0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivatePreviousGroupOrItem,		0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstItemInFirstGroup,		0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstItemInActiveGroup,		0,			(long)UltraExplorerBarStates.ActiveGroupExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstItemInSameGroup,		0,				(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstItemInNextGroup,		0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstItemInPreviousGroup,	0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastItemInLastGroup,		0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastItemInActiveGroup,		0,			(long)UltraExplorerBarStates.ActiveGroupExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastItemInSameGroup,		0,				(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastItemInNextGroup,		0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastItemInPreviousGroup,	0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstGroupOrItem,			0,			(long)UltraExplorerBarStates.ActivateableGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastGroupOrItem,			0,			(long)UltraExplorerBarStates.ActivateableGroupOrItemExists ),		
				
				// Tabbing Actions
				new  ActionStateMapping( UltraExplorerBarAction.TabPreviousFromActiveGroupOrItem,	0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.TabNextFromActiveGroupOrItem,		0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
								
				// Clicking/Editing/Focusing Actions
				new  ActionStateMapping( UltraExplorerBarAction.ClickActiveGroup,					0,			(long)UltraExplorerBarStates.ActiveGroupExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ClickActiveItem,					0,			(long)UltraExplorerBarStates.ActiveItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.EditActiveGroup,					0,			(long)UltraExplorerBarStates.ActiveGroupExists ),
				new  ActionStateMapping( UltraExplorerBarAction.EditActiveItem,						0,			(long)UltraExplorerBarStates.ActiveItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ExitEditMode,						0,				(long)UltraExplorerBarStates.InEditMode ),
					// Category Actions
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstCurrentlyVisibleItem,	(long)UltraExplorerBarStates.ActiveItemIsFirstCurrentlyVisibleItemInGroup,						0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastCurrentlyVisibleItem,	(long)UltraExplorerBarStates.ActiveItemIsLastCurrentlyVisibleItemInGroup,						0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateFirstCurrentlyVisibleGroupOrItem,	(long)UltraExplorerBarStates.ActiveGroupOrItemIsFirstCurrentlyVisibleGroupOrItem,		0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateLastCurrentlyVisibleGroupOrItem,	(long)UltraExplorerBarStates.ActiveGroupOrItemIsLastCurrentlyVisibleGroupOrItem,						0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateQuickCustomizeButton,		0,			(long)UltraExplorerBarStates.QuickCustomizeButtonDisplayed ),
				new  ActionStateMapping( UltraExplorerBarAction.DisplayQuickCustomizeMenu,			0,			(long)UltraExplorerBarStates.QuickCustomizeButtonDisplayed ),
				new  ActionStateMapping( UltraExplorerBarAction.DoNothing,							0,			0 ),
				
				// VS2005 Toolbox Keyboard Navigation Actions
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckNextGroupOrItem,		0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckPreviousGroupOrItem,	0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckFirstItemInNextGroup,	0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckLastItemInPreviousGroup, 0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckFirstItemInSameGroup,	0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckLastItemInSameGroup,	0,			(long)UltraExplorerBarStates.ActiveGroupOrItemExists ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckLastGroup,			0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckFirstGroup,			0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ScrollPageUpThenActivateAndCheckFirstVisibleGroupOrItem, 0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ScrollPageDownThenActivateAndCheckLastVisibleGroupOrItem, 0,			0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckFirstCurrentlyVisibleGroupOrItem,(long)UltraExplorerBarStates.ActiveGroupOrItemIsFirstCurrentlyVisibleGroupOrItem,	0 ),
				new  ActionStateMapping( UltraExplorerBarAction.ActivateAndCheckLastCurrentlyVisibleGroupOrItem, (long)UltraExplorerBarStates.ActiveGroupOrItemIsLastCurrentlyVisibleGroupOrItem,	0 ),

				// Navigation Pane Flyout
				new  ActionStateMapping( UltraExplorerBarAction.CloseNavigationPaneFlyoutCommit,	(long)UltraExplorerBarStates.InEditMode,	(long)UltraExplorerBarStates.NavigationPaneFlyoutVisible ),
				new  ActionStateMapping( UltraExplorerBarAction.CloseNavigationPaneFlyoutCancel,	(long)UltraExplorerBarStates.InEditMode,	(long)UltraExplorerBarStates.NavigationPaneFlyoutVisible ),
				new  ActionStateMapping( UltraExplorerBarAction.CheckActiveItem,					(long)UltraExplorerBarStates.InEditMode,	(long)UltraExplorerBarStates.ActiveItemIsStateButton ),
			};
			// A fresh array and a fresh collection are built on every call, so each call returns
			// its own instance. Changes to one returned collection are not seen in another. The
			// rows are handed over in the order listed above.
			return new KeyActionMappingsBase.ActionStateMappingsCollection( stateMappings );
		}

		#endregion // Base Class Overrides (CreateActionStateMappingCollection)

		#region Indexer

		/// <summary>
		/// Indexer for the collection. Allows you to access the items by an index and also set the item in the specified index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns>The item at the specfied index</returns>
		public UltraExplorerBarKeyActionMapping this[int index]
		{
			// The getter is the path IsActionAllowed uses to read each entry. The load check
			// therefore also runs once per element while that method scans.
			get
			{
				// This runs before the list is touched, so the getter goes through the same check
				// as the setter, GetEnumerator, CopyTo and IsActionAllowed. Placing the check
				// after GetItem would read the list before it runs.
				this.VerifyMappingsAreLoaded();

				// GetItem returns the stored element as a base type. The cast gives callers the
				// typed mapping with ActionCode, StateRequired and StateDisallowed. An element of
				// any other type would make the cast throw InvalidCastException rather than return
				// null.
				return ( UltraExplorerBarKeyActionMapping ) this.GetItem( index );
			}

			// The setter replaces an existing slot rather than inserting. Count does not change,
			// and the previous entry at that index is dropped from the collection. A replacement
			// changes what IsActionAllowed sees for both the old and the new entry's action.
			set
			{
				// The same check as the getter runs first, so a write is never the first access to
				// an unchecked list. Because this runs before the assignment, an index that is
				// valid only after the check resolves against the checked list.
				this.VerifyMappingsAreLoaded();

				// The write goes straight to the underlying list and bypasses Add, so it takes
				// whatever index rules that list applies. The value is stored as given; this
				// setter does not inspect it or its flags before storing.
				this.List[ index ] = value;
			}
		}

		#endregion // Indexer

		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator that can iterate through the collection.
		/// </summary>
		/// <returns>An <see cref="UltraExplorerBarKeyActionMappingEnumerator"/> instance.</returns>
		public UltraExplorerBarKeyActionMappingEnumerator GetEnumerator()
		{
			// C# foreach picks up this public method by pattern when the variable's static type is
			// this collection. The loop then gets the typed enumerator and its typed Current
			// instead of object. The check runs once, when enumeration starts, not on each step.
			this.VerifyMappingsAreLoaded();

			// Each call creates a new enumerator bound to this collection, so separate loops keep
			// separate positions. The enumerator holds a reference to the collection, not a copy.
			return new UltraExplorerBarKeyActionMappingEnumerator( this );
		}

		#endregion // GetEnumerator

		#region IsActionAllowed

		/// <summary>
		/// Determines whether the specified actionCode is allowed 
		/// </summary>
		/// <param name="actionCode">The action code</param>
		/// <param name="currentState">The current state to check</param>
		public bool IsActionAllowed( UltraExplorerBarAction actionCode, UltraExplorerBarStates currentState )
		{
			// The check also runs through the indexer on every loop pass below; this call makes
			// sure Count is read only after it has run.
			this.VerifyMappingsAreLoaded();

			// The scan is linear over all entries, whatever key they belong to, because only
			// ActionCode is compared. An empty collection skips the loop and returns false. The
			// scan stops at the first entry that passes, so later entries for the same action are
			// never tested. Order therefore affects how long the scan takes, not its result.
			for ( int i = 0; i < this.Count; i++ )
			{
				// Reading through the typed indexer gives access to ActionCode and the two state
				// masks without a cast here.
				UltraExplorerBarKeyActionMapping item = this[ i ];

				// The three nested ifs act as one AND. The action must match, every bit in
				// StateRequired must be set in currentState, and no bit in StateDisallowed may be
				// set. For example, take StateRequired = ActiveItemExists |
				// ActiveGroupOrItemIsEditable and StateDisallowed = InEditMode. If currentState
				// holds only ActiveItemExists, the AND yields ActiveItemExists, which is not equal
				// to the required mask, so the entry fails. If it holds both flags plus
				// InEditMode, the first test passes but state AND InEditMode is nonzero, so the
				// entry still fails. Zero masks make both tests pass for any state.
				if ( item.ActionCode == actionCode )
					if ( (( long ) currentState & ( long ) item.StateRequired ) == ( long ) item.StateRequired )
						if ( (( long ) currentState & ( long ) item.StateDisallowed ) == 0 )
							return true;
			}


			// False means either no entry carries actionCode, or every entry that does failed a
			// mask test. With only the defaults loaded, ScrollToTop returns false for every state,
			// because no key entry uses it. The zero masks it has in the state table are not
			// consulted here.
			return false;
		}

		#endregion // IsActionAllowed

		#region CopyTo

		/// <summary>
		/// Copy the <see cref="UltraExplorerBarKeyActionMappingsCollection"/> values to one-dimensional System.Array instance &quot;target&quot;, starting at index &quot;index&quot;.
		/// </summary>
		/// <param name="array">One-dimensional System.Array instance that is the destination of the values copied from UltraExplorerBarKeyActionMappingsCollection</param>
		/// <param name="index">Index in &quot;target&quot; where copying begins</param>
		public void CopyTo( UltraExplorerBarKeyActionMapping[] array, int index )
		{
			// The check runs before copying, so the destination array receives the list as it
			// stands after that check.
			this.VerifyMappingsAreLoaded();

			// The base. prefix sends the call to the base class's CopyTo and not back to this
			// typed overload. Elements land in array starting at index, in collection order. Range
			// and length checks are left to that base implementation.
			base.CopyTo( array, index );
		}

		#endregion //CopyTo

		#region UltraExplorerBarKeyActionMappingEnumerator Class
		/// <summary>
		/// A typed enumerator class for the object collection.
		/// </summary>
		public class UltraExplorerBarKeyActionMappingEnumerator : DisposableObjectEnumeratorBase
		{
			#region Constructor
			/// <summary>
			/// Initializes a new instance of <see cref="UltraExplorerBarKeyActionMappingEnumerator"/>.
			/// </summary>
			/// <param name="mappings">The UltraExplorerBarKeyActionMappingsCollection upon which to enumerate.</param>
			public UltraExplorerBarKeyActionMappingEnumerator( UltraExplorerBarKeyActionMappingsCollection mappings )
				: base( mappings )
			{
			}
			#endregion
			#region Current
			/// <summary>
			/// Gets the current object in the collection.
			/// </summary>
			public UltraExplorerBarKeyActionMapping Current
			{
				// The explicit cast to IEnumerator is needed to reach the interface's Current
				// supplied by the base enumerator. Writing this.Current would resolve to this
				// property itself and recurse without end. The result is then cast to the mapping
				// type, so an element of any other type would throw InvalidCastException here.
				get { return ( UltraExplorerBarKeyActionMapping )( ( System.Collections.IEnumerator )this ).Current; }
			}
			#endregion
		}
		#endregion
	}
}
