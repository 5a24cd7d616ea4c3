/// <summary>
/// A task's name and expansion state together, as the outline column of the task grids shows and
/// edits them.
/// </summary>
public partial class Task
{
	public class TaskNameLevelCombo : GridRecord.ExpansionValue
	{
		public TaskNameLevelCombo(Task task)
			: base(task.Expanded, task.Name, task)
		{
		}
	}
}
