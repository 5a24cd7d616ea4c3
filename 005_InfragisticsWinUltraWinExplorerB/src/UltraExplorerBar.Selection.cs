using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// The UltraExplorerBar as a selection manager: one group or item is active at a time, clicking a
	/// group selects it, and nothing is dragged or scrolled.
	/// </summary>
	public partial class UltraExplorerBar
	{
		private ISelectableItem pivotItem;

		// True when the item is a group of this control or an item of one of its groups.
		private bool Owns( ISelectableItem item )
		{
			UltraExplorerBarGroup group = item as UltraExplorerBarGroup;
			return group != null ? this.groups.Contains( group ) : this.GetGroupOf( item as UltraExplorerBarItem ) != null;
		}

		bool ISelectionManager.ActivateItem( ISelectableItem item )
		{
			if ( !this.Owns( item ) )
				return false;

			this.activeGroup = item as UltraExplorerBarGroup;
			this.activeItem = item as UltraExplorerBarItem;
			this.Invalidate();
			return true;
		}

		bool ISelectionManager.SelectItem( ISelectableItem item, bool keepExistingItems )
		{
			UltraExplorerBarGroup group = item as UltraExplorerBarGroup;

			if ( group == null )
				return ( (ISelectionManager)this ).ActivateItem( item );

			if ( !this.groups.Contains( group ) )
				return false;

			this.selectedGroup = group;
			this.Invalidate();
			return true;
		}

		bool ISelectionManager.UnselectItem( ISelectableItem item, bool keepExistingItems )
		{
			if ( item == null || item != this.selectedGroup )
				return false;

			this.selectedGroup = null;
			this.Invalidate();
			return true;
		}

		// One group or item at a time: a range is its last item.
		bool ISelectionManager.SelectRange( ISelectableItem item, bool keepExistingItems )
		{
			return ( (ISelectionManager)this ).SelectItem( item, keepExistingItems );
		}

		bool ISelectionManager.UnselectRange( ISelectableItem item, bool keepExistingItems )
		{
			return ( (ISelectionManager)this ).UnselectItem( item, keepExistingItems );
		}

		void ISelectionManager.SetPivotItem( ISelectableItem pivotItem, bool snaking )
		{
			this.pivotItem = pivotItem;
		}

		ISelectableItem ISelectionManager.GetPivotItem( ISelectableItem clickedItem )
		{
			return this.pivotItem;
		}

		// Selecting replaces the selection, so it never grows past one.
		bool ISelectionManager.IsMaxSelectedItemsExceeded( ISelectableItem newItem )
		{
			return false;
		}

		// No range selection starts from an initial selection.
		void ISelectionManager.ClearInitialSelection()
		{
		}

		void ISelectionManager.SetInitialSelection( ISelectableItem item )
		{
		}

		void ISelectionManager.TranslateItem( ref ISelectableItem item )
		{
		}

		// Groups and items are not dragged.
		bool ISelectionManager.OnDragStart( ISelectableItem clickedItem, Point screenPos )
		{
			return false;
		}

		void ISelectionManager.OnDragMove( ref MouseMessageInfo mouseInfo )
		{
		}

		void ISelectionManager.OnDragEnd( bool cancelled )
		{
		}

		void ISelectionManager.OnMouseUp( ref MouseMessageInfo mouseInfo )
		{
		}

		// Null: the default strategy.
		ISelectionStrategy ISelectionManager.GetSelectionStrategy( ISelectableItem newItem )
		{
			return null;
		}

		bool ISelectionManager.IsItemSelectableWithCurrentSelection( ISelectableItem item )
		{
			return this.Owns( item );
		}

		Control ISelectionManager.GetControl()
		{
			return this;
		}

		// The shown group or item whose row lies nearest to the point (in client coordinates).
		ISelectableItem ISelectionManager.ItemNearestPoint( Point p, ISelectableItem startItem )
		{
			ISelectableItem nearest = null;
			int nearestDistance = int.MaxValue;

			foreach ( KeyValuePair<object, Rectangle> entry in this.GetLayout() )
			{
				int distance = p.Y < entry.Value.Top ? entry.Value.Top - p.Y : p.Y >= entry.Value.Bottom ? p.Y - entry.Value.Bottom + 1 : 0;

				if ( distance < nearestDistance )
				{
					nearest = (ISelectableItem)entry.Key;
					nearestDistance = distance;
				}
			}

			return nearest;
		}

		// The control does not scroll.
		void ISelectionManager.DoDragScrollVertical( int delta )
		{
		}

		void ISelectionManager.DoDragScrollHorizontal( int delta )
		{
		}

		bool ISelectionManager.DoesDragNeedScrollVertical( Point screenPos, ref int delta )
		{
			return false;
		}

		bool ISelectionManager.DoesDragNeedScrollHorizontal( Point screenPos, ref int delta )
		{
			return false;
		}

		void ISelectionManager.EnterSnakingMode( ISelectableItem item )
		{
		}
	}
}
