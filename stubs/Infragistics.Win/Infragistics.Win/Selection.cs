// Stand-in for Infragistics.Win's selection interfaces (ISelectableItem, ISelectionStrategy, ISelectionStrategyFilter), SelectionStrategyExtendedAutoDrag and MouseMessageInfo (vendor base library, not in the tree): only the members this tree calls or implements.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>An item a user can select (a row, a cell, ...).</summary>
	public interface ISelectableItem
	{
	}

	/// <summary>How clicks and drags select items.</summary>
	public interface ISelectionStrategy
	{
	}

	/// <summary>Picks the selection strategy for a clicked item (null for the default one).</summary>
	public interface ISelectionStrategyFilter
	{
		ISelectionStrategy GetSelectionStrategy(ISelectableItem clickedItem);
	}

	/// <summary>Extended selection (Shift and Ctrl extend it) where dragging a selected item starts a drag.</summary>
	public class SelectionStrategyExtendedAutoDrag : ISelectionStrategy
	{
		private readonly ISelectionManager manager;

		public SelectionStrategyExtendedAutoDrag(ISelectionManager manager) { this.manager = manager; }
	}

	/// <summary>A mouse message: the pointer position in client coordinates and the buttons.</summary>
	public struct MouseMessageInfo
	{
		private readonly int x, y;

		public MouseMessageInfo(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public int X { get { return x; } }
		public int Y { get { return y; } }
	}
}
