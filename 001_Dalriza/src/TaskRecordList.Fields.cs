// The defaults for new records and the database of the task record list (TaskRecordList.cs).
public partial class TaskRecordList
{
	private PlannerDatabase database;
	private object defaultProjectId;
	private object defaultParentTaskId;
}
