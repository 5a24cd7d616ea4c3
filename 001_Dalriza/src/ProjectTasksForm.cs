/*
 * Master-detail page that lists projects in an upper grid and, in a lower grid, the tasks of
 * whichever project is active. The constructor hands both panels to a vertical spring layout with
 * equal weights. LoadData builds a filter for each grid, and GetRecordTypeCode, run after loading
 * and on every cell activation in the project grid, points the task filter at the active project.
 * SaveData pushes pending edits of both grids.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Common.Layout;

public partial class ProjectTasksForm : TimesheetForm.WeekPage {
    public ProjectTasksForm() {
        components = null;
        InitializeComponent();

        // Created after InitializeComponent because it needs the panels it arranges.
        m_layout = new SpringLayoutManager(components);
        m_layout.HostControl = m_panelMain;
        m_layout.Orientation = SpringerOrientation.Vertical;
        m_layout.AddControl(m_panelProjects, 1.0);
        m_layout.AddControl(m_panelTasks, 1.0);
    }

    protected override void InitializeControls() {
        base.InitializeControls();

        RegisterRecordGrid(m_gridProjects);
        RegisterRecordGrid(m_gridTasks);
    }

    protected override void LoadData(bool on) {
        base.LoadData(on);
        base.GetRecordTypeCode();

        if (on) {
            m_projectFilter = new ProjectCollection2(GetMainDatabase(), null);
            m_gridProjects.ApplyFilter(m_projectFilter);
            m_gridProjects.EnsureLoadRecords(GetDocument().GetTabInfo(7000));

            m_taskFilter = new ModelState(GetMainDatabase(), null);
            m_gridTasks.ApplyFilter(m_taskFilter);
            m_gridTasks.EnsureLoadRecords(GetDocument().GetTabInfo(7010));
            // Runs after both filters exist, so the task grid starts filtered to the project that
            // is active once loading is done.
            GetRecordTypeCode();
        }
    }

    protected override void SaveData() {
        base.SaveData();
        
        m_gridProjects.UpdateData();
        m_gridTasks.UpdateData(); 
    }

    protected override bool ValidateData() {
        if (!base.ValidateData())
            return false;

        return true;
    }

    //
    // dynamic colors
    //
    protected override void UpdateRowCellAppearance(ReviewItemWorkspace theGrid, ReviewItemWorkspace.GridRowArgs theHelper) {
        base.UpdateRowCellAppearance(theGrid, theHelper);

        // Only the schedule status cell is recolored, and only when the row has a record and the
        // grid layout contains that column.
        if (theGrid == m_gridProjects) {
            Project3 theProject = (Project3)theHelper.Record;

            if (theProject != null && theHelper.Row.Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
                theHelper.Row.Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = Project3.GetScheduleColor(theProject.GetScheduleStatus(), GetDocument());
        } else if (theGrid == m_gridTasks) {
            TaskRecord theTask = (TaskRecord)theHelper.Record;

            if (theTask != null && theHelper.Row.Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")))
                theHelper.Row.Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = TaskRecord.GetScheduleColor(theTask.GetScheduleStatus(), GetDocument());
        }
    }

    /// <summary>
    /// Reloads the task grid only when the active project differs from the one the filter already
    /// holds, so moving between cells of the same project row does not reload the tasks; with no
    /// active project the filter is left as it was.
    /// </summary>
    protected void GetRecordTypeCode() {
        Project3 theProject = m_gridProjects.GetActiveRecord(true) as Project3;

        if (theProject != null) {
            if (!theProject.ProjectId.Equals(m_taskFilter.DefaultProjectId)) {
                m_taskFilter.FilterOnProjectId(theProject.ProjectId);
                m_gridTasks.ReloadRecords(false);
            }
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    protected override void OnEnter(EventArgs e) {
        base.OnEnter(e);

        // Puts focus in the project grid on entry unless focus is already inside it, so an inner
        // cell keeps focus.
        if (!m_gridProjects.ContainsFocus) {
            m_gridProjects.Focus();
        }
    }

    #region Component Designer generated code

    /// <summary>
    /// Besides building the controls, this wires the project grid's AfterCellActivate handler, the
    /// event that keeps the task grid in step with the selected project.
    /// </summary>
    private void InitializeComponent() { 
        m_labelTitle = new System.Windows.Forms.Label();
        m_gridProjects = new ReviewItemWorkspace();
        m_panelMain = new System.Windows.Forms.Panel();
        m_panelTasks = new System.Windows.Forms.Panel();
        m_gridTasks = new ReviewItemWorkspace();
        m_labelTasks = new System.Windows.Forms.Label();
        m_panelProjects = new System.Windows.Forms.Panel();
        m_labelProjects = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(m_gridProjects)).BeginInit();
        m_panelMain.SuspendLayout();
        m_panelTasks.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(m_gridTasks)).BeginInit();
        m_panelProjects.SuspendLayout();
        SuspendLayout();
        // 
        // m_labelTitle
        // 
        m_labelTitle.Location = new System.Drawing.Point(8, 8);
        m_labelTitle.Name = StringDecoder.DecodeString("");
        m_labelTitle.Size = new System.Drawing.Size(288, 23);
        StatusBarHelper.SetStatusBarText(m_labelTitle, StringDecoder.DecodeString(""));
        m_labelTitle.TabIndex = 0;
        m_labelTitle.Text = StringDecoder.DecodeString("");
        // 
        // m_gridProjects
        // 
        m_gridProjects.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        m_gridProjects.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        m_gridProjects.LayoutSettingsKey = null;
        m_gridProjects.Location = new System.Drawing.Point(8, 24);
        m_gridProjects.Name = StringDecoder.DecodeString("7\n(50?9.)\u001D(3>");
        m_gridProjects.FilterSettingsKey = null;
        m_gridProjects.ReadOnlyRows = true;
        m_gridProjects.AutoFitColumns = true;
        m_gridProjects.Size = new System.Drawing.Size(512, 160);
        StatusBarHelper.SetStatusBarText(m_gridProjects, StringDecoder.DecodeString(""));
        m_gridProjects.TabIndex = 1;
        m_gridProjects.Text = StringDecoder.DecodeString("\n(50?9.)");
        m_gridProjects.AfterCellActivate += new System.EventHandler(m_gridProjects_AfterCellActivate);
        // 
        // m_panelMain
        // 
        m_panelMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        m_panelMain.Controls.Add(m_panelTasks);
        m_panelMain.Controls.Add(m_panelProjects);
        m_panelMain.Location = new System.Drawing.Point(0, 32);
        m_panelMain.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
        m_panelMain.Size = new System.Drawing.Size(528, 472);
        StatusBarHelper.SetStatusBarText(m_panelMain, StringDecoder.DecodeString(""));
        m_panelMain.TabIndex = 1;
        // 
        // m_panelTasks
        // 
        m_panelTasks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        m_panelTasks.Controls.Add(m_gridTasks);
        m_panelTasks.Controls.Add(m_labelTasks);
        m_panelTasks.Location = new System.Drawing.Point(0, 224);
        m_panelTasks.Name = StringDecoder.DecodeString("7\u000E;)1)\n;4?6");
        m_panelTasks.Size = new System.Drawing.Size(528, 160);
        StatusBarHelper.SetStatusBarText(m_panelTasks, StringDecoder.DecodeString(""));
        m_panelTasks.TabIndex = 1;
        // 
        // m_gridTasks
        // 
        m_gridTasks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        m_gridTasks.Cursor = System.Windows.Forms.Cursors.Default;
        m_gridTasks.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        m_gridTasks.LayoutSettingsKey = null;
        m_gridTasks.Location = new System.Drawing.Point(8, 24);
        m_gridTasks.Name = StringDecoder.DecodeString("7\u000E;)1)\u001D(3>");
        m_gridTasks.FilterSettingsKey = null;
        m_gridTasks.ReadOnlyRows = true;
        m_gridTasks.AutoFitColumns = true;
        m_gridTasks.Size = new System.Drawing.Size(512, 128);
        StatusBarHelper.SetStatusBarText(m_gridTasks, StringDecoder.DecodeString(""));
        m_gridTasks.TabIndex = 1;
        m_gridTasks.Text = StringDecoder.DecodeString("\u000E;)1)");
        // 
        // m_labelTasks
        // 
        m_labelTasks.Location = new System.Drawing.Point(8, 8);
        m_labelTasks.Name = StringDecoder.DecodeString("");
        StatusBarHelper.SetStatusBarText(m_labelTasks, StringDecoder.DecodeString(""));
        m_labelTasks.TabIndex = 0;
        m_labelTasks.Text = StringDecoder.DecodeString("|\u000E;)1)`");
        // 
        // m_panelProjects
        // 
        m_panelProjects.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        m_panelProjects.Controls.Add(m_gridProjects);
        m_panelProjects.Controls.Add(m_labelProjects);
        m_panelProjects.Location = new System.Drawing.Point(0, 8);
        m_panelProjects.Name = StringDecoder.DecodeString("7\n(50?9.)\n;4?6");
        m_panelProjects.Size = new System.Drawing.Size(528, 192);
        StatusBarHelper.SetStatusBarText(m_panelProjects, StringDecoder.DecodeString(""));
        m_panelProjects.TabIndex = 0;
        // 
        // m_labelProjects
        // 
        m_labelProjects.Location = new System.Drawing.Point(8, 8);
        m_labelProjects.Name = StringDecoder.DecodeString("");
        StatusBarHelper.SetStatusBarText(m_labelProjects, StringDecoder.DecodeString(""));
        m_labelProjects.TabIndex = 0;
        m_labelProjects.Text = StringDecoder.DecodeString("|\n(50?9.)`");
        // 
        // ProjectTasksForm
        // 
        Controls.Add(m_panelMain);
        Controls.Add(m_labelTitle);
        Name = StringDecoder.DecodeString("\r\n\0\n(50?9.\n(35(3.3 ;.354\n;=?");
        Size = new System.Drawing.Size(528, 504);
        StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
        ((System.ComponentModel.ISupportInitialize)(m_gridProjects)).EndInit();
        m_panelMain.ResumeLayout(false);
        m_panelTasks.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(m_gridTasks)).EndInit();
        m_panelProjects.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion

    private void m_gridProjects_AfterCellActivate(object sender, EventArgs e) {
        GetRecordTypeCode();
    }
}
