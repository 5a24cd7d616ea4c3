using System;
using System.Collections;
using System.Windows.Forms;

namespace Dalriza.Windows.Forms
{
	/// <summary>How a record grid lays out its records.</summary>
	public enum RecordGridLayout
	{
		DetailTable,
		Outline,
	}

	/// <summary>Tells which row of a record grid was clicked.</summary>
	public class GridClickEventArgs : EventArgs
	{
		private int rowIndex;

		public GridClickEventArgs(int rowIndex)
		{
			this.rowIndex = rowIndex;
		}

		public int RowIndex
		{
			get { return rowIndex; }
		}
	}

	public delegate void GridClickEventHandler(object sender, GridClickEventArgs e);

	/// <summary>
	/// A record grid over a list of records (Source): it shows them once LoadRecords is called,
	/// hands out the record of a row, and reports double-clicks on rows.
	/// </summary>
	public class VirtualizingRecordGrid : RecordGrid
	{
		private object source;
		private RecordGridLayout layout = RecordGridLayout.DetailTable;

		public event GridClickEventHandler DoubleClickCell;

		public VirtualizingRecordGrid()
		{
			CellDoubleClick += OnCellDoubleClick;
		}

		/// <summary>The records to show (a list).</summary>
		public object Source
		{
			get { return source; }
			set { source = value; }
		}

		public new RecordGridLayout Layout
		{
			get { return layout; }
			set { layout = value; }
		}

		/// <summary>Shows the records of Source; cache keeps the records' looked-up values (may be null).</summary>
		public void LoadRecords(object cache)
		{
			IList records = source as IList;
			DataSource = records != null ? new ArrayList(records) : null;
		}

		/// <summary>The record shown in the row (null: none).</summary>
		public object GetItem(int rowIndex)
		{
			IList records = DataSource as IList;
			if (records == null || rowIndex < 0 || rowIndex >= records.Count)
				return null;
			return records[rowIndex];
		}

		private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && DoubleClickCell != null)
				DoubleClickCell(this, new GridClickEventArgs(e.RowIndex));
		}
	}
}
