/// <summary>
/// The record tables of a project's parts, by the names the project records use.
/// </summary>
public abstract partial class DataSetBase
{
	public DataTableHandler ProjectTable
	{
		get { return this.TableOf(RecordType.ProjectsTable); }
	}

	public DataTableHandler ProjectTeamRoleTable
	{
		get { return this.TableOf(RecordType.ProjectTeamRolesTable); }
	}

	public DataTableHandler ProjectStakeholderTable
	{
		get { return this.TableOf(RecordType.ProjectStakeholdersTable); }
	}

	public DataTableHandler ProjectStrategyTable
	{
		get { return this.TableOf(RecordType.ProjectStrategiesTable); }
	}

	public DataTableHandler WorkResourceTable
	{
		get { return this.TableOf(RecordType.WorkResourcesTable); }
	}
}
