/// <summary>
/// The view of the tasks window: the tasks of the data file, all or those of one project.
/// </summary>
public class CellImageApplier : RecordGridChildView
{
	private Project3 project;

	public CellImageApplier(ViewContext context) : base(context, DataSetBase.RecordType.TasksTable)
	{
	}

	/// <summary>
	/// Shows the tasks of the project (null: all tasks).
	/// </summary>
	public void SelectProject(Project3 project)
	{
		this.project = project;
		ShowRowsOf(project != null ? project.RecordId : null);
	}

	public Project3 GetProject()
	{
		return project;
	}
}
