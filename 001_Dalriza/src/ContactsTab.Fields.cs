using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Record;

// The designer fields of ContactsTab that its code sets up and uses.
public partial class ContactsTab
{
	private NoteItemView contactsGrid;
	private RecordCollection2 contacts;

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);

		if (initialLoad)
		{
			((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.TaskContactsTable).CopyFrom(
				((DataSetBase)GetSession().GetDatabase()).TableOf(DataSetBase.RecordType.TaskContactsTable), GetDetailRecordCriteria());
			RegisterRecordTable(((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.TaskContactsTable));

			// The contacts of the task the form edits.
			RecordSelectCriteria taskCriteria = new RecordSelectCriteria(true);
			taskCriteria.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), RecordFilterOperator.Equal, GetTaskId());
			contacts = new TaskContactList(GetDatabase(), GetDetailRecordCriteria());
			contacts.AddSelectCriteria(taskCriteria);
			contactsGrid.SetRecordCollection(contacts);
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
			return Database != null ? ((DataSetBase)Database).TableOf(DataSetBase.RecordType.TaskContactsTable) : null;
		}
	}
}
