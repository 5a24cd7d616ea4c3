using System.Data;

/// <summary>The user of the data file: the record of the Users table that holds the user's work and personal resources.</summary>
public partial class ViewContext
{
	/// <summary>
	/// The user's record: the first row of the Users table, or a new record when the table holds none.
	/// A user without a work or personal resource gets the resource of that name (found or added).
	/// </summary>
	public PersonRecord GetCurrentPerson()
	{
		PersonRecord person = null;
		DataTable users = GetDataTable(DataSetBase.RecordType.UsersTable);
		if (users != null)
		{
			foreach (DataRowView row in users.DefaultView)
			{
				person = new PersonRecord(row);
				break;
			}
		}
		if (person == null)
			person = new PersonRecord(GetDatabase());
		ResourceCollection2 resources = new ResourceCollection2(GetDatabase(), null);
		if (person.WorkResource == null)
			person.WorkResourceId = resources.GetOrAddResource(person.GetInformationForm()).ResourceId;
		if (person.PersonalResource == null)
			person.PersonalResourceId = resources.GetOrAddResource(person.GetPersonalResourceName()).ResourceId;
		return person;
	}
}
