using System.Data;
using Dalriza;

// What the project grid (ProjectGridForm) asks of the document: the effort a new project starts
// with, and whether the data file has a user (its export command needs one).
public partial class ViewContext
{
	/// <summary>The expected effort a new project starts with: the option DefaultProjectEffort (minutes; none when unset).</summary>
	public Duration CalcTotalEffort()
	{
		return new Duration(GetOption("DefaultProjectEffort", 0));
	}

	/// <summary>True when the Users table holds a user record.</summary>
	public bool HasActiveUser()
	{
		DataTable users = GetDataTable(DataSetBase.RecordType.UsersTable);
		return users != null && users.DefaultView.Count > 0;
	}
}
