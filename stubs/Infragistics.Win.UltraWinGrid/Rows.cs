// Stand-in for the row and cell classes of the grid library Infragistics.Win.UltraWinGrid (UltraGridRow, UltraGridGroupByRow, RowsCollection, UltraGridCell, CellsCollection; vendor library, not in the tree): only the members this tree calls.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>A row of the grid: one item of the data source, shown by a row of the grid.</summary>
	public class UltraGridRow : ISelectableItem
	{
		private readonly UltraGridBase grid;
		private DataGridViewRow gridRow;
		private CellsCollection cells;
		private Appearance appearance, cellAppearance, rowSelectorAppearance;
		private bool hidden, filteredOut, disposed, expanded = true;

		internal UltraGridRow(UltraGridBase grid, DataGridViewRow gridRow)
		{
			this.grid = grid;
			this.gridRow = gridRow;
		}

		public UltraGridBand Band { get { return grid.DisplayLayout.Bands[0]; } }
		internal UltraGridBase Grid { get { return grid; } }
		public RowsCollection ParentCollection { get { return grid.Rows; } }
		/// <summary>The row this row is under (null: the grid shows one level of rows).</summary>
		public virtual UltraGridRow ParentRow { get { return null; } }
		public int Index { get { return ParentCollection.IndexOf(this); } }
		public object ListObject { get { return gridRow != null ? gridRow.DataBoundItem : null; } }
		public CellsCollection Cells { get { return cells ?? (cells = new CellsCollection(this)); } }
		/// <summary>The child bands of the row (none: the grid shows one level of rows).</summary>
		public UltraGridChildBand[] ChildBands { get { return new UltraGridChildBand[0]; } }
		public bool DataChanged { get; internal set; }
		public bool Disposed { get { return disposed; } }
		public bool IsFilterRow { get { return false; } }
		/// <summary>Whether the column filters leave the row out; reading it tests the row again, as the grid does.</summary>
		public bool IsFilteredOut { get { grid.FilterRow(this); return filteredOut; } }
		public bool Expanded { get { return expanded; } set { expanded = value; } }

		public bool Hidden
		{
			get { return hidden; }
			set { hidden = value; UpdateVisible(); }
		}

		/// <summary>True when the row does not show (hidden or filtered out).</summary>
		public bool HiddenResolved { get { return hidden || filteredOut; } }

		public bool Selected
		{
			get { return gridRow != null && gridRow.Selected; }
			set { if (gridRow != null && gridRow.Visible) gridRow.Selected = value; }
		}

		public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; Invalidate(); } }
		public Appearance CellAppearance { get { return cellAppearance ?? (cellAppearance = new Appearance()); } set { cellAppearance = value; Invalidate(); } }
		public Appearance RowSelectorAppearance { get { return rowSelectorAppearance ?? (rowSelectorAppearance = new Appearance()); } set { rowSelectorAppearance = value; Invalidate(); } }

		/// <summary>Redraws the row, or sets it up again.</summary>
		public void Refresh(RefreshRow action)
		{
			if (action == RefreshRow.FireInitializeRow)
				grid.RaiseInitializeRow(this, true);
			Invalidate();
		}

		/// <summary>Sizes the row to its contents.</summary>
		public void PerformAutoSize()
		{
			if (gridRow != null && gridRow.Index >= 0)
				grid.AutoResizeRow(gridRow.Index);
		}

		internal DataGridViewRow GridRow { get { return gridRow; } set { gridRow = value; disposed = false; UpdateVisible(); } }
		internal Appearance AppearanceIfSet { get { return appearance; } }
		internal Appearance CellAppearanceIfSet { get { return cellAppearance; } }
		internal Appearance RowSelectorAppearanceIfSet { get { return rowSelectorAppearance; } }

		internal void Dispose() { disposed = true; gridRow = null; }

		internal void SetFilteredOut(bool value)
		{
			filteredOut = value;
			UpdateVisible();
		}

		internal object GetCellValue(UltraGridColumn column)
		{
			if (gridRow == null || column.GridColumn == null || column.GridColumn.Index < 0)
				return null;
			return gridRow.Cells[column.GridColumn.Index].Value;
		}

		private void UpdateVisible()
		{
			if (gridRow == null || gridRow.Index < 0)
				return;
			bool visible = !HiddenResolved;
			if (gridRow.Visible == visible)
				return;
			if (!visible && grid.CurrentCell != null && grid.CurrentCell.RowIndex == gridRow.Index)
				grid.CurrentCell = null;
			// the row at the binding's position cannot be hidden: the position moves to another shown row first
			CurrencyManager manager = grid.DataSource != null && grid.BindingContext != null ? grid.BindingContext[grid.DataSource, grid.DataMember] as CurrencyManager : null;
			if (!visible && manager != null && manager.Position == gridRow.Index)
			{
				foreach (UltraGridRow other in grid.Rows)
					if (other != this && !other.HiddenResolved && other.gridRow != null && other.gridRow.Index >= 0)
					{
						manager.Position = other.gridRow.Index;
						break;
					}
				if (manager.Position == gridRow.Index)
					return;
			}
			gridRow.Visible = visible;
		}

		private void Invalidate()
		{
			if (gridRow != null && gridRow.Index >= 0)
				grid.InvalidateRow(gridRow.Index);
		}
	}

	/// <summary>A row that heads the rows sharing one value of a grouping column.</summary>
	public class UltraGridGroupByRow : UltraGridRow
	{
		private readonly UltraGridColumn column;
		private readonly object value;
		private readonly RowsCollection rows;

		internal UltraGridGroupByRow(UltraGridBase grid, UltraGridColumn column, object value, RowsCollection rows)
			: base(grid, null)
		{
			this.column = column;
			this.value = value;
			this.rows = rows;
		}

		public UltraGridColumn Column { get { return column; } }
		public object Value { get { return value; } }
		public RowsCollection Rows { get { return rows; } }
	}

	/// <summary>A list of rows (the grid's rows, or the rows of a group).</summary>
	public class RowsCollection : IEnumerable
	{
		private readonly ArrayList rows = new ArrayList();

		internal RowsCollection() { }

		public int Count { get { return rows.Count; } }
		public UltraGridRow this[int index] { get { return (UltraGridRow)rows[index]; } }

		/// <summary>The filter row (null: this grid filters through its column filters only).</summary>
		public UltraGridRow FilterRow { get { return null; } }

		public void ExpandAll(bool recursive)
		{
			foreach (UltraGridRow row in rows)
				row.Expanded = true;
		}

		public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }

		public int IndexOf(UltraGridRow row) { return rows.IndexOf(row); }
		internal void Add(UltraGridRow row) { rows.Add(row); }
		internal void Clear() { rows.Clear(); }
	}

	/// <summary>The value of a row in a column.</summary>
	public class UltraGridCell : ISelectableItem
	{
		private readonly UltraGridRow row;
		private readonly UltraGridColumn column;
		private Appearance appearance;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			this.row = row;
			this.column = column;
		}

		public UltraGridRow Row { get { return row; } }
		public UltraGridColumn Column { get { return column; } }
		public bool Disposed { get { return row.Disposed; } }
		public bool Hidden { get { return column.Hidden || row.HiddenResolved; } }
		public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }

		public object Value
		{
			get
			{
				DataGridViewCell c = GridCell;
				return c != null ? c.Value : null;
			}
			set
			{
				DataGridViewCell c = GridCell;
				if (c == null)
					return;
				c.Value = value;
				row.DataChanged = true;
				DataChanged = true;
			}
		}

		/// <summary>The text shown in the cell.</summary>
		public string Text
		{
			get
			{
				DataGridViewCell c = GridCell;
				if (c == null) return string.Empty;
				if (c.IsInEditMode && c.DataGridView.EditingControl != null) return c.DataGridView.EditingControl.Text;
				object shown = c.FormattedValue;
				return shown == null ? string.Empty : shown.ToString();
			}
		}

		public bool IsInEditMode { get { DataGridViewCell c = GridCell; return c != null && c.IsInEditMode; } }

		/// <summary>True when the cell's value changed since the row was last written.</summary>
		public bool DataChanged { get; internal set; }

		public bool Selected
		{
			get { DataGridViewCell c = GridCell; return c != null && c.Selected; }
			set { DataGridViewCell c = GridCell; if (c != null && c.Visible) c.Selected = value; }
		}

		/// <summary>Replaces the selected text of the cell being edited.</summary>
		public string SelText
		{
			get { TextBox box = EditBox; return box != null ? box.SelectedText : string.Empty; }
			set { TextBox box = EditBox; if (box != null) box.SelectedText = value; }
		}

		/// <summary>The editor the cell uses: its column's, or the grid's text editor.</summary>
		public EmbeddableEditorBase EditorResolved { get { return column.Editor ?? row.Grid.CellEditor; } }

		public void VerifyNotDisposed()
		{
			if (Disposed)
				throw new ObjectDisposedException("UltraGridCell");
		}

		public void Refresh()
		{
			DataGridViewCell c = GridCell;
			if (c != null && c.RowIndex >= 0)
				c.DataGridView.InvalidateCell(c);
		}

		internal Appearance AppearanceIfSet { get { return appearance; } }

		internal DataGridViewCell GridCell
		{
			get
			{
				DataGridViewRow r = row.GridRow;
				if (r == null || column.GridColumn == null || column.GridColumn.Index < 0 || r.Index < 0)
					return null;
				return r.Cells[column.GridColumn.Index];
			}
		}

		private TextBox EditBox
		{
			get { DataGridViewCell c = GridCell; return c != null && c.IsInEditMode ? c.DataGridView.EditingControl as TextBox : null; }
		}
	}

	/// <summary>The cells of a row, by column or key.</summary>
	public class CellsCollection : IEnumerable
	{
		private readonly UltraGridRow row;
		private readonly Hashtable cells = new Hashtable();

		internal CellsCollection(UltraGridRow row) { this.row = row; }

		public int Count { get { return row.Band.Columns.Count; } }

		public UltraGridCell this[UltraGridColumn column]
		{
			get
			{
				UltraGridCell cell = (UltraGridCell)cells[column];
				if (cell == null)
				{
					cell = new UltraGridCell(row, column);
					cells[column] = cell;
				}
				return cell;
			}
		}

		public UltraGridCell this[string key] { get { return this[row.Band.Columns[key]]; } }
		public UltraGridCell this[int index] { get { return this[row.Band.Columns[index]]; } }

		public bool Exists(string key) { return row.Band.Columns.Exists(key); }

		/// <summary>Whether the row has a cell for the key.</summary>
		public bool HasCell(string key) { return Exists(key); }

		public IEnumerator GetEnumerator()
		{
			ArrayList all = new ArrayList();
			foreach (UltraGridColumn column in row.Band.Columns)
				all.Add(this[column]);
			return all.GetEnumerator();
		}
	}
}
