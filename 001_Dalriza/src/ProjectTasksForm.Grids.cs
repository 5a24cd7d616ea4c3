/*
 * Manages a task grid and a project grid stacked by a vertical SpringerLayout with equal weights.
 * LoadData binds new collections and record views 7000 and 7010 when on is true, then filters the
 * project collection to the project in the task grid's active row. Row painting colours the
 * schedule-status cell from each row's schedule status. The begin-edit callbacks fill defaults
 * into new rows, and a project with no parent also asks the user for a result area.
 */
using System;
using System.Windows.Forms;
using Dalriza.Common.Layout;

public partial class ProjectTasksForm : TimesheetForm.WeekPage
{
	public ProjectTasksForm()
	{
		components = null;

		InitializeComponent();

		layoutManager = new SpringerLayout(components);
		layoutManager.SetContainer(topPanel);
		layoutManager.Orientation = SpringerOrientation.Vertical;
		layoutManager.AddControl(leftPanel, 1.0);
		layoutManager.AddControl(bottomPanel, 1.0);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls ();

		RegisterRecordGrid(taskGrid);
		RegisterRecordGrid(projectGrid);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData (on);

		base.GetRecordTypeCode();

		if(on)
		{
			// Both collections are recreated on every load with on true, replacing any earlier
			// ones.
			taskCollection = new DeletionCollection(GetMainDatabase(), null);
			taskGrid.SetRecordCollection(taskCollection);
			taskGrid.SetRecordView(GetDocument().GetRecordView(7000L));

			projectCollection = new ProjectRecordCollection2(GetMainDatabase(), null);
			projectGrid.SetRecordCollection(projectCollection);
			projectGrid.SetRecordView(GetDocument().GetRecordView(7010L));

			// Filter the project list with the currently focused project
			IsDetailsEnabled();
		}
	}

