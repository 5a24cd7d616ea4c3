/*
 * Shows project records in an upper grid and, in a lower grid, the task records of whichever
 * project row is active. The constructor builds the controls and has a vertical springer layout
 * split the controls panel between the project panel and the task panel. A full load creates both
 * collections on the main database, binds them to their grids and filters the tasks to the active
 * project. Each later cell activation in the project grid repeats that filter. Saving commits
 * pending edits in both grids, and row painting colours a schedule-status cell in either grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Achieve.PTA;
using Dalriza.Common;
using Dalriza.Common.Layout;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// Shows the projects and the tasks of the selected project.
/// </summary>
public class ProjectRecordGridsView : TimesheetForm.WeekPage
{
	public ProjectRecordGridsView() : base()
	{
		// This call is required by the Windows.Forms Designer.
		components = null;
		InitializeComponent();

		// Set up springing controls
		mAutosizer = new SpringerLayout(components);
		mAutosizer.SetContainer(mControlsPanel); 
		mAutosizer.SetOrientation(SpringerOrientation.Vertical);

        // Both panels are added with the same value of 1, projects first and tasks second.
        mAutosizer.AddControl(mListPanel, 1);
        mAutosizer.AddControl(this.mTasksPanel, 1);

	}

	override protected void InitializeControls()
	{
		base.InitializeControls();
		// UpdateRowCellAppearance tells the two registered grids apart by comparing grid
		// references.
		RegisterRecordGrid(mProjectsGrid);
		RegisterRecordGrid(mTasksGrid);
	}


	protected override void LoadData(bool allData)
	{
		base.LoadData( allData);
		base.GetSchedule();

		// Collections are rebuilt and rebound only on a full load, so a partial load keeps the
		// current bindings and task filter.
		if( allData )
		{
			mProjects = new DeletionCollection(GetMainDatabase(), null);
            mProjectsGrid.SetRecordCollection(mProjects);
            mProjectsGrid.SetRecordView(GetDocument().GetRecordView(7000L));

			mTasks = new ProjectRecordCollection2(GetMainDatabase(), null);
            mTasksGrid.SetRecordCollection(mTasks);
            mTasksGrid.SetRecordView(GetDocument().GetRecordView(7010L));
			// The task grid is filtered right after binding so it matches the project row that is
			// active at the start.
			RefreshDetailRecords();
		}
	}


	protected override void SaveData()
	{
		base.SaveData();
		mProjectsGrid.UpdateData();
		mTasksGrid.UpdateData();
	}

	protected override bool ValidateData()
	{
		if( !base.ValidateData())
			return false;

		return true;
	}

    protected override void UpdateRowCellAppearance(NoteItemView grid, NoteItemView.GridRowArgs row)
    {
        base.UpdateRowCellAppearance(grid, row);

        if (grid == mProjectsGrid)
        {
            // A direct cast lets a null record through to the null check, but a record of any
            // other type throws.
            Project3 p = (Project3)row.GetRecord();
            // The cell is fetched by key only after Exists confirms it, so a record view without
            // that column leaves the row's colours unchanged.
            if (p != null && row.GetUltraGridRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
            {
                row.GetUltraGridRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = Project3.GetScheduleColor(p.ScheduleStatus, GetDocument());
            }
        }
        else if (grid == mTasksGrid)
        {
            TaskRecord t = (TaskRecord)row.GetRecord();
            if (t != null && row.GetUltraGridRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
            {
                row.GetUltraGridRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = TaskRecord.GetScheduleColor(t.GetScheduleStatus(), GetDocument());
            }
        }
    }

	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	protected override void OnEnter(EventArgs e)
	{
		base.OnEnter(e);
		// Focus moves only when it is outside the project grid, so a cell the user clicked keeps
		// focus.
		if (!mProjectsGrid.ContainsFocus)
		{
			mProjectsGrid.Focus();
		}
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.mResourcesLabel = new System.Windows.Forms.Label();
		this.mProjectsGrid = new NoteItemView();
        this.mControlsPanel = new System.Windows.Forms.Panel();
        this.mTasksPanel = new System.Windows.Forms.Panel();
        this.mTasksGrid = new NoteItemView();
        this.mTasksLabel = new System.Windows.Forms.Label();
        this.mListPanel = new System.Windows.Forms.Panel();
        this.mProjectsLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.mProjectsGrid)).BeginInit();
        this.mControlsPanel.SuspendLayout();
        this.mTasksPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mTasksGrid)).BeginInit();
        this.mListPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // mResourcesLabel
        // 
        this.mResourcesLabel.Location = new System.Drawing.Point(8, 8);
        this.mResourcesLabel.Name = "mResourcesLabel";
        this.mResourcesLabel.Size = new System.Drawing.Size(288, 23);
        StatusBarHelper.SetStatusBarText(this.mResourcesLabel, "");
        this.mResourcesLabel.TabIndex = 0;
        this.mResourcesLabel.Text = "Resources";
        // 
        // mProjectsGrid
        // 
        this.mProjectsGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mProjectsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.mProjectsGrid.GridLayout = null;
        this.mProjectsGrid.Location = new System.Drawing.Point(8, 24);
        this.mProjectsGrid.Name = StringDecoder.DecodeString("7\n(50?9.)\u001D(3>");
        this.mProjectsGrid.RecordLabel = null;
        this.mProjectsGrid.SearchInProgress = true;
        this.mProjectsGrid.ShowRowNumbers = true;
        this.mProjectsGrid.Size = new System.Drawing.Size(512, 160);
        StatusBarHelper.SetStatusBarText(this.mProjectsGrid, "");
        this.mProjectsGrid.TabIndex = 1;
        this.mProjectsGrid.Text = StringDecoder.DecodeString("\n(50?9.)");
        this.mProjectsGrid.AfterCellActivate += new System.EventHandler(this.mProjectsGrid_AfterCellActivate);
        // 
        // mControlsPanel
        // 
        this.mControlsPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mControlsPanel.Controls.Add(this.mTasksPanel);
        this.mControlsPanel.Controls.Add(this.mListPanel);
        this.mControlsPanel.Location = new System.Drawing.Point(0, 32);
        this.mControlsPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
        this.mControlsPanel.Size = new System.Drawing.Size(528, 472);
        StatusBarHelper.SetStatusBarText(this.mControlsPanel, "");
        this.mControlsPanel.TabIndex = 1;
        // 
        // mTasksPanel
        // 
        this.mTasksPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mTasksPanel.Controls.Add(this.mTasksGrid);
        this.mTasksPanel.Controls.Add(this.mTasksLabel);
        this.mTasksPanel.Location = new System.Drawing.Point(0, 224);
        this.mTasksPanel.Name = StringDecoder.DecodeString("7\u000E;)1)\n;4?6");
        this.mTasksPanel.Size = new System.Drawing.Size(528, 160);
        StatusBarHelper.SetStatusBarText(this.mTasksPanel, "");
        this.mTasksPanel.TabIndex = 1;
        // 
        // mTasksGrid
        // 
        this.mTasksGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mTasksGrid.Cursor = System.Windows.Forms.Cursors.Default;
        this.mTasksGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.mTasksGrid.GridLayout = null;
        this.mTasksGrid.Location = new System.Drawing.Point(8, 24);
        this.mTasksGrid.Name = StringDecoder.DecodeString("7\u000E;)1)\u001D(3>");
        this.mTasksGrid.RecordLabel = null;
        this.mTasksGrid.SearchInProgress = true;
        this.mTasksGrid.ShowRowNumbers = true;
        this.mTasksGrid.Size = new System.Drawing.Size(512, 128);
        StatusBarHelper.SetStatusBarText(this.mTasksGrid, "");
        this.mTasksGrid.TabIndex = 1;
        this.mTasksGrid.Text = StringDecoder.DecodeString("\u000E;)1)");
        // 
        // mTasksLabel
        // 
        this.mTasksLabel.Location = new System.Drawing.Point(8, 8);
        this.mTasksLabel.Name = "";
        StatusBarHelper.SetStatusBarText(this.mTasksLabel, "");
        this.mTasksLabel.TabIndex = 0;
        this.mTasksLabel.Text = StringDecoder.DecodeString("|\u000E;)1)`");
        // 
        // mListPanel
        // 
        this.mListPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mListPanel.Controls.Add(this.mProjectsGrid);
        this.mListPanel.Controls.Add(this.mProjectsLabel);
        this.mListPanel.Location = new System.Drawing.Point(0, 8);
        this.mListPanel.Name = StringDecoder.DecodeString("7\n(50?9.)\n;4?6");
        this.mListPanel.Size = new System.Drawing.Size(528, 192);
        StatusBarHelper.SetStatusBarText(this.mListPanel, "");
        this.mListPanel.TabIndex = 0;
        // 
        // mProjectsLabel
        // 
        this.mProjectsLabel.Location = new System.Drawing.Point(8, 8);
        this.mProjectsLabel.Name = "";
        StatusBarHelper.SetStatusBarText(this.mProjectsLabel, "");
        this.mProjectsLabel.TabIndex = 0;
        this.mProjectsLabel.Text = StringDecoder.DecodeString("|\n(50?9.)`");
        // 
        // ProjectRecordGridsView
        // 
        this.Controls.Add(this.mControlsPanel);
        this.Controls.Add(this.mResourcesLabel);
        this.Name = StringDecoder.DecodeString("\r\n\0\n(50?9.\n(35(3.3 ;.354\n;=?");
        this.Size = new System.Drawing.Size(528, 504);
        StatusBarHelper.SetStatusBarText(this, "");
        ((System.ComponentModel.ISupportInitialize)(this.mProjectsGrid)).EndInit();
        this.mControlsPanel.ResumeLayout(false);
        this.mTasksPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mTasksGrid)).EndInit();
        this.mListPanel.ResumeLayout(false);
        this.ResumeLayout(false);

	}
	#endregion
	
	#region Helpers

	protected void RefreshDetailRecords()
	{
		// The as-cast gives null when no row is active or the record is not a Project3, and in
		// that case the task grid is left as it is.
		Project3 project = mProjectsGrid.GetActiveRecord() as Project3;
		if (project != null)
		{
			// Refiltering and redrawing are skipped while the active project's id equals the
			// collection's DefaultProjectId.
			if (!project.ProjectId.Equals(mTasks.DefaultProjectId))
			{
				mTasks.FilterOnProjectId(project.ProjectId);
				mTasksGrid.RefreshRecordCollection(false);
			}
		}
	}

	/// <summary>
	/// Runs on every cell activation, not just on row changes, and RefreshDetailRecords decides
	/// whether the tasks reload.
	/// </summary>
	private void mProjectsGrid_AfterCellActivate(object sender, EventArgs e)
	{
		RefreshDetailRecords();
	}

	#endregion


	private System.ComponentModel.Container components;
	private SpringerLayout mAutosizer;
	private DeletionCollection mProjects;
	private ProjectRecordCollection2 mTasks;
	private System.Windows.Forms.Label mResourcesLabel;
	private NoteItemView mProjectsGrid;
    private System.Windows.Forms.Panel mControlsPanel;
    private System.Windows.Forms.Panel mTasksPanel;
    private NoteItemView mTasksGrid;
    private System.Windows.Forms.Label mTasksLabel;
    private System.Windows.Forms.Panel mListPanel;
    private System.Windows.Forms.Label mProjectsLabel;
}
