// Stand-in for Infragistics.Win.ISelectionManager (vendor base library, not in the tree).
// Members: those 002's RecordGrid.RecordSelector implements and calls on the grid's own selection manager;
// every implementer (the grid stand-in, 005's UltraExplorerBar) must provide them.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public interface ISelectionManager
	{
		bool ActivateItem(ISelectableItem item);
		bool SelectItem(ISelectableItem item, bool keepExistingItems);
		bool UnselectItem(ISelectableItem item, bool keepExistingItems);
		bool SelectRange(ISelectableItem item, bool keepExistingItems);
		bool UnselectRange(ISelectableItem item, bool keepExistingItems);
		void SetPivotItem(ISelectableItem pivotItem, bool snaking);
		ISelectableItem GetPivotItem(ISelectableItem clickedItem);
		bool IsMaxSelectedItemsExceeded(ISelectableItem newItem);
		void ClearInitialSelection();
		void SetInitialSelection(ISelectableItem item);
		void TranslateItem(ref ISelectableItem item);
		bool OnDragStart(ISelectableItem clickedItem, Point screenPos);
		void OnDragMove(ref MouseMessageInfo mouseInfo);
		void OnDragEnd(bool cancelled);
		void OnMouseUp(ref MouseMessageInfo mouseInfo);
		ISelectionStrategy GetSelectionStrategy(ISelectableItem newItem);
		bool IsItemSelectableWithCurrentSelection(ISelectableItem item);
		Control GetControl();
		ISelectableItem ItemNearestPoint(Point p, ISelectableItem startItem);
		void DoDragScrollVertical(int delta);
		void DoDragScrollHorizontal(int delta);
		bool DoesDragNeedScrollVertical(Point screenPos, ref int delta);
		bool DoesDragNeedScrollHorizontal(Point screenPos, ref int delta);
		void EnterSnakingMode(ISelectableItem item);
	}
}
