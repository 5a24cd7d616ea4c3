using System;
using Dalriza.Command;
using Dalriza.Record;
using System.Collections;
using ActiproSoftware.UIStudio;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinToolbars;

// The designer fields of RecordGridTab that its code sets up and uses.
public partial class RecordGridTab
{
	private NoteItemView recordGrid;
	private RecordCollection2 contacts;

	// The contacts of the task the form edits (the form's detail criteria name the task), in the grid.
	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);

		if (initialLoad)
		{
			GetClonedDatabase().TableOf(DataSetBase.RecordType.TaskContactsTable).CopyFrom(
				GetMainDatabase().TableOf(DataSetBase.RecordType.TaskContactsTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.TaskContactsTable));
			contacts = new TaskContactList(GetClonedDatabase(), GetDetailRecordCriteria());
			recordGrid.SetRecordCollection(contacts);
		}
	}

	/// <summary>The task contact records (task contacts table) that meet the criteria.</summary>
	private class TaskContactList : RecordCollection2
	{
		public TaskContactList(PlannerDatabase database, RecordSelectCriteria criteria)
			: base(database, criteria)
		{
		}

		public override IRecordTable GetTable()
		{
			return Database != null ? Database.TableOf(DataSetBase.RecordType.TaskContactsTable) : null;
		}
	}
}
