// Event handler delegates and the navigator event arguments of the dock library.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDock
{
	public delegate void PaneEventHandler( object sender, PaneEventArgs e );
	public delegate void ControlPaneEventHandler( object sender, ControlPaneEventArgs e );
	public delegate void PanesEventHandler( object sender, PanesEventArgs e );
	public delegate void CancelablePaneEventHandler( object sender, CancelablePaneEventArgs e );
	public delegate void CancelablePanesEventHandler( object sender, CancelablePanesEventArgs e );
	public delegate void CancelableControlPaneEventHandler( object sender, CancelableControlPaneEventArgs e );
	public delegate void PaneButtonEventHandler( object sender, PaneButtonEventArgs e );
	public delegate void CancelablePaneButtonEventHandler( object sender, CancelablePaneButtonEventArgs e );
	public delegate void BeforeDockChangeEventHandler( object sender, BeforeDockChangeEventArgs e );
	public delegate void InitializePaneEventHandler( object sender, InitializePaneEventArgs e );
	public delegate void PaneDisplayedEventHandler( object sender, PaneDisplayedEventArgs e );
	public delegate void PaneHiddenEventHandler( object sender, PaneHiddenEventArgs e );
	public delegate void BeforeNavigatorDisplayedHandler( object sender, BeforeNavigatorDisplayedEventArgs e );
	public delegate void InitializeNavigatorItemHandler( object sender, InitializeNavigatorItemEventArgs e );
	public delegate void InitializeNavigatorItemDescriptionHandler( object sender, InitializeNavigatorItemDescriptionEventArgs e );
	public delegate void AfterNavigatorClosedHandler( object sender, AfterNavigatorClosedEventArgs e );

	/// <summary>Arguments of the BeforeNavigatorDisplayed event; setting Cancel keeps the navigator from showing.</summary>
	public class BeforeNavigatorDisplayedEventArgs : CancelEventArgs
	{
	}

	/// <summary>Arguments of the AfterNavigatorClosed event.</summary>
	public class AfterNavigatorClosedEventArgs : EventArgs
	{
		public static readonly AfterNavigatorClosedEventArgs Instance = new AfterNavigatorClosedEventArgs();
	}

	/// <summary>Arguments of the InitializeNavigatorItem event.</summary>
	public class InitializeNavigatorItemEventArgs : EventArgs
	{
		private readonly ValueListItem item;
		private readonly bool isMdiChild;

		public InitializeNavigatorItemEventArgs( ValueListItem item, bool isMdiChild )
		{
			this.item = item;
			this.isMdiChild = isMdiChild;
		}

		public ValueListItem Item { get { return this.item; } }
		public bool IsMdiChild { get { return this.isMdiChild; } }
	}

	/// <summary>Arguments of the InitializeNavigatorItemDescription event.</summary>
	public class InitializeNavigatorItemDescriptionEventArgs : InitializeNavigatorItemEventArgs
	{
		public InitializeNavigatorItemDescriptionEventArgs( ValueListItem item, bool isMdiChild ) : base( item, isMdiChild )
		{
		}
	}

	/// <summary>Text and tooltip shown in the navigator's description area for an item.</summary>
	internal class NavigatorItemDescriptionInfo
	{
		public string Header;
		public string Body;
		public bool HasFinalValues;

		public NavigatorItemDescriptionInfo( string header, string body )
		{
			this.Header = header;
			this.Body = body;
		}
	}
}
