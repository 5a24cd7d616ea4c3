using System;
using System.Collections;

// Designer part of ResourceSettingsForm (missing from the tree), in its plainest working form: the
// fields the page uses - the three checks that choose the tasks listed, the tasks grid, the line
// that shows the active task's project and the button to the next resource - and the page's
// SelectedResourceChanged, which lists the tasks of the resource at the item counter.
public partial class ResourceSettingsForm : TimesheetForm.WeekPage
{
	private ProjectCollection m_projects;
	private ColumnLayout m_columnLayout;
	private ArrayList m_resources;
	private System.Windows.Forms.CheckBox m_checkWorkResources;
	private System.Windows.Forms.CheckBox m_checkPersonalResources;
	private System.Windows.Forms.CheckBox m_checkUnassigned;
	private NoteItemView m_gridTasks;
	private System.Windows.Forms.Label m_labelProject;
	private System.Windows.Forms.Button m_buttonNext;

	private void InitializeComponent()
	{
		this.m_checkWorkResources = new System.Windows.Forms.CheckBox();
		this.m_checkPersonalResources = new System.Windows.Forms.CheckBox();
		this.m_checkUnassigned = new System.Windows.Forms.CheckBox();
		this.m_gridTasks = new NoteItemView();
		this.m_labelProject = new System.Windows.Forms.Label();
		this.m_buttonNext = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.m_gridTasks)).BeginInit();
		this.SuspendLayout();
		// the checks
		this.m_checkWorkResources.Location = new System.Drawing.Point(8, 8);
		this.m_checkWorkResources.Size = new System.Drawing.Size(200, 20);
		this.m_checkWorkResources.TabIndex = 0;
		this.m_checkWorkResources.CheckedChanged += new System.EventHandler(this.m_checkWorkResources_CheckedChanged);
		this.m_checkPersonalResources.Location = new System.Drawing.Point(216, 8);
		this.m_checkPersonalResources.Size = new System.Drawing.Size(200, 20);
		this.m_checkPersonalResources.TabIndex = 1;
		this.m_checkPersonalResources.CheckedChanged += new System.EventHandler(this.m_checkPersonalResources_CheckedChanged);
		this.m_checkUnassigned.Location = new System.Drawing.Point(424, 8);
		this.m_checkUnassigned.Size = new System.Drawing.Size(200, 20);
		this.m_checkUnassigned.TabIndex = 2;
		this.m_checkUnassigned.CheckedChanged += new System.EventHandler(this.m_checkUnassigned_CheckedChanged);
		// m_gridTasks
		this.m_gridTasks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.m_gridTasks.Location = new System.Drawing.Point(8, 36);
		this.m_gridTasks.Size = new System.Drawing.Size(720, 376);
		this.m_gridTasks.TabIndex = 3;
		this.m_gridTasks.AfterRowActivate += new System.EventHandler(this.m_gridTasks_AfterRowActivate);
		this.m_gridTasks.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.m_gridTasks_AfterSelectChange);
		// m_labelProject
		this.m_labelProject.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.m_labelProject.Location = new System.Drawing.Point(8, 420);
		this.m_labelProject.Size = new System.Drawing.Size(720, 20);
		this.m_labelProject.TabIndex = 4;
		// m_buttonNext
		this.m_buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.m_buttonNext.Location = new System.Drawing.Point(8, 448);
		this.m_buttonNext.Size = new System.Drawing.Size(104, 23);
		this.m_buttonNext.TabIndex = 5;
		this.m_buttonNext.Click += new System.EventHandler(this.m_buttonNext_Click);
		// ResourceSettingsForm
		this.Controls.Add(this.m_checkWorkResources);
		this.Controls.Add(this.m_checkPersonalResources);
		this.Controls.Add(this.m_checkUnassigned);
		this.Controls.Add(this.m_gridTasks);
		this.Controls.Add(this.m_labelProject);
		this.Controls.Add(this.m_buttonNext);
		this.Size = new System.Drawing.Size(736, 480);
		((System.ComponentModel.ISupportInitialize)(this.m_gridTasks)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Lists the tasks of the resource at the item counter - when the check of its kind (work or
	/// personal resource of the current person) is on - and, with the unassigned check on, the tasks
	/// no resource is assigned to; the next button is on while there is a next resource.
	/// </summary>
	private void SelectedResourceChanged()
	{
		m_buttonNext.Enabled = CanMoveToNextItem;
		m_labelProject.Text = String.Empty;

		int index = CurrentItemNumber;
		Resource2 resource = m_resources != null && index >= 0 && index < m_resources.Count ? m_resources[index] as Resource2 : null;
		bool showResource = resource != null && IsResourceShown(resource);

		m_projects.Clear();
		PlannerDatabase database = GetMainDatabase();
		if (database != null)
		{
			foreach (TaskRecord task in database.TableOf(DataSetBase.RecordType.TasksTable).Select(null))
			{
				ArrayList assignments = task.TaskWorkResources.ToArrayList();
				if (assignments.Count == 0)
				{
					if (m_checkUnassigned.Checked)
						m_projects.Add(task);
					continue;
				}
				if (!showResource)
					continue;
				foreach (ResourceAssignment2 assignment in assignments)
				{
					if (assignment.ResourceId == resource.ResourceId)
					{
						m_projects.Add(task);
						break;
					}
				}
			}
		}

		m_gridTasks.SetRecordView(m_columnLayout);
		m_gridTasks.SetRecordCollection(m_projects);
		m_gridTasks.RefreshRecordCollection(true);
	}

	private bool IsResourceShown(Resource2 resource)
	{
		PersonRecord person = GetDocument() != null ? GetDocument().GetCurrentPerson() : null;
		if (person != null && person.WorkResourceId == resource.ResourceId)
			return m_checkWorkResources.Checked;
		if (person != null && person.PersonalResourceId == resource.ResourceId)
			return m_checkPersonalResources.Checked;
		return true;
	}
}
