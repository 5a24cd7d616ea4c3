// Designer part of ResultAreaForm2 (missing from the tree), in its plainest working form: the fields
// the page uses - the result areas grid and the grid of what the mission applies to (one above the
// other), the result area's name and description, its mission statement (rich text, as form 40 keeps
// it) with the local check, and the control that takes the focus on save.
public partial class ResultAreaForm2 : TimesheetForm.WeekPage
{
    private SpringLayoutManager m_layoutGrids;
    private SpringLayoutManager m_layout;
    private System.Windows.Forms.Panel m_panelMain;
    private System.Windows.Forms.Panel m_panelGrids;
    private System.Windows.Forms.Panel m_panelResultAreas;
    private System.Windows.Forms.Panel m_panelAppliesTo;
    private System.Windows.Forms.Panel m_panelMission;
    private NoteItemView m_gridResultAreas;
    private NoteItemView m_gridAppliesTo;
    private ActionTrackingBase m_displayName;
    private ActionTrackingBase m_displayDescription;
    private RecordTextEditor m_missionStatement;
    private System.Windows.Forms.CheckBox m_checkLocal;
    private System.Windows.Forms.Control m_focusControl;

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.m_panelMain = new System.Windows.Forms.Panel();
        this.m_panelGrids = new System.Windows.Forms.Panel();
        this.m_panelResultAreas = new System.Windows.Forms.Panel();
        this.m_panelAppliesTo = new System.Windows.Forms.Panel();
        this.m_panelMission = new System.Windows.Forms.Panel();
        this.m_gridResultAreas = new NoteItemView();
        this.m_gridAppliesTo = new NoteItemView();
        this.m_displayName = new ActionTrackingBase();
        this.m_displayDescription = new ActionTrackingBase();
        this.m_missionStatement = new RecordTextEditor();
        this.m_checkLocal = new System.Windows.Forms.CheckBox();
        this.m_focusControl = new System.Windows.Forms.Label();
        this.m_panelMain.SuspendLayout();
        this.m_panelGrids.SuspendLayout();
        this.m_panelMission.SuspendLayout();
        this.SuspendLayout();
        // m_gridResultAreas, m_gridAppliesTo: one grid a panel
        this.m_gridResultAreas.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelResultAreas.Controls.Add(this.m_gridResultAreas);
        this.m_gridAppliesTo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelAppliesTo.Controls.Add(this.m_gridAppliesTo);
        this.m_panelGrids.Controls.Add(this.m_panelResultAreas);
        this.m_panelGrids.Controls.Add(this.m_panelAppliesTo);
        // m_panelMission: name, description, mission statement, local check
        this.m_displayName.Location = new System.Drawing.Point(8, 8);
        this.m_displayName.Size = new System.Drawing.Size(400, 20);
        this.m_displayName.TabIndex = 0;
        this.m_displayDescription.Location = new System.Drawing.Point(8, 32);
        this.m_displayDescription.Multiline = true;
        this.m_displayDescription.Size = new System.Drawing.Size(400, 40);
        this.m_displayDescription.TabIndex = 1;
        this.m_missionStatement.Location = new System.Drawing.Point(8, 76);
        this.m_missionStatement.Multiline = true;
        this.m_missionStatement.Size = new System.Drawing.Size(400, 60);
        this.m_missionStatement.TabIndex = 2;
        this.m_missionStatement.TextChanged += new System.EventHandler(this.m_missionStatement_TextChanged);
        this.m_checkLocal.Location = new System.Drawing.Point(8, 140);
        this.m_checkLocal.Size = new System.Drawing.Size(400, 20);
        this.m_checkLocal.TabIndex = 3;
        this.m_checkLocal.CheckedChanged += new System.EventHandler(this.checkLocal_CheckedChanged);
        this.m_focusControl.Size = new System.Drawing.Size(0, 0);
        this.m_focusControl.TabIndex = 4;
        this.m_panelMission.Controls.Add(this.m_displayName);
        this.m_panelMission.Controls.Add(this.m_displayDescription);
        this.m_panelMission.Controls.Add(this.m_missionStatement);
        this.m_panelMission.Controls.Add(this.m_checkLocal);
        this.m_panelMission.Controls.Add(this.m_focusControl);
        // m_panelMain: the grids above the mission
        this.m_panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelMain.Controls.Add(this.m_panelGrids);
        this.m_panelMain.Controls.Add(this.m_panelMission);
        this.Controls.Add(this.m_panelMain);
        this.Size = new System.Drawing.Size(640, 480);
        this.m_panelMission.ResumeLayout(false);
        this.m_panelGrids.ResumeLayout(false);
        this.m_panelMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
