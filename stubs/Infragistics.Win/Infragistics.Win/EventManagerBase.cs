// Stand-in for Infragistics.Win.EventManagerBase (vendor base library, not in the tree): only the members this tree calls.
// Keeps, per event index, whether the event is enabled and how many times it is being processed.
using System;

namespace Infragistics.Win
{
	public abstract class EventManagerBase
	{
		private readonly bool[] enabled;
		private readonly int[] inProgress;
		private bool allEventsEnabled = true;

		protected EventManagerBase( int eventCount )
		{
			this.enabled = new bool[ eventCount ];
			this.inProgress = new int[ eventCount ];
			for ( int i = 0; i < eventCount; i++ )
				this.enabled[ i ] = true;
		}

		/// <summary>False turns every event off, whatever its own setting.</summary>
		public bool AllEventsEnabled
		{
			get { return this.allEventsEnabled; }
			set { this.allEventsEnabled = value; }
		}

		protected bool InProgress( int eventIndex )
		{
			return this.inProgress[ eventIndex ] > 0;
		}

		protected bool IsEnabled( int eventIndex )
		{
			return this.allEventsEnabled && this.enabled[ eventIndex ];
		}

		/// <summary>True when every event of the group is enabled.</summary>
		protected bool IsEnabled( int[] eventIndexes )
		{
			foreach ( int i in eventIndexes )
			{
				if ( !this.IsEnabled( i ) )
					return false;
			}
			return true;
		}

		protected void SetEnabled( int eventIndex, bool enable )
		{
			this.enabled[ eventIndex ] = enable;
		}

		protected void SetEnabled( int[] eventIndexes, bool enable )
		{
			foreach ( int i in eventIndexes )
				this.enabled[ i ] = enable;
		}

		protected void IncrementInProgress( int eventIndex )
		{
			this.inProgress[ eventIndex ]++;
		}

		protected void DecrementInProgress( int eventIndex )
		{
			if ( this.inProgress[ eventIndex ] > 0 )
				this.inProgress[ eventIndex ]--;
		}
	}
}