	protected override void SaveData()
	{
		base.SaveData ();
		taskGrid.UpdateData();
		projectGrid.UpdateData();
	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Colouring happens only when the row has a list object and the named cell exists; other rows
	/// keep the base appearance.
	/// </summary>
	protected override void UpdateRowCellAppearance(NoteItemView grid, NoteItemView.GridRowArgs ea)
	{
		base.UpdateRowCellAppearance(grid, ea);

		if(grid == taskGrid)
		{
			Project3 project = (Project3)ea.GetListObject();
			if(project != null && ea.GetRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
			{
				ea.GetRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = Project3.GetScheduleColor(project.ScheduleStatus, GetDocument());
			}
		}
		else if(grid == projectGrid)
		{
			TaskRecord task = (TaskRecord)ea.GetListObject();
			if(task != null && ea.GetRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
			{
				ea.GetRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = TaskRecord.GetScheduleColor(task.GetScheduleStatus(), GetDocument());
			}
		}
	}

	/// <summary>
	/// Hides the base member with new. When the active row is not a Project3, as yields null and
	/// the filter is left alone; the grid is refiltered and refreshed only when the project id
	/// differs from DefaultProjectId.
	/// </summary>
	protected new void IsDetailsEnabled()
	{
		Project3 project = (taskGrid.GetActiveRow(false) as Project3);

		if(project != null)
		{
			if(!project.ProjectId.Equals(projectCollection.DefaultProjectId))
			{
				projectCollection.FilterOnProjectId(project.ProjectId);
				projectGrid.RefreshRecordCollection(false);
			}
		}
	}

	protected override void Dispose(bool on)
	{
		if (on && components != null)
			components.Dispose();

		base.Dispose(on);
	}

	protected override void OnEnter(EventArgs ea)
	{
		base.OnEnter (ea);
		// Moves focus to the task grid on entry unless focus is already inside it.
		if(!taskGrid.ContainsFocus)
		{
			taskGrid.Focus();
		}
	}

	/// <summary>
	/// Reapplies the project filter whenever the subscribed event fires.
	/// </summary>
	private void RefreshTaskGridCallBack(object sender, EventArgs ea)
	{
		IsDetailsEnabled();
	}

	#region EVENT HANDLERS
	/// <summary>
	/// SetIgnoredColumn is called only when no column is set yet, so the first one wins. For a
	/// parent's only child the priority step sets its column and the later effort step keeps it;
	/// otherwise the effort step sets its own column.
	/// </summary>
	private void TaskListBeginEditGridRowCallback(object sender, BindingInfo e)
	{
		TaskRecord item = e.GetRecord() as TaskRecord;
		if(item != null)
		{
			// Get parent task of this task (if it has parent)
			TaskRecord parentTask = item.MasterParentTask;

			// If its parent task contains only this task then set priority defaultly
			if(parentTask != null && parentTask.ChildTasks.Count == 1)
			{
				item.PriorityText = StringDecoder.DecodeString("\u001Bk");
				if(e.GetIgnoredColumn() == null)
					e.SetIgnoredColumn(StringDecoder.DecodeString("\u0014;7?"));
			}

			// Apply the default effort units of this task
			TaskRecordControl.ApplyDefaultEffortUnits(GetDocument(), item);
			if(e.GetIgnoredColumn() == null)
				e.SetIgnoredColumn(StringDecoder.DecodeString("\n(35(3.#\u000E?\"."));
		}
	}

	/// <summary>
	/// Follows the same first-column-wins order as the task callback, then adds a result-area
	/// prompt for projects without a parent.
	/// </summary>
	private void ProjectListBeginEditGridRowCallBack(object sender, BindingInfo e)
	{
		Project3 item = e.GetRecord() as Project3;
		if(item != null)
		{
			// Get parent project of this project (if it has parent)
			Project3 parentProject = item.ParentProject;

			// If its parent project contains only this project then set priority defaultly
			if(parentProject != null && parentProject.ChildProjects.Count == 1)
			{
				item.PriorityText = StringDecoder.DecodeString("\u001Bk");
				if(e.GetIgnoredColumn() == null)
					e.SetIgnoredColumn(StringDecoder.DecodeString("\u0014;7?"));
			}

			// Apply the effort of this project
			ProjectGridForm.ApplyEffort(GetDocument(), item);
			if(e.GetIgnoredColumn() == null)
				e.SetIgnoredColumn(StringDecoder.DecodeString("\n(35(3.#\u000E?\"."));

			// A project without parent gets a result area chosen by the user
			if(parentProject == null)
			{
				// The using block disposes the dialog on every path, including Cancel.
				using(ResultAreaDialog resultAreaForm = new ResultAreaDialog())
				{
					// The result-area tree is loaded once and reused by every later root-project
					// edit.
					if(resultAreaTree == null)
					{
						resultAreaTree = new ResultAreaRecordCollection(GetMainDatabase(), null);
					}
					resultAreaForm.LoadResultAreaTree(resultAreaTree, true);
					resultAreaForm.SetPromptText(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\n(50?9.\u000C3?-\u0005\u0008?)/6.\u001B(?;\u001C5(\u0014?-\n(50?9.\u0016;8?6"), ""));
					resultAreaForm.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\n(50?9.\u000C3?-\u0005\u0008?)/6.\u001B(?;\u001C5(\u0014?-\n(50?9.\u0019;*.354"), "");

					// ResultAreaId changes only when the user confirms with OK and has selected an
					// area; Cancel or no selection leaves it as it was.
					if(DialogHelper.ShowDialog(resultAreaForm, null) == DialogResult.OK && resultAreaForm.IsResultAreaSelected())
					{
						item.ResultAreaId = resultAreaForm.GetSelectedResultAreaId();
					}
				}
			}
		}
	}
	#endregion

	private SpringerLayout layoutManager;
	private DeletionCollection taskCollection;
	private ProjectRecordCollection2 projectCollection;
	/// <summary>
	/// Lazily created cache for the result-area dialog; null until the first root project is
	/// edited.
	/// </summary>
	private ResultAreaRecordCollection resultAreaTree;
}
