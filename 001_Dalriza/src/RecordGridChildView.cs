using System;
using System.Data;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// A child view that lists the records of one table of the data file in the program's record
/// grid, selects them by id and colours the rows by their priority.
/// </summary>
public class RecordGridChildView : ChildView
{
	private NoteItemView grid;
	private TableRecords records;

	public RecordGridChildView(ViewContext context, DataSetBase.RecordType recordType) : base(context)
	{
		grid = new NoteItemView();
		grid.Dock = DockStyle.Fill;
		if (context != null && context.GetDatabase() != null)
		{
			records = new TableRecords(context.GetDatabase(), recordType);
			grid.SetRecordCollection(records);
		}
		Controls.Add(grid);
	}

	public NoteItemView GetGrid()
	{
		return grid;
	}

	/// <summary>
	/// Selects the row of the record with the id; false when no shown row has it.
	/// </summary>
	public override bool SelectById(object id)
	{
		return grid.SelectRowById(id);
	}

	/// <summary>
	/// Shows only the rows that refer to the id (null: all rows).
	/// </summary>
	public void ShowRowsOf(object id)
	{
		foreach (UltraGridRow row in grid.Rows)
		{
			DataRowRecord record = grid.GetRecord(row) as DataRowRecord;
			row.Hidden = id != null && (record == null || record.DataRow == null || !RefersTo(record.DataRow, id));
		}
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

	/// <summary>A row takes the appearance of its record's priority (the option's colours), struck out when completed.</summary>
	protected override void RowCellAppearanceHandler(object sender, NoteItemView.GridRowArgs e)
	{
		RecordBase record = e.GetRecord() as RecordBase;
		if (record == null)
			return;
		int priority = 0;
		bool strikeOut = false, emphasize = false, alternate = false, italic = false;
		GetRecordCellAppearancePriorityInfo(true, record, 0, ref priority, ref strikeOut, ref emphasize, ref alternate, ref italic);
		AppearanceStyles.ApplyCellAppearance(GetViewContext(), e.GetRow(), priority, strikeOut, emphasize, AllowColorInRowCellAppearance, true, false);
	}

	/// <summary>The records of one table of the data file.</summary>
	private class TableRecords : RecordCollectionBase
	{
		private readonly DataSetBase.RecordType recordType;

		public TableRecords(PlannerDatabase database, DataSetBase.RecordType recordType) : base(database, null)
		{
			this.recordType = recordType;
		}

		public override IRecordTable GetTable()
		{
			return database != null ? database.TableOf(recordType) : null;
		}
	}
}
