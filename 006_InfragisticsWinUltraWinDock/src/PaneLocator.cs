/*
 * Finds the dock pane and UI element under a point for the dock manager, with filters that leave
 * out kinds of windows and panes. The caller sets the Include flags, which stay in effect between
 * searches, then calls FindPaneElement with a point and a control and pane to ignore. That call
 * clears the previous result and has the manager walk its elements, handing each to a cached
 * callback that applies the filters and returns true to stop at the first match. After the search,
 * Pane and Element give the match, or null, and IsCursorOverSplitterBar reports a splitter hit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Used by the UltraDockManager to find panes.
	/// </summary>
	internal class PaneLocator
	{
		#region Member Variables

		private DockablePaneBase	locatedPane			= null;
		private UIElement			locatedElement		= null;
		private Control				controlToIgnore		= null;
		private DockablePaneBase	paneToIgnore		= null;
		private UltraDockManager	manager				= null;

		/// <summary>
		/// Built once on first use and reused for every search.
		/// </summary>
		private UltraDockManager.FindElementHandler findPaneHandler = null;

		private bool	includeFloating			= true;
		private bool	includeAutoHide			= true;
		private bool	includeControlPanes		= true;
		private bool	includeUnpinnedTabAreas = true;
		private bool	includeSplitterBars		= true;

		// A splitter bar will not be found, but this flag, if tested after
		// FindPane(), can be used to determine if the cursor was over a 
		// splitter bar.
		//
		private bool	isCursorOverSplitterBar = false;

		#endregion // Member Variables

		#region Constructors

		internal PaneLocator( UltraDockManager manager )
		{
			this.manager = manager;
		}

		#endregion // Constructors

		#region IncludeFloatingPanes

		internal bool IncludeFloatingPanes
		{
			get { return this.includeFloating; }
			set { this.includeFloating = value; }
		}

		#endregion	// IncludeFloatingPanes

		#region IncludeAutoHideControl

		internal bool IncludeAutoHideControl
		{
			get { return this.includeAutoHide; }
			set { this.includeAutoHide = value; }
		}

		#endregion // IncludeAutoHideControl

		#region IncludeControlPane

		internal bool IncludeControlPanes
		{
			get { return this.includeControlPanes; }
			set { this.includeControlPanes = value; }
		}

		#endregion // IncludeControlPane

		#region IncludeUnpinnedTabAreas

		internal bool IncludeUnpinnedTabAreas
		{
			get { return this.includeUnpinnedTabAreas; }
			set { this.includeUnpinnedTabAreas = value; }
		}

		#endregion // IncludeUnpinnedTabAreas

		#region IncludeSplitterBars

		internal bool IncludeSplitterBars
		{
			get { return this.includeSplitterBars; }
			set { this.includeSplitterBars = value; }
		}

		#endregion	// IncludeSplitterBars

		#region IsCursorOverSplitterBar

		internal bool IsCursorOverSplitterBar
		{
			get { return this.isCursorOverSplitterBar; }
		}

		#endregion // IsCursorOverSplitterBar

		#region Pane

		internal DockablePaneBase Pane
		{
			get { return this.locatedPane; }
		}

		#endregion // Pane

		#region Element

		internal UIElement Element
		{
			get { return this.locatedElement; }
		}

		#endregion // Element

		#region FindPaneElement

		/// <summary>
		/// The results are reset first, so a search that matches nothing leaves Pane and Element
		/// null instead of keeping the last result.
		/// </summary>
		internal void FindPaneElement( Point pt, Control controlToIgnore, DockablePaneBase paneToIgnore )
		{
			this.locatedPane			= null;
			this.locatedElement			= null;
			this.isCursorOverSplitterBar = false;
			this.controlToIgnore		= controlToIgnore;
			this.paneToIgnore			= paneToIgnore ;
						
			this.manager.ElementFromPoint( pt, this.FindPaneHandler );
		}

		#endregion // FindPaneElement

		#region FindPaneHandler

		private UltraDockManager.FindElementHandler FindPaneHandler
		{
			get
			{
				if (null == this.findPaneHandler)
					this.findPaneHandler = new UltraDockManager.FindElementHandler( FindPaneElement );

				return this.findPaneHandler;
			}
		}

		// Return true to stop.
		//
		#endregion // FindPaneHandler

		#region FindPaneElement

		private bool FindPaneElement( Control control, UIElement element, Point pt )
		{
			// When splitter bars are excluded, hitting one ends the whole search with no pane and
			// sets the splitter flag; when they are included, splitter elements go through the
			// normal checks. Returning false skips this element and lets the search continue.
			if (false == this.IncludeSplitterBars
				&& element is PaneSplitterUIElementBase )
			{
				this.isCursorOverSplitterBar = true;
				return true;
			}
			
			if ( control == this.controlToIgnore )
				return false;

			if ( false == this.includeAutoHide && control is AutoHideControl )
				return false;
			
			if ( false == this.includeFloating && control is FloatingWindowContainer )
				return false;

			if ( false == this.includeControlPanes && control is DockableWindow )
				return false;

			if ( false == this.IncludeUnpinnedTabAreas && control is UnpinnedTabArea )
				return false;

			// Elements with no DockablePaneBase context are skipped.
			DockablePaneBase pane = element.GetContext( typeof(DockablePaneBase), true ) as DockablePaneBase;

			if ( null == pane )
				return false;

			// The ignored pane is still accepted when the hit is on its tab item or tab button, so
			// its own tab can be found.
			if ( pane == this.paneToIgnore
				&& null == element.GetAncestor(typeof(Infragistics.Win.UltraWinTabs.TabItemUIElement)) 
				&& null == element.GetAncestor(typeof(Infragistics.Win.UltraWinTabs.TabItemButtonUIElement)) )
				return false;

			if ( pane.IsUnpinned && false == this.includeAutoHide )
				return false;
			
			// A dock area whose only visible control pane is inside the ignored pane is skipped.
			if ( pane is DockAreaPane && 1 == pane.DockAreaPane.GetVisibleControlPaneCount() &&
				 pane.DockAreaPane.Contains( this.paneToIgnore, true ))
				return false;

			// When the ignored pane is a group, the panes inside it are skipped as well.
			if ( this.paneToIgnore is DockableGroupPane && ((DockableGroupPane)this.paneToIgnore).Contains( pane, true ) )
				return false;

			// These pane-level checks add to the control-type checks above, applying the same
			// flags to the pane's own state and type.
			if ( false == this.includeFloating && DockedState.Floating == pane.DockedState )
				return false;

			if ( false == this.includeControlPanes && pane is DockableControlPane )
				return false;

			this.locatedElement	= element;
			this.locatedPane	= pane;

			// Found 
			//
			return true;
		}

		#endregion // FindPaneElement
	}
}
