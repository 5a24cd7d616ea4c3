using Dalriza;

/// <summary>
/// Grid-side helpers for task rows (ProjectTasksForm): a new or edited task shows its effort
/// estimates in the unit each reads best in, as ProjectGridForm.ApplyEffort does for projects.
/// </summary>
public static class TaskRecordControl
{
	public static void ApplyDefaultEffortUnits(ViewContext context, TaskRecord task)
	{
		task.ExpectedEffortLowUnits = Duration.GetCurrentUnitOfEffort(task.ExpectedEffortLow);
		task.ExpectedEffortHighUnits = Duration.GetCurrentUnitOfEffort(task.ExpectedEffortHigh);
		task.ExpectedEffortBestUnits = Duration.GetCurrentUnitOfEffort(task.ExpectedEffortBest);
	}
}
