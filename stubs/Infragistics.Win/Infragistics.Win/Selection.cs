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
		ISelectionManager SelectionManager { get; }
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

		public ISelectionManager SelectionManager { get { return manager; } }
	}

	/// <summary>A mouse message: the pointer position in client coordinates and the buttons.</summary>
	public struct MouseMessageInfo
	{
		private readonly int x, y;
		private readonly MouseButtons buttons;

		public MouseMessageInfo(int x, int y, MouseButtons buttons)
		{
			this.x = x;
			this.y = y;
			this.buttons = buttons;
		}

		public int X { get { return x; } }
		public int Y { get { return y; } }
		public MouseButtons Buttons { get { return buttons; } }
	}
}
