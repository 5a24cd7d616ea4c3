// Enumerations of the dock library that the dock manager fragment and the main program use.
using System;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Where a dock area pane or a pane is located.</summary>
	public enum DockedLocation
	{
		DockedLeft,
		DockedRight,
		DockedTop,
		DockedBottom,
		Floating,
	}

	/// <summary>A side of the host control.</summary>
	public enum DockedSide
	{
		Left,
		Right,
		Top,
		Bottom,
	}

	/// <summary>The current state of a pane.</summary>
	public enum DockedState
	{
		None,
		Docked,
		Floating,
	}

	/// <summary>Position of a docking indicator.</summary>
	public enum DockingIndicatorPosition
	{
		Left,
		Top,
		Right,
		Bottom,
		Center,
	}

	/// <summary>Which docking indicators are meant.</summary>
	[Flags]
	public enum DockingIndicators
	{
		None = 0,
		Global = 1,
		Central = 2,
		GlobalAndCentral = Global | Central,
	}

	/// <summary>Ids of the events of the dock manager.</summary>
	public enum DockManagerEventIds
	{
		ClosingPane,
		ClosingPanes,
		ClosingPaneWithContext,
		HidingPane,
		DockChangeCanceled,
		DockChangeDeferred,
		DockChange,
		ButtonClick,
		InitializePaneContextMenu,
		PaneActivate,
		PaneDeactivate,
		PaneDisplayed,
		PaneHidden,
		BeforeNavigatorDisplayed,
		InitializeNavigatorItem,
		InitializeNavigatorItemDescription,
		AfterNavigatorClosed,
	}

	/// <summary>Groups of dock manager events.</summary>
	public enum DockManagerEventGroups
	{
		AllEvents,
		BeforeEvents,
		AfterEvents,
	}

	/// <summary>The look of the dock manager's windows.</summary>
	public enum WindowStyle
	{
		Default,
		Standard,
		Windows,
		VSNET,
		VisualStudio2005,
		Office2003,
		Office2007,
		VC6,
		VSNet = VSNET,
	}

	/// <summary>The look of pane captions.</summary>
	public enum CaptionStyle
	{
		Default,
		Standard,
		Windows,
		VSNet,
		VisualStudio2005,
		Office2003,
		Office2007,
		VC6,
	}

	/// <summary>What happens when the mouse hovers over an unpinned tab.</summary>
	public enum UnpinnedTabHoverAction
	{
		Flyout,
		None,
	}

	/// <summary>How a pane being dragged is shown.</summary>
	public enum DragWindowStyle
	{
		Default,
		Outline,
		LayeredWindow,
		OutlineWithIndicators,
		LayeredWindowWithIndicators,
	}

	/// <summary>What kind of change a dock change is.</summary>
	public enum DockChangeType
	{
		Docked,
		Floated,
		Unpinned,
		Pinned,
	}

	/// <summary>How dock areas are laid out.</summary>
	public enum DockAreaLayoutStyle
	{
		Standard,
		FillContainer,
		VisualStudio2003,
	}

	/// <summary>Where caption buttons are aligned.</summary>
	public enum CaptionButtonAlignment
	{
		Default,
		Near,
		Far,
	}

	/// <summary>Speed of the flyout animation.</summary>
	public enum AnimationSpeed
	{
		StandardSpeed,
		Slow,
		Fast,
	}

	/// <summary>Action taken on a double click of a pane caption or tab.</summary>
	public enum PaneDoubleClickAction
	{
		Default,
		None,
		ToggleDockState,
		Close,
	}

	/// <summary>The look of caption grab handles.</summary>
	public enum CaptionGrabHandleStyle
	{
		Default,
		None,
		Standard,
	}

	/// <summary>How a group pane shows its children.</summary>
	public enum ChildPaneStyle
	{
		HorizontalSplit,
		VerticalSplit,
		TabGroup,
		SlidingGroup,
	}

	/// <summary>The area of a pane that is hot tracked.</summary>
	public enum HotTrackPaneArea
	{
		None,
		Caption,
		Tab,
	}

	/// <summary>The buttons of a pane caption.</summary>
	public enum PaneButton
	{
		Close,
		Pin,
		Maximize,
		Minimize,
		Menu,
	}

	/// <summary>The images of pane caption buttons.</summary>
	public enum PaneButtonImage
	{
		Close,
		Pin,
		Unpin,
		Maximize,
		Minimize,
		Restore,
		Menu,
		VCClose,
		VCExpandUp,
		VCExpandDown,
		VCExpandLeft,
		VCExpandRight,
	}

	/// <summary>Where a dragged pane would go.</summary>
	public enum DockTarget
	{
		None,
		Left,
		Right,
		Top,
		Bottom,
		Floating,
		TabbedOrMdiChildren,
	}

	/// <summary>Categories of properties (used when resetting).</summary>
	[Flags]
	public enum PropertyCategories
	{
		None = 0,
		All = -1,
	}

	/// <summary>An edge or corner of a window.</summary>
	public enum BorderEdge
	{
		None,
		Left,
		Top,
		Right,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
	}
}
