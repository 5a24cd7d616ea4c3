using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Class that provides additional functionality related to managing events in an <see cref="UltraDockManager"/>.
	/// </summary>
	public class DockEventManager : EventManagerBase
	{
		// We need to maintain arrays of eventIndexes for creating groups.  We only need to
		// create them once so we will make them static.
		//
		private static int[] beforeEventIndexes = null;
		/// <summary>
		/// Both index arrays are built lazily on first use and shared by every instance; the build
		/// can run twice under concurrent access, but each run yields the same contents.
		/// </summary>
		private static int[] afterEventIndexes = null;

		/// <summary>
		/// The UltraDockManager referenced by the DockEventManager.
		/// </summary>
		private UltraDockManager manager;

		/// <summary>
		/// Constructor for the DockEventManager.  Will create an array of booleans large enough to accomodate all of the 
		/// DockManagerEventIds as elements and initialze them all to true.
		/// </summary>
		/// <exception cref="System.ArgumentNullException"/>
		/// <param name="manager">The UltraDockManager</param>
		public DockEventManager( UltraDockManager manager )
			: base( System.Enum.GetValues( typeof( DockManagerEventIds ) ).Length )
		{
			// The event count comes from the enum length, so each DockManagerEventIds value must
			// map to an index below that count.
			if ( null == manager )
				throw new ArgumentNullException( SR.GetString("LE_V2_Exception_29") );

			this.manager = manager;
		}

		/// <summary>
		/// The UltraDockManager associated with the EventManager instance.
		/// </summary>
		public UltraDockManager DockManager 
		{
			get
			{
				return this.manager;
			}
		}

		/// <summary>
		/// Indicates whether an event is currently being processed.
		/// </summary>
		/// <param name="eventid">The DockManagerEventId to check currently fired status for.</param>
		/// <returns>True if the indicated event is currently being processed, false otherwise.</returns>
		public bool InProgress( DockManagerEventIds eventid )
		{
			return base.InProgress( (int)eventid );
		}

		/// <summary>
		/// Indicates whether an event is enabled.
		/// </summary>
		/// <param name="eventid">The event to check for enabled status.</param>
		/// <returns>True if the event is enabled, false otherwise.</returns>
		public bool IsEnabled( DockManagerEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );
		}

		/// <summary>
		/// Sets the enabled status of an event.  Note that this does not affect the AllEventsEnabled setting.
		/// A disabled event will still not fire even if AllEventsEnabled is true.  Synonymous with 
		/// SetEventEnabled( DockManagerEventIds eventid, bool enabled ).
		/// </summary>
		/// <param name="eventid">The event for which to set the enabled status.</param>
		/// <param name="enabled">The boolean indicating whether the event should be enabled (true) or disabled (false).</param>
		public void SetEnabled( DockManagerEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		/// <summary>
		/// Indicates whether a group of events is enabled.  In this case the group is defined in the 
		/// DockManagerEventGroups enum which contains either all, before or after type events.
		/// </summary>
		/// <param name="group">The group to check for enabled condition.</param>
		/// <returns>True if the group is enabled, false for all other cases.</returns>
		public bool IsEnabled( DockManagerEventGroups group )
		{
			// Group queries go through the base class's array overloads; any value not listed
			// returns false.
			switch ( group )
			{
				case DockManagerEventGroups.AllEvents:
					return this.AllEventsEnabled;

				case DockManagerEventGroups.BeforeEvents:
					return this.IsEnabled( this.BeforeEventIndexes );

				case DockManagerEventGroups.AfterEvents:
					return this.IsEnabled( this.AfterEventIndexes );

				default:
					return false;
			}
		}

		/// <summary>
		/// Sets the enabled status of a group of events.  In this case the group is defined in the 
		/// DockManagerEventGroups enum and can contain all, before or after type events.
		/// </summary>
		/// <param name="group">The group to set the enabled status for.</param>
		/// <param name="enabled">The boolean indicating whether the group should be enabled (true) or disabled (false).</param>
		public void SetEnabled( DockManagerEventGroups group, bool enabled )
		{
			// Unknown group values are ignored and change nothing.
			switch ( group )
			{
				case DockManagerEventGroups.AllEvents:
					this.AllEventsEnabled = enabled;
					break;

				case DockManagerEventGroups.BeforeEvents:
					this.SetEnabled( this.BeforeEventIndexes, enabled );
					break;

				case DockManagerEventGroups.AfterEvents:
					this.SetEnabled( this.AfterEventIndexes, enabled );
					break;
			}
		}

		/// <summary>
		/// A read only property that will return an array of event indexes that appropriately identify all
		/// of the after events for the DockManager.
		/// </summary>
		protected int[] AfterEventIndexes
		{
			get
			{
				if ( null == DockEventManager.afterEventIndexes )
				{
					// Changing this list alters which events the AfterEvents group enables or
					// disables.
					DockEventManager.afterEventIndexes =
						new int[] 
					{
						(int)DockManagerEventIds.InitializePaneContextMenu,
						(int)DockManagerEventIds.DockChange,
						(int)DockManagerEventIds.ButtonClick,
						(int)DockManagerEventIds.PaneDisplayed,
						(int)DockManagerEventIds.PaneHidden
					};
				}

				return DockEventManager.afterEventIndexes;
			}
		}

		/// <summary>
		/// A read only property that will return an array of event indexes that appropriately identify all
		/// of the before events for the DockManager.
		/// </summary>
		protected int[] BeforeEventIndexes
		{
			get
			{
				if ( null == DockEventManager.beforeEventIndexes )
				{
					// Changing this list alters which events the BeforeEvents group enables or
					// disables.
					DockEventManager.beforeEventIndexes =
						new int[] 
					{
						(int)DockManagerEventIds.ClosingPane,
						(int)DockManagerEventIds.ClosingPanes,
						(int)DockManagerEventIds.ClosingPaneWithContext,
						(int)DockManagerEventIds.DockChangeCanceled,
						(int)DockManagerEventIds.DockChangeDeferred,
						(int)DockManagerEventIds.HidingPane,
						
					};
				}

				return DockEventManager.beforeEventIndexes;
			}
		}

		internal void IncrementInProgress( DockManagerEventIds eventid )
		{
			// Each call should be matched by a DecrementInProgress for the same event, so
			// InProgress returns to false.
			base.IncrementInProgress( (int)eventid );
		}

		/// <summary>
		/// Reduces the number of times that an event is being processed by one.
		/// </summary>
		/// <param name="eventid">The DockManagerEventId identifying the event being processed.</param>
		internal void DecrementInProgress( DockManagerEventIds eventid )
		{
			base.DecrementInProgress( (int)eventid );
		}

		internal bool CanFireEvent( DockManagerEventIds eventid )
		{
			// Both AllEventsEnabled and the per-event flag must be set for the event to fire.
			return this.AllEventsEnabled && this.IsEnabled( eventid );
		}
	}
}
