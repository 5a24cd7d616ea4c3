using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDock
{
	#region PaneEventArgs

	/// <summary>
	/// EventArgs class for events that pertain to a specific <see cref="DockablePaneBase"/>.
	/// </summary>
	/// <seealso cref="CancelablePaneEventArgs"/>
	public class PaneEventArgs : System.EventArgs
	{
		// Member Variables
		//
		private DockablePaneBase pane = null;

		/// <summary>
		/// PaneEventArgs class constructor.
		/// </summary>
		/// <param name="pane">The pane the event pertains to.</param>
		public PaneEventArgs( DockablePaneBase pane )
		{
			// The pane is stored as given; a null value is not rejected.
			this.pane = pane;
		}

		/// <summary>
		/// The pane the event pertains to.
		/// </summary>
		public DockablePaneBase Pane
		{
			get
			{
				return this.pane;
			}
		}
	}

	#endregion // PaneEventArgs

	#region ControlPaneEventArgs

	/// <summary>
	/// EventArgs class for events that pertain to a specific <see cref="DockableControlPane"/>.
	/// </summary>
	public class ControlPaneEventArgs : System.EventArgs
	{
		// Member Variables
		//
		private DockableControlPane pane = null;

		/// <summary>
		/// ControlPaneEventArgs class constructor.
		/// </summary>
		/// <param name="pane">The pane the event pertains to.</param>
		public ControlPaneEventArgs( DockableControlPane pane )
		{
			// The pane is stored as given; a null value is not rejected.
			this.pane = pane;
		}

		/// <summary>
		/// The pane the event pertains to.
		/// </summary>
		public DockableControlPane Pane
		{
			get
			{
				return this.pane;
			}
		}
	}

	#endregion // ControlPaneEventArgs

	#region CancelablePaneEventArgs

	/// <summary>
	/// EventArgs class for 'Before' events that pertain to a specific <see cref="DockablePaneBase"/>.
	/// </summary>
	public class CancelablePaneEventArgs : System.ComponentModel.CancelEventArgs
	{
		// Member Variables
		//
		private DockablePaneBase pane = null;

		/// <summary>
		/// CancelablePaneEventArgs class constructor.
		/// </summary>
		/// <param name="pane">The pane the event pertains to.</param>
		public CancelablePaneEventArgs( DockablePaneBase pane )
		{

			// The pane is stored as given; Cancel starts as false from CancelEventArgs.
			this.pane = pane;
		}

		/// <summary>
		/// The pane the event pertains to.
		/// </summary>
		public DockablePaneBase Pane
		{
			get
			{
				return this.pane;
			}
		}
	}

	#endregion // CancelablePaneEventArgs

	#region PaneButtonEventArgs

	/// <summary>
	/// EventArgs class for events that pertain to a specific <see cref="Pane"/> and 
	/// <see cref="PaneButton"/>.
	/// </summary>
	public class PaneButtonEventArgs : System.EventArgs
	{
		// Member Variables
		//
		private PaneButton button;
		private DockablePaneBase pane;

		/// <summary>
		/// PaneButtonEventArgs class constructor.
		/// </summary>
		/// <param name="pane">The <see cref="Pane"/> the event pertains to.</param>
		/// <param name="button">The <see cref="PaneButton"/> the event pertains to.</param>
		public PaneButtonEventArgs( DockablePaneBase pane, PaneButton button )
		{
			// Both values are stored as given; neither is checked for null.
			this.pane = pane;
			this.button = button;
		}

		/// <summary>
		/// The <see cref="PaneButton"/> the event pertains to.
		/// </summary>
		public PaneButton Button
		{
			get
			{
				return this.button;
			}
		}

		/// <summary>
		/// The <see cref="Pane"/> the event pertains to.
		/// </summary>
		public DockablePaneBase Pane
		{
			get
			{
				return this.pane;
			}
		}
	}

	#endregion // PaneButtonEventArgs

	#region CancelablePaneButtonEventArgs

	/// <summary>
	/// EventArgs class for 'Before' events that pertain to a specific <see cref="Pane"/> and 
	/// <see cref="PaneButton"/>.
	/// </summary>
	public class CancelablePaneButtonEventArgs : System.ComponentModel.CancelEventArgs
	{
		// Member Variables
		//
		private PaneButton button;
		private DockablePaneBase pane;

		/// <summary>
		/// CancelablePaneEventArgs class constructor.
		/// </summary>
		/// <param name="pane">The <see cref="Pane"/> the event pertains to.</param>
		/// <param name="button">The <see cref="PaneButton"/> the event pertains to.</param>
		public CancelablePaneButtonEventArgs( DockablePaneBase pane, PaneButton button )
		{
			// Both values are stored as given; neither is checked for null.
			this.pane = pane;
			this.button = button;
		}

		/// <summary>
		/// The <see cref="PaneButton"/> the event pertains to.
		/// </summary>
		public PaneButton Button
		{
			get
			{
				return this.button;
			}
		}

		/// <summary>
		/// The <see cref="Pane"/> the event pertains to.
		/// </summary>
		public DockablePaneBase Pane
		{
			get
			{
				return this.pane;
			}
		}
	}

	#endregion // CancelablePaneButtonEventArgs

	#region PanesEventArgs

	/// <summary>
	/// EventArgs class for events that pertain to an array of <see cref="DockablePaneBase"/>
	/// objects.
	/// </summary>
	public class PanesEventArgs : System.EventArgs
	{
		// Member Variables
		//
		private DockablePaneBase[] panes = null;		

		/// <summary>
		/// PanesEventArgs class Constructor.
		/// </summary>
		/// <param name="panes">An array of panes the event pertains to.</param>
		public PanesEventArgs( DockablePaneBase[] panes )
		{
			// The array reference is kept, so changes made through Panes are seen by the raiser as
			// well.
			this.panes = panes;
		}

		/// <summary>
		/// An array of panes the event pertains to.
		/// </summary>
		public DockablePaneBase[] Panes
		{
			get
			{
				return this.panes;
			}
		}
	}

	#endregion // PanesEventArgs

	#region CancelablePanesEventArgs

	/// <summary>
	/// EventArgs class for 'Before' events that pertain to an array of <see cref="DockablePaneBase"/>
	/// objects.
	/// </summary>
	public class CancelablePanesEventArgs : System.ComponentModel.CancelEventArgs
	{
		// Member Variables
		//
		private DockablePaneBase[] panes = null;		

		/// <summary>
		/// CancelablePanesEventArgs class Constructor.
		/// </summary>
		/// <param name="panes">An array of panes the event pertains to.</param>
		public CancelablePanesEventArgs( DockablePaneBase[] panes )
		{
			// The array reference is kept, so handlers and the raiser share one array.
			this.panes = panes;
		}

		/// <summary>
		/// An array of panes the event pertains to.
		/// </summary>
		public DockablePaneBase[] Panes
		{
			get
			{
				return this.panes;
			}
		}
	}

	#endregion // CancelablePanesEventArgs

	#region InitializePaneEventArgs

	/// <summary>
	/// EventArgs class for the <b>InitializePane</b> event.
	/// </summary>
	public class InitializePaneEventArgs : System.EventArgs
	{
		// Member Variables
		//
		private DockablePaneBase	pane = null;
		private bool				createdAutomatically = false;

		/// <summary>
		/// InitializePaneEventArgs class Constructor.
		/// </summary>
		/// <param name="pane">The pane to be initialized.</param>
		/// <param name="createdAutomatically">True if the pane has been created automatically by the dock - in which case, the Key property is either an automatically generated unique number or a unique GUID.</param>
		public InitializePaneEventArgs( DockablePaneBase pane, bool createdAutomatically )
		{
			// Both values are stored as given; the pane is not checked for null.
			this.pane = pane;
			this.createdAutomatically = createdAutomatically;
		}

		/// <summary>
		/// The pane to be initialized. In addition to normal initialization, at least either ContainerControl or ContainerControlKey property must be initialized for all panes. If this is not the case then exceptions will be thrown when the pane is being restored.
		/// </summary>
		public DockablePaneBase Pane
		{
			get
			{
				return this.pane;
			}
		}

		/// <summary>
		/// True if the pane has been created automatically by the dock - in which case, the Key property is either an automatically generated unique number or a unique GUID.
		/// </summary>
		public bool CreatedAutomatically
		{
			get
			{
				return this.createdAutomatically;
			}
		}
	}

	#endregion // InitializePaneEventArgs

	#region BeforeDockChangeEventArgs

	/// <summary>
	/// EventArgs class for the the <b>BeforeDockChange</b> event.
	/// </summary>
	public class BeforeDockChangeEventArgs : CancelablePaneEventArgs
	{
		// Member Variables
		//
		private DockedLocation	newLocation;
		private DockChangeType	changeType;
		private DockableGroupPane parent;
		private int				newIndex;

		/// <summary>
		/// BeforeDockChangeEventArgs class Consructor.
		/// </summary>
		/// <param name="newLocation">The new docked location for the pane.</param>
		/// <param name="changeType">The DockChangeType for the pane.</param>
		/// <param name="parent">The <see cref="DockableGroupPane"/> where the pane will be placed.</param>
		/// <param name="newIndex">The newIndex for the pane.</param>
		/// <param name="pane">The <see cref="DockablePaneBase"/> that will be changing position.</param>
		public BeforeDockChangeEventArgs( DockedLocation newLocation, DockChangeType changeType, 
										  DockableGroupPane parent, int newIndex, DockablePaneBase pane )
			: base( pane )
		{
			// The pane goes to the cancelable base; these values describe the proposed target
			// position.
			this.newLocation	= newLocation;
			this.changeType		= changeType;
			this.parent			= parent;
			this.newIndex		= newIndex;
		}

		/// <summary>
		///  The new docked location for the pane.
		/// </summary>
		public DockedLocation NewDockedLocation
		{
			get
			{
				return this.newLocation;
			}
		}

		/// <summary>
		/// The DockChangeType for the pane.
		/// </summary>
		public DockChangeType ChangeType
		{
			get
			{
				return this.changeType;
			}
		}

		/// <summary>
		///  The <see cref="DockableGroupPane"/> where the pane will be placed.
		/// </summary>
		public DockableGroupPane Parent
		{
			get
			{
				return this.parent;
			}
		}

		/// <summary>
		/// The new index for the pane.
		/// </summary>
		public int NewIndex
		{
			get
			{
				return this.newIndex;
			}
		}
	}

	#endregion // BeforeDockChangeEventArgs

	#region CancelableControlPaneEventArgs

	/// <summary>
	/// EventArgs class for 'Before' events that pertain to a specific <see cref="DockableControlPane"/>.
	/// </summary>
	public class CancelableControlPaneEventArgs : System.ComponentModel.CancelEventArgs
	{
		// Member Variables
		//
		private DockableControlPane pane = null;

		/// <summary>
		/// CancelablePaneEventArgs class constructor.
		/// </summary>
		/// <param name="pane">The pane the event pertains to.</param>
		public CancelableControlPaneEventArgs( DockableControlPane pane )
		{
			// The pane is stored as given; a null value is not rejected.
			this.pane = pane;
		}

		/// <summary>
		/// The pane the event pertains to.
		/// </summary>
		public DockableControlPane Pane
		{
			get
			{
				return this.pane;
			}
		}
	}

	#endregion // CancelableControlPaneEventArgs

	#region PaneDisplayedEventArgs

	/// <summary>
	/// EventArgs class that pertains to the <b>PaneDisplayed</b> event.
	/// </summary>
	public class PaneDisplayedEventArgs : ControlPaneEventArgs
	{
		/// <summary>
		/// PaneDisplayedEventArgs class constructor.
		/// </summary>
		/// <param name="pane"></param>
		public PaneDisplayedEventArgs( DockableControlPane pane ) : base( pane )
		{
		}
	}

	#endregion // PaneDisplayedEventArgs

	#region PaneHiddenEventArgs

	/// <summary>
	/// EventArgs class that pertains to the <b>PaneHidden</b> event.
	/// </summary>
	public class PaneHiddenEventArgs : ControlPaneEventArgs
	{
		/// <summary>
		/// PaneHiddenEventArgs class constructor.
		/// </summary>
		/// <param name="pane"></param>
		public PaneHiddenEventArgs( DockableControlPane pane ) : base( pane )
		{
		}
	}

	#endregion // PaneHiddenEventArgs
}
