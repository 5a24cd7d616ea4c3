using System.Data;

// The constructors the project classes built on ProjectRecord (Project2, Project3) call: a record
// not yet over a row, and a record over a row of the projects table.
public partial class ProjectRecord
{
	protected ProjectRecord()
	{
	}

	protected ProjectRecord(DataRow row) : base(row)
	{
	}
}
