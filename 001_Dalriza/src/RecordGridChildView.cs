using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// A child view that lists the records of one table of the data file in a grid and selects them
/// by id.
/// </summary>
public class RecordGridChildView : ChildView
{
	private DataGridView grid;
	private DataView rows;

	public RecordGridChildView(ViewContext context, DataSetBase.RecordType recordType) : base(context)
	{
		grid = new DataGridView();
		grid.Dock = DockStyle.Fill;
		grid.ReadOnly = true;
		grid.AllowUserToAddRows = false;
		grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		DataTable table = context != null ? context.GetDataTable(recordType) : null;
		if (table != null)
		{
			rows = new DataView(table);
			grid.DataSource = rows;
		}
		Controls.Add(grid);
	}

	public DataGridView GetGrid()
	{
		return grid;
	}

	/// <summary>
	/// Selects the row whose primary key is the id; false when no row has it.
	/// </summary>
	public override bool SelectById(object id)
	{
		if (rows == null || id == null)
			return false;
		DataColumn[] key = rows.Table.PrimaryKey;
		if (key.Length != 1)
			return false;
		foreach (DataGridViewRow row in grid.Rows)
		{
			DataRowView item = row.DataBoundItem as DataRowView;
			if (item != null && id.Equals(item.Row[key[0]]))
			{
				grid.ClearSelection();
				row.Selected = true;
				if (row.Cells.Count > 0 && row.Visible)
					grid.CurrentCell = row.Cells[0];
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Shows only the rows that refer to the id (null: all rows).
	/// </summary>
	public void ShowRowsOf(object id)
	{
		if (rows == null)
			return;
		CurrencyManager manager = (CurrencyManager) BindingContext[grid.DataSource];
		manager.SuspendBinding();
		foreach (DataGridViewRow row in grid.Rows)
		{
			DataRowView item = row.DataBoundItem as DataRowView;
			row.Visible = id == null || (item != null && RefersTo(item.Row, id));
		}
		manager.ResumeBinding();
	}

	private static bool RefersTo(DataRow row, object id)
	{
		foreach (object value in row.ItemArray)
		{
			if (id.Equals(value))
				return true;
		}
		return false;
	}
}
