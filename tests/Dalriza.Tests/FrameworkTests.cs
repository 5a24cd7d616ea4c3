using System;
using System.Collections;
using System.Data;
using Dalriza.Record;
using Xunit;

public class FrameworkTests
{
	private static readonly Guid ProjectOne = Guid.NewGuid();
	private static readonly Guid ProjectTwo = Guid.NewGuid();

	// The program's own tasks table (of a new data file) with four tasks.
	private static DataTable MakeTable()
	{
		PlannerDatabase db = new PlannerDatabase();
		db.New();
		DataTable table = db.TableOf(DataSetBase.RecordType.TasksTable).DataTable;
		AddTask(table, "c", ProjectOne, 3);
		AddTask(table, "a", ProjectOne, 1);
		AddTask(table, "x", ProjectTwo, 2);
		AddTask(table, "b'q", ProjectOne, 2);
		return table;
	}

	private static void AddTask(DataTable table, string name, Guid projectId, int priority)
	{
		DataRow row = table.NewRow();
		row["TaskId"] = Guid.NewGuid();
		row["Name"] = name;
		row["ProjectId"] = projectId;
		row["Priority"] = priority;
		table.Rows.Add(row);
	}

	private static string Names(ArrayList rows)
	{
		string names = "";
		foreach (DataRow row in rows)
			names += (names.Length > 0 ? "," : "") + row["Name"];
		return names;
	}

	[Fact]
	public void CriteriaSelectsRowsMeetingFiltersInSortOrder()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter("ProjectId", RecordFilterOperator.Equal, ProjectOne);
		criteria.AddSort("Priority", false);

		Assert.Equal("c,b'q,a", Names(criteria.SelectRows(MakeTable())));
	}

	[Fact]
	public void CriteriaWithoutMatchAllNeedsOnlyOneFilterOrNestedCriteria()
	{
		RecordSelectCriteria nested = new RecordSelectCriteria(true);
		nested.AddFilter("Name", RecordFilterOperator.Equal, "A");
		RecordSelectCriteria criteria = new RecordSelectCriteria(false);
		criteria.AddFilter("ProjectId", RecordFilterOperator.Equal, ProjectTwo);
		criteria.AddCriteria(nested);
		criteria.AddSort("Name", true);

		Assert.Equal("a,x", Names(criteria.SelectRows(MakeTable())));
	}

	[Fact]
	public void CriteriaWhereAndOrderByDriveADataViewToTheSameRows()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter("ProjectId", "=", ProjectOne);
		criteria.AddFilter("Name", RecordFilterOperator.NotEqual, "a");
		criteria.AddSort("Priority", true);
		DataTable table = MakeTable();

		DataView view = new DataView(table, criteria.Where(), criteria.OrderBy(), DataViewRowState.CurrentRows);
		ArrayList rows = new ArrayList();
		foreach (DataRowView row in view)
			rows.Add(row.Row);

		Assert.Equal(Names(criteria.SelectRows(table)), Names(rows));
		Assert.Equal("b'q,c", Names(rows));
	}

	[Fact]
	public void GridColumnsTakeTheGridsPositionsAndUnplacedOnesFollowInTheirOrder()
	{
		DropTarget target = new DropTarget();
		foreach (string key in new string[] { "a", "b", "c", "d" })
			target.AddColumn(new ColumnInfo(key));
		Hashtable positions = new Hashtable();
		positions["c"] = 0;
		positions["a"] = 1;

		target.SetColumnPositions(positions);

		string order = "";
		foreach (ColumnInfo column in target.GetColumns())
			order += column.GetKey();
		Assert.Equal("cabd", order);
	}

	[Fact]
	public void TypedDatesReadDayOffsetsEmptyAsNoDateAndRefuseOtherText()
	{
		bool success = false;
		Assert.Equal(DateTime.Today.AddDays(2), CustomDateTimeEditor.DateInputFilter.ParseDateValue("+2", ref success));
		Assert.True(success);
		Assert.Equal(DBNull.Value, CustomDateTimeEditor.DateInputFilter.ParseDateValue(" ", ref success));
		Assert.Null(CustomDateTimeEditor.DateInputFilter.ParseDateValue("soon", ref success));
		Assert.False(success);
	}

	private class ViewRecord : DataRowRecord
	{
		public ViewRecord(DataRowView row, DataViewRecordList list) : base(row, list)
		{
		}

		protected override void InitializeDatabaseTable()
		{
		}
	}

	private class ViewList : DataViewRecordList
	{
		protected override GridRecord CreateRecord(DataRowView row)
		{
			return new ViewRecord(row, this);
		}
	}

	[Fact]
	public void DataViewListKeepsItsSortAndFollowsRowsAddedAndDeleted()
	{
		DataTable table = MakeTable();
		ViewList list = new ViewList();
		list.AddSort("Name", true);
		list.SetDataView(new DataView(table));
		int changes = 0;
		((System.ComponentModel.IBindingList)list).ListChanged += delegate { changes++; };

		Assert.Equal(4, list.Count);
		Assert.Equal("a", list[0]["Name"]);
		AddTask(table, "aa", ProjectOne, 1);
		Assert.Equal(5, list.Count);
		Assert.Equal("aa", list[1]["Name"]);
		Assert.True(changes > 0);
		table.Rows[0].Delete();
		Assert.Equal(4, list.Count);
	}
}
