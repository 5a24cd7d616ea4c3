/// <summary>
/// The view of the projects window: the projects of the data file.
/// </summary>
public class CellColorApplier : RecordGridChildView
{
	public CellColorApplier(ViewContext context) : base(context, DataSetBase.RecordType.ProjectsTable)
	{
	}

	/// <summary>A project's row opens project form 20.</summary>
	protected override int InformationFormId
	{
		get { return 20; }
	}

	protected override RecordInformationForm CreateInformationForm(object recordId, RecordBase record, bool newMode)
	{
		return new RecordDetailForm4(GetViewContext(), recordId, newMode);
	}

	/// <summary>A project's row shows its priority; completed projects are struck out.</summary>
	protected override void GetRecordCellAppearancePriorityInfo(bool isActive, RecordBase record, long id, ref int appearancePriority, ref bool checkInUseState, ref bool checkInReviewState, ref bool checkInAuditState, ref bool checkItemState)
	{
		Project3 project = record as Project3;
		if (project != null)
		{
			appearancePriority = project.Priority;
			checkInUseState = project.IsCompleted;
		}
	}

	/// <summary>
	/// Colors a project row's status cell by the project's schedule (plain when colors are off).
	/// </summary>
	public static void Apply(ViewContext context, Project3 project, Infragistics.Win.UltraWinGrid.UltraGridCell cell, bool allowColor)
	{
		if (project == null || cell == null)
			return;
		cell.Appearance.ForeColor = allowColor ? Project3.GetScheduleColor(project.ScheduleStatus, context) : System.Drawing.Color.Empty;
	}

	/// <summary>
	/// Gives a new project its first values: with inherit, the priority of the project it is added under.
	/// </summary>
	public static void SetInitialValues(ViewContext context, Project3 project, bool inherit)
	{
		if (project == null || !inherit)
			return;
		Project3 parent = project.ParentProject;
		if (parent != null)
			project.Priority = parent.Priority;
	}
}
