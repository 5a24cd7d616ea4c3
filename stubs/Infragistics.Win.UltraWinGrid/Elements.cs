// Stand-in for the UI elements of the grid library Infragistics.Win.UltraWinGrid (RowUIElement, RowSelectorUIElement, RowColRegionIntersectionUIElement, and the grid's main element; vendor library, not in the tree): only the members this tree calls.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The grid's main element: finds the element under a point.</summary>
	internal class GridUIElement : UIElement
	{
		private readonly UltraGridBase grid;

		public GridUIElement(UltraGridBase grid) : base(grid, null) { this.grid = grid; }

		/// <summary>The element under a client point: a cell, a row selector, or the empty area.</summary>
		public override UIElement ElementFromPoint(Point point)
		{
			DataGridView.HitTestInfo hit = grid.HitTest(point.X, point.Y);
			if (hit.RowIndex < 0)
				return hit.Type == DataGridViewHitTestType.None ? new RowColRegionIntersectionUIElement(this) : null;
			UltraGridRow row = grid.RowFromGridRow(grid.BaseRows[hit.RowIndex]);
			if (row == null)
				return null;
			RowUIElement rowElement = new RowUIElement(this, row);
			rowElement.Rect = grid.GetRowDisplayRectangle(hit.RowIndex, false);
			if (hit.Type == DataGridViewHitTestType.RowHeader)
			{
				RowSelectorUIElement selector = new RowSelectorUIElement(rowElement);
				selector.Rect = new Rectangle(rowElement.Rect.Left, rowElement.Rect.Top, grid.RowHeadersWidth, rowElement.Rect.Height);
				return selector;
			}
			if (hit.Type == DataGridViewHitTestType.Cell)
			{
				UltraGridColumn column = grid.ColumnFromGridColumn(grid.BaseColumns[hit.ColumnIndex]);
				if (column != null)
				{
					UIElement cellElement = new UIElement(rowElement, row.Cells[column]);
					cellElement.Rect = grid.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
					return cellElement;
				}
			}
			return rowElement;
		}
	}

	/// <summary>The element of a row.</summary>
	public class RowUIElement : UIElement
	{
		private readonly UltraGridRow row;

		public RowUIElement(UIElement parent, UltraGridRow row) : base(parent, row) { this.row = row; }

		public UltraGridRow Row { get { return row; } }
	}

	/// <summary>The element of a row selector (the box at the left of a row).</summary>
	public class RowSelectorUIElement : UIElement
	{
		public RowSelectorUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>The empty area of the grid below and right of the rows.</summary>
	public class RowColRegionIntersectionUIElement : UIElement
	{
		public RowColRegionIntersectionUIElement(UIElement parent) : base(parent) { }
	}
}
