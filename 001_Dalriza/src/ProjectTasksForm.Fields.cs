using System.Windows.Forms;

/// <summary>
/// The designer part of the weekly planning wizard's project page: the grid of the projects over
/// the grid of the tasks of the project chosen in it, laid out one above the other.
/// </summary>
public partial class ProjectTasksForm
{
	private System.ComponentModel.Container components;
	private Panel topPanel;
	private Panel leftPanel;
	private Panel bottomPanel;
	/// <summary>The projects.</summary>
	private NoteItemView taskGrid;
	/// <summary>The tasks of the project active in the projects grid.</summary>
	private NoteItemView projectGrid;

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.topPanel = new Panel();
		this.leftPanel = new Panel();
		this.bottomPanel = new Panel();
		this.taskGrid = new NoteItemView();
		this.projectGrid = new NoteItemView();
		this.topPanel.SuspendLayout();
		this.SuspendLayout();
		this.taskGrid.Dock = DockStyle.Fill;
		this.taskGrid.TabIndex = 0;
		this.taskGrid.AfterCellActivate += new System.EventHandler(this.RefreshTaskGridCallBack);
		this.taskGrid.AddRecordState(new ModelEventHandler(this.TaskListBeginEditGridRowCallback));
		this.projectGrid.AddRecordState(new ModelEventHandler(this.ProjectListBeginEditGridRowCallBack));
		this.projectGrid.Dock = DockStyle.Fill;
		this.projectGrid.TabIndex = 0;
		this.leftPanel.Controls.Add(this.taskGrid);
		this.leftPanel.TabIndex = 0;
		this.bottomPanel.Controls.Add(this.projectGrid);
		this.bottomPanel.TabIndex = 1;
		this.topPanel.Dock = DockStyle.Fill;
		this.topPanel.Controls.Add(this.leftPanel);
		this.topPanel.Controls.Add(this.bottomPanel);
		this.Controls.Add(this.topPanel);
		this.Size = new System.Drawing.Size(528, 504);
		this.topPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
