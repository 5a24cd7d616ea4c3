using Dalriza.Record;

// The contacts of the project that RecordGridForm's grid shows and SaveData checks, read by the page
// but set nowhere: the project contacts the form's detail criteria name (the project's id).
public partial class RecordGridForm
{
	private RecordCollection2 contactRecords;

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);

		if (initialLoad)
		{
			GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectContactsTable).CopyFrom(
				GetMainDatabase().TableOf(DataSetBase.RecordType.ProjectContactsTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectContactsTable));
			contactRecords = new ProjectContactRecords(GetClonedDatabase(), GetDetailRecordCriteria());
			contactsGrid.SetRecordCollection(contactRecords);
		}
	}

	/// <summary>The project contact records (project contacts table) that meet the criteria.</summary>
	private class ProjectContactRecords : RecordCollection2
	{
		public ProjectContactRecords(PlannerDatabase database, RecordSelectCriteria criteria)
			: base(database, criteria)
		{
		}

		public override IRecordTable GetTable()
		{
			return Database != null ? Database.TableOf(DataSetBase.RecordType.ProjectContactsTable) : null;
		}
	}
}
