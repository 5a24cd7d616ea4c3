using System.Data;

/// <summary>The user of the data file: the record of the Users table that holds the user's work and personal resources.</summary>
public partial class ViewContext
{
	/// <summary>The user's record: the first row of the Users table, or a new record when the table holds none.</summary>
	public PersonRecord GetCurrentPerson()
	{
		DataTable users = GetDataTable(DataSetBase.RecordType.UsersTable);
		if (users != null)
		{
			foreach (DataRowView row in users.DefaultView)
				return new PersonRecord(row);
		}
		return new PersonRecord(GetDatabase());
	}
}
