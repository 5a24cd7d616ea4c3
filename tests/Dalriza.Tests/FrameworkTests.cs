using System;
using System.Collections;
using System.Data;
using Dalriza.Command;
using Dalriza.Record;
using Xunit;

public class FrameworkTests
{
	private static DataTable MakeTable()
	{
		DataTable table = new DataTable("Task");
		table.Columns.Add("TaskId", typeof(Guid));
		table.Columns.Add("Name", typeof(string));
		table.Columns.Add("ProjectId", typeof(int));
		table.Columns.Add("Priority", typeof(int));
		table.Columns.Add("Ordinal", typeof(int));
		table.PrimaryKey = new DataColumn[] { table.Columns["TaskId"] };
		table.Rows.Add(Guid.NewGuid(), "c", 1, 3, 0);
		table.Rows.Add(Guid.NewGuid(), "a", 1, 1, 1);
		table.Rows.Add(Guid.NewGuid(), "x", 2, 2, 2);
		table.Rows.Add(Guid.NewGuid(), "b'q", 1, 2, 3);
		return table;
	}

	private static string Names(ArrayList rows)
	{
		string names = "";
		foreach (DataRow row in rows)
			names += (names.Length > 0 ? "," : "") + row["Name"];
		return names;
	}

	private class TestRecord : RecordBase
	{
		public TestRecord(DataRow row) : base(row)
		{
		}

		protected override void InitializeDatabaseTable()
		{
		}
	}

	private class CommandTarget
	{
		public long Seen;

		[CommandId(42)]
		public void OnCommand(CommandEventArgs e)
		{
			Seen = e.Command.Id;
			e.Handled = true;
		}
	}

	[Fact]
	public void CriteriaSelectsRowsMeetingFiltersInSortOrder()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter("ProjectId", RecordFilterOperator.Equal, 1);
		criteria.AddSort("Priority", false);

		Assert.Equal("c,b'q,a", Names(criteria.SelectRows(MakeTable())));
	}

	[Fact]
	public void CriteriaWithoutMatchAllNeedsOnlyOneFilterOrNestedCriteria()
	{
		RecordSelectCriteria nested = new RecordSelectCriteria(true);
		nested.AddFilter("Name", RecordFilterOperator.Equal, "A");
		RecordSelectCriteria criteria = new RecordSelectCriteria(false);
		criteria.AddFilter("ProjectId", RecordFilterOperator.Equal, 2);
		criteria.AddCriteria(nested);
		criteria.AddSort("Name", true);

		Assert.Equal("a,x", Names(criteria.SelectRows(MakeTable())));
	}

	[Fact]
	public void CriteriaWhereAndOrderByDriveADataViewToTheSameRows()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter("ProjectId", "=", 1);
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
	public void CommandHandlerRunsTheMethodCarryingTheCommandId()
	{
		AttributeCommandHandler handler = new AttributeCommandHandler(typeof(CommandTarget), null, null);
		CommandTarget target = new CommandTarget();

		Assert.True(handler.Handle(target, new CommandArgs(42), CommandHandleCode.UpdateUI, null));
		Assert.Equal(42, target.Seen);
		Assert.False(handler.Handle(target, new CommandArgs(43), CommandHandleCode.UpdateUI, null));
	}

	[Fact]
	public void RecordFieldChangeReachesItsRowAndMarksItDirty()
	{
		DataTable table = MakeTable();
		TestRecord record = new TestRecord(table.Rows[0]);

		record["Name"] = "c";
		Assert.False(record.IsDirty);

		record["Name"] = "renamed";
		Assert.Equal("renamed", table.Rows[0]["Name"]);
		Assert.True(record.IsDirty);
		Assert.Equal(table.Rows[0]["TaskId"], record.RecordId);
	}

	[Fact]
	public void MoveUpSwapsOrdinalsAndTheBundleUndoesIt()
	{
		DataTable table = MakeTable();
		TestRecord above = new TestRecord(table.Rows[0]);
		TestRecord moved = new TestRecord(table.Rows[1]);
		CompositeAction bundle = new CompositeAction("move");

		moved.MoveUp(above, bundle);
		Assert.Equal(0, moved.GetOrdinal());
		Assert.Equal(1, above.GetOrdinal());

		Assert.True(bundle.Undo());
		Assert.Equal(1, moved.GetOrdinal());
		Assert.Equal(0, above.GetOrdinal());
	}

	private class OutlineRecord : GridRecord
	{
		private readonly GridRecord parent;

		public OutlineRecord(GridRecord parent)
		{
			this.parent = parent;
		}

		protected override GridRecord ResolveParentRecord()
		{
			return parent;
		}

		public override object this[string columnName] { get { return null; } set { } }
		public override object this[int index] { get { return null; } set { } }
	}

	private class OutlineList : RecordQueryBase
	{
	}

	[Fact]
	public void RecordListShowsARecordOnlyWhenAllItsParentsAreExpanded()
	{
		OutlineRecord top = new OutlineRecord(null);
		OutlineRecord middle = new OutlineRecord(top);
		OutlineRecord leaf = new OutlineRecord(middle);
		top.SetExpansionState(true);
		OutlineList list = new OutlineList();

		Assert.False(list.IsRecordVisible(leaf));
		middle.SetExpansionState(true);
		list.UpdateDescendentsVisibility();
		Assert.True(list.IsRecordVisible(leaf));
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
		new DataSet().Tables.Add(table);
		ViewList list = new ViewList();
		list.AddSort("Name", true);
		list.SetDataView(new DataView(table));
		int changes = 0;
		((System.ComponentModel.IBindingList)list).ListChanged += delegate { changes++; };

		Assert.Equal(4, list.Count);
		Assert.Equal("a", list[0]["Name"]);
		table.Rows.Add(Guid.NewGuid(), "aa", 1, 1, 4);
		Assert.Equal(5, list.Count);
		Assert.Equal("aa", list[1]["Name"]);
		Assert.True(changes > 0);
		table.Rows[0].Delete();
		Assert.Equal(4, list.Count);
	}
}
