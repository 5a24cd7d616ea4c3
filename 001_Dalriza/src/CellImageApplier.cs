/// <summary>
/// The view of the tasks window: the tasks of the data file, all or those of one project.
/// </summary>
public class CellImageApplier : RecordGridChildView
{
	private Project3 project;

	public CellImageApplier(ViewContext context) : base(context, DataSetBase.RecordType.TasksTable)
	{
	}

	/// <summary>A task's row opens task form 120.</summary>
	protected override int InformationFormId
	{
		get { return 120; }
	}

	protected override RecordInformationForm CreateInformationForm(object recordId, RecordBase record, bool newMode)
	{
		return new RecordDetailForm3(GetViewContext(), recordId, newMode);
	}

	/// <summary>A task's row shows its priority; completed tasks are struck out.</summary>
	protected override void GetRecordCellAppearancePriorityInfo(bool isActive, RecordBase record, long id, ref int appearancePriority, ref bool checkInUseState, ref bool checkInReviewState, ref bool checkInAuditState, ref bool checkItemState)
	{
		TaskRecord task = record as TaskRecord;
		if (task != null)
		{
			appearancePriority = task.Priority;
			checkInUseState = task.IsCompleted;
		}
	}

	/// <summary>
	/// Colors a task row's status cell by the task's schedule (plain when colors are off).
	/// </summary>
	public static void Apply(ViewContext context, TaskRecord task, Infragistics.Win.UltraWinGrid.UltraGridCell cell, bool allowColor)
	{
		if (task == null || cell == null)
			return;
		cell.Appearance.ForeColor = allowColor ? TaskRecord.GetScheduleColor(task.GetScheduleStatus(), context) : System.Drawing.Color.Empty;
	}

	/// <summary>
	/// Gives a new task its priority: with inherit, that of the task or project it is added under.
	/// </summary>
	public static void SetDefaultPriority(ViewContext context, TaskRecord task, bool inherit)
	{
		if (task != null && inherit)
			task.SetChildPriorityDefault(context);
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
