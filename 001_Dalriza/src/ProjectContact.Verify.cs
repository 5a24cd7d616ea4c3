using System;

public partial class ProjectContact
{
	/// <summary>
	/// Drops the link to a contact that exists no more (neither here nor in the parent root),
	/// keeping the name last stored.
	/// </summary>
	public void VerifyContact()
	{
		if (ContactId == Guid.Empty)
		{
			return;
		}
		PlannerDatabase database = Database;
		if (database == null)
		{
			return;
		}
		bool exists = database.TableOf(DataSetBase.RecordType.ContactsTable).HasId(ContactId)
			|| (database.HasParentRoot && database.RootDatabase.TableOf(DataSetBase.RecordType.ContactsTable).HasId(ContactId));
		if (!exists)
		{
			ContactId = Guid.Empty;
		}
	}
}
