using System;
using System.Collections;
using System.Windows.Forms;
using Dalriza.Common.Layout;

// Designer part of the AppointmentForm page of AppointmentRecord.cs (missing from the tree), in its
// plainest working form: the fields the page uses - the result areas grid beside the result area's
// title, active check and mission statement, above the grid of the projects the area applies to -
// and the showing of the result area at the item counter.
public partial class AppointmentForm
{
	private SpringerLayout m_HorizontalSpringer;
	private SpringerLayout m_VerticalSpringer;
	private Panel m_MainPanel;
	private Panel m_UpperPanel;
	private Panel m_LowerPanel;
	private Panel m_LeftPanel;
	private Panel m_RightPanel;
	private NoteItemView m_AppointmentsGrid;
	private NoteItemView m_ResultsGrid;
	private PictureBox turtleIcon;
	private Label m_TitleLabel;
	private CheckBox m_ActiveCheckBox;
	private ActionTrackingBase m_MissionStatementEditor;
	private ResultAreaCollection m_Appointments;
	private ICollection m_Results;
	private ResultArea m_SelectedArea;

	/// <summary>
	/// Shows the result area at the item counter: its name, whether it is a focus area, its mission
	/// statement, and the projects it holds in the lower grid.
	/// </summary>
	private void SelectedResultAreaChanged()
	{
		CollectionDataSource areas = Questions as CollectionDataSource;
		int index = CurrentItemNumber;
		ResultArea resultArea = areas != null && index >= 0 && index < areas.Count ? areas[index] as ResultArea : null;
		m_SelectedArea = null;
		m_TitleLabel.Text = resultArea != null ? resultArea.Name : String.Empty;
		m_ActiveCheckBox.Checked = resultArea != null && GetRecordTypeCode().IsFocusArea(resultArea);
		m_MissionStatementEditor.Text = resultArea != null ? resultArea.MissionStatement : String.Empty;
		m_SelectedArea = resultArea;
		if (resultArea != null)
		{
			m_Results = resultArea.Projects;
			m_ResultsGrid.SetRecordCollection(m_Results);
		}
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.m_MainPanel = new Panel();
		this.m_UpperPanel = new Panel();
		this.m_LowerPanel = new Panel();
		this.m_LeftPanel = new Panel();
		this.m_RightPanel = new Panel();
		this.m_AppointmentsGrid = new NoteItemView();
		this.m_ResultsGrid = new NoteItemView();
		this.turtleIcon = new PictureBox();
		this.m_TitleLabel = new Label();
		this.m_ActiveCheckBox = new CheckBox();
		this.m_MissionStatementEditor = new ActionTrackingBase();
		this.m_MainPanel.SuspendLayout();
		this.m_UpperPanel.SuspendLayout();
		this.m_RightPanel.SuspendLayout();
		this.SuspendLayout();
		// m_LeftPanel: the result areas grid
		this.m_AppointmentsGrid.Dock = DockStyle.Fill;
		this.m_LeftPanel.Controls.Add(this.m_AppointmentsGrid);
		// m_RightPanel: icon, title, active check, mission statement
		this.turtleIcon.Location = new System.Drawing.Point(8, 8);
		this.turtleIcon.Size = new System.Drawing.Size(32, 32);
		this.m_TitleLabel.Location = new System.Drawing.Point(48, 8);
		this.m_TitleLabel.Size = new System.Drawing.Size(200, 32);
		this.m_ActiveCheckBox.Location = new System.Drawing.Point(8, 44);
		this.m_ActiveCheckBox.Size = new System.Drawing.Size(240, 20);
		this.m_ActiveCheckBox.TabIndex = 0;
		this.m_ActiveCheckBox.CheckedChanged += new EventHandler(this.m_CheckChangeComponent_CheckChanged);
		this.m_MissionStatementEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.m_MissionStatementEditor.Location = new System.Drawing.Point(8, 68);
		this.m_MissionStatementEditor.Multiline = true;
		this.m_MissionStatementEditor.Size = new System.Drawing.Size(240, 120);
		this.m_MissionStatementEditor.TabIndex = 1;
		this.m_MissionStatementEditor.TextChanged += new EventHandler(this.m_TextChangeComponent_TextChanged);
		this.m_RightPanel.Controls.Add(this.turtleIcon);
		this.m_RightPanel.Controls.Add(this.m_TitleLabel);
		this.m_RightPanel.Controls.Add(this.m_ActiveCheckBox);
		this.m_RightPanel.Controls.Add(this.m_MissionStatementEditor);
		this.m_UpperPanel.Controls.Add(this.m_LeftPanel);
		this.m_UpperPanel.Controls.Add(this.m_RightPanel);
		// m_LowerPanel: the projects grid
		this.m_ResultsGrid.Dock = DockStyle.Fill;
		this.m_LowerPanel.Controls.Add(this.m_ResultsGrid);
		// m_MainPanel: the upper part above the projects
		this.m_MainPanel.Dock = DockStyle.Fill;
		this.m_MainPanel.Controls.Add(this.m_UpperPanel);
		this.m_MainPanel.Controls.Add(this.m_LowerPanel);
		this.Controls.Add(this.m_MainPanel);
		this.Size = new System.Drawing.Size(640, 480);
		this.m_RightPanel.ResumeLayout(false);
		this.m_UpperPanel.ResumeLayout(false);
		this.m_MainPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
