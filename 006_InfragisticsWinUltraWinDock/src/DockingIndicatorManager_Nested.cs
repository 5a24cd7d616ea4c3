/*
 * Holds two nested helpers for the indicator manager: a comparer that orders indicator forms by
 * the integer value of their Position, which the manager uses to sort its list before showing
 * forms, and a read-only snapshot of the visible indicator with a dock target, together with the
 * pane under the cursor and the resolved docked location.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	internal partial class DockingIndicatorManager
	{
		#region DockingIndicatorComparer

		/// <summary>
		/// A <see cref="IComparer"/> implementation used for sorting DockingIndicators.
		/// </summary>
		private class DockingIndicatorComparer : IComparer
		{		
			/// <summary>
			/// Returns an value indicating the predecence of the <paramref name="x"/> to the <paramref name="y"/>.
			/// </summary>
			int IComparer.Compare(Object x, Object y)
			{
				DockingIndicatorFormUntrusted indicatorX = x as DockingIndicatorFormUntrusted;
				DockingIndicatorFormUntrusted indicatorY = y as DockingIndicatorFormUntrusted;

				// Same reference, including two nulls or two objects that are not indicator forms,
				// counts as equal.
				if (indicatorX == indicatorY)
					return 0;

				// Null or non-indicator entries sort ahead of every indicator.
				if (indicatorX == null)
					return -1;

				if (indicatorY == null)
					return 1;

				// Equal positions return 0, and ArrayList.Sort is not stable, so such entries keep
				// no set order.
				return ( (int)indicatorX.Position ).CompareTo( (int)indicatorY.Position);
			}
		}
		#endregion // DockingIndicatorComparer

		#region DockingIndicatorInfo

		/// <summary>
		/// Values are fixed at construction, and ActiveIndicatorInfo builds a new one on each read.
		/// </summary>
		internal class DockingIndicatorInfo
		{
			internal DockingIndicatorInfo(	DockTarget					dockTarget,
									DockingIndicatorPosition	position,
									DockablePaneBase			paneUnderCursor,
									DockedLocation				dockedLocation )
			{
				this.dockTarget		= dockTarget;
				this.position		= position;
				this.paneUnderCursor= paneUnderCursor;
				this.dockedLocation	= dockedLocation;
			}

			internal DockTarget DockTarget 
			{
				get
				{
					return this.dockTarget;
				}
			}

			internal DockedLocation DockedLocation
			{
				get
				{
					return this.dockedLocation;
				}
			}

			internal DockingIndicatorPosition Position
			{
				get
				{
					return this.position;
				}
			}

			internal DockablePaneBase PaneUnderCursor
			{
				get
				{
					return this.paneUnderCursor;
				}
			}

			/// <summary>
			/// Derived from position rather than stored, so it cannot disagree with Position.
			/// </summary>
			internal bool IsCenterIndicator
			{
				get
				{
					return this.position == DockingIndicatorPosition.Center;
				}
			}
		    #region Private Members
		
		    private DockTarget					dockTarget;
		    private DockingIndicatorPosition	position;
		    private DockablePaneBase			paneUnderCursor;
		    private DockedLocation				dockedLocation;
		    #endregion // Private Members		
		}
		#endregion // DockingIndicatorInfo
	}
}
