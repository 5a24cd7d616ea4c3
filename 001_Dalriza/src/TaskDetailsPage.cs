/*
 * A record-form tab that shows one task's fields and writes the editable ones back. LoadData
 * copies values from the record returned by GetInformationForm into the controls, and SaveData
 * reverses this for name, priority, project, status, description, keywords and place. The
 * read-only boxes (id, project name, schedule status, parent, child count) are display-only and
 * never saved. The selected project travels in the projectId field from LoadData through the
 * picker button to SaveData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Dalriza.Achieve.PTA;

public class TaskDetailsPage : RecordDetailForm3.FormTabBase
{
	private Label nameLabel;
	private TextBox nameBox;
	private Label priorityLabel;
	private TextBox priorityBox;
	private TextBox projectNameBox;
	private Label statusLabel;
	private ChartSelectorCombo statusCombo;
	private Label scheduleLabel;
	private UltraTextEditor scheduleStatusEditor;
	private Label parentTaskLabel;
	private TextBox parentTaskBox;
	private Label descendantsLabel;
	private TextBox descendantsBox;
	private Label descriptionLabel;
	private ActionTrackingBase descriptionBox;
	private TextBox keywordsBox;
	private Label taskIdLabel;
	private TextBox taskIdBox;
	private Label placeLabel;
	private TextBox placeBox;
	private UltraButton pickProjectButton;
	private UltraButton keywordSearchButton;
	private IContainer components = null;
	/// <summary>
	/// Holds the project chosen for the task. The project name box is read-only, so this field, not
	/// the box text, is what SaveData stores.
	/// </summary>
	private Guid projectId;
	/// <summary>
	/// Built on the first picker click and reused afterwards.
	/// </summary>
	private ProjectCollection2 projectList;

	public TaskDetailsPage()
	{
		InitializeComponent();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		// Clearing before binding keeps repeated initialisation from stacking duplicate TaskStatus
		// entries.
		statusCombo.Items.Clear();
		EnumBinder.Bind(statusCombo, typeof(TaskStatus));
	}

	protected override void LoadData(bool reload)
	{
		base.LoadData(reload);
		TaskRecord task = base.GetInformationForm();

		taskIdBox.Text = task.TaskId.ToString(StringDecoder.DecodeString("\u0018"));
		nameBox.Text = task.Name;
		priorityBox.Text = task.PriorityText;
		projectNameBox.Text = task.ProjectName;
		projectId = task.ProjectId;
		statusCombo.SelectMatchingItem(task.Status, 0);

		TaskScheduleStatus scheduleStatus = task.GetScheduleStatus();
		// Resets the colour to black before setting the text, then replaces it with the colour
		// derived from the schedule status and the current document.
		scheduleStatusEditor.ForeColor = Color.Black;
		scheduleStatusEditor.Text = task.ScheduleStatusText;
		scheduleStatusEditor.ForeColor = TaskRecord.GetScheduleColor(scheduleStatus, GetDocument());

		// A task with no parent shows fixed placeholder text instead of a name.
		if (task.ParentTask != null)
		{
			parentTaskBox.Text = task.ParentTask.Name;
		}
		else
		{
			parentTaskBox.Text = StringDecoder.DecodeString("\u001454?");
		}

		descendantsBox.Text = task.GetChildTaskCount().ToString();
		descriptionBox.Text = task.Description;
		keywordsBox.Text = task.Keywords;
		placeBox.Text = task.Place;
	}

	protected override void SaveData()
	{
		base.SaveData();
		TaskRecord task = base.GetInformationForm();

		task.Name = nameBox.Text;
		task.PriorityText = priorityBox.Text;
		task.ProjectId = projectId;
		// With no status selected, the record keeps its previous status instead of being
		// overwritten.
		if (statusCombo.SelectedItem != null)
		{
			task.Status = (TaskStatus) statusCombo.GetSelectedValue();
		}
		task.Description = descriptionBox.Text;
		task.Keywords = keywordsBox.Text;
		task.Place = placeBox.Text;
	}

	protected override bool ValidateData()
	{
		// Adds no checks of its own, so the result is exactly the base validation.
		if (!base.ValidateData())
		{
			return false;
		}
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	public new string IsDetailsEnabled
	{
		get { return nameBox.Text; }
	}

	private void InitializeComponent()
	{
		this.nameLabel = new Label();
		this.nameBox = new TextBox();
		this.priorityLabel = new Label();
		this.priorityBox = new TextBox();
		this.projectNameBox = new TextBox();
		this.statusLabel = new Label();
		this.statusCombo = new ChartSelectorCombo();
		this.scheduleLabel = new Label();
		this.scheduleStatusEditor = new UltraTextEditor();
		this.parentTaskLabel = new Label();
		this.parentTaskBox = new TextBox();
		this.descendantsLabel = new Label();
		this.descendantsBox = new TextBox();
		this.descriptionLabel = new Label();
		this.descriptionBox = new ActionTrackingBase();
		this.keywordsBox = new TextBox();
		this.taskIdLabel = new Label();
		this.taskIdBox = new TextBox();
		this.placeLabel = new Label();
		this.placeBox = new TextBox();
		this.pickProjectButton = new UltraButton();
		this.keywordSearchButton = new UltraButton();
		((ISupportInitialize)(this.statusCombo)).BeginInit();
		((ISupportInitialize)(this.descriptionBox)).BeginInit();
		this.SuspendLayout();
		//
		// nameLabel
		//
		this.nameLabel.Location = new Point(8, 40);
		this.nameLabel.Name = StringDecoder.DecodeString("");
		this.nameLabel.Size = new Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.nameLabel, StringDecoder.DecodeString(""));
		this.nameLabel.TabIndex = 2;
		this.nameLabel.Text = StringDecoder.DecodeString("|\u0014;7?`");
		this.nameLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// nameBox
		//
		this.nameBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.nameBox.Location = new Point(80, 40);
		this.nameBox.Name = StringDecoder.DecodeString("7\u0014;7?\u001F>3.5(");
		this.nameBox.Size = new Size(304, 20);
		StatusBarHelper.SetStatusBarText(this.nameBox, StringDecoder.DecodeString(""));
		this.nameBox.TabIndex = 3;
		this.nameBox.Text = StringDecoder.DecodeString("");
		//
		// priorityLabel
		//
		this.priorityLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.priorityLabel.Location = new Point(392, 40);
		this.priorityLabel.Name = StringDecoder.DecodeString("");
		this.priorityLabel.Size = new Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.priorityLabel, StringDecoder.DecodeString(""));
		this.priorityLabel.TabIndex = 4;
		this.priorityLabel.Text = StringDecoder.DecodeString("\n|(35(3.#`");
		this.priorityLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// priorityBox
		//
		this.priorityBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.priorityBox.Location = new Point(440, 40);
		this.priorityBox.Name = StringDecoder.DecodeString("7\n(35(3.#\u001F>3.5(");
		this.priorityBox.Size = new Size(64, 20);
		StatusBarHelper.SetStatusBarText(this.priorityBox, StringDecoder.DecodeString(""));
		this.priorityBox.TabIndex = 5;
		this.priorityBox.Text = StringDecoder.DecodeString("");
		//
		// projectNameBox
		//
		this.projectNameBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.projectNameBox.Location = new Point(80, 72);
		this.projectNameBox.Name = StringDecoder.DecodeString("7\n(50?9.\u001F>3.5(");
		this.projectNameBox.ReadOnly = true;
		this.projectNameBox.Size = new Size(424, 20);
		StatusBarHelper.SetStatusBarText(this.projectNameBox, StringDecoder.DecodeString(""));
		this.projectNameBox.TabIndex = 7;
		this.projectNameBox.TabStop = false;
		this.projectNameBox.Text = StringDecoder.DecodeString("");
		//
		// statusLabel
		//
		this.statusLabel.Location = new Point(8, 104);
		this.statusLabel.Name = StringDecoder.DecodeString("");
		this.statusLabel.Size = new Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.statusLabel, StringDecoder.DecodeString(""));
		this.statusLabel.TabIndex = 9;
		this.statusLabel.Text = StringDecoder.DecodeString("|\t.;.?`");
		this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// statusCombo
		//
		this.statusCombo.SetLimitToList(true);
		this.statusCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.statusCombo.Location = new Point(80, 104);
		this.statusCombo.Name = StringDecoder.DecodeString("7\t.;.?\u001F>3.5(");
		this.statusCombo.Size = new Size(152, 21);
		StatusBarHelper.SetStatusBarText(this.statusCombo, StringDecoder.DecodeString(""));
		this.statusCombo.TabIndex = 10;
		//
		// scheduleLabel
		//
		this.scheduleLabel.Location = new Point(240, 104);
		this.scheduleLabel.Name = StringDecoder.DecodeString("");
		this.scheduleLabel.Size = new Size(120, 23);
		StatusBarHelper.SetStatusBarText(this.scheduleLabel, StringDecoder.DecodeString(""));
		this.scheduleLabel.TabIndex = 11;
		this.scheduleLabel.Text = StringDecoder.DecodeString("\t92?>/6?z\t.;./)`");
		this.scheduleLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// scheduleStatusEditor
		//
		this.scheduleStatusEditor.Location = new Point(336, 104);
		this.scheduleStatusEditor.Name = StringDecoder.DecodeString("7\t92?>/6?\t.;./)\u001F>3.5(");
		this.scheduleStatusEditor.ReadOnly = true;
		this.scheduleStatusEditor.Size = new Size(168, 20);
		StatusBarHelper.SetStatusBarText(this.scheduleStatusEditor, StringDecoder.DecodeString(""));
		this.scheduleStatusEditor.TabIndex = 12;
		this.scheduleStatusEditor.TabStop = false;
		this.scheduleStatusEditor.Text = StringDecoder.DecodeString("");
		//
		// parentTaskLabel
		//
		this.parentTaskLabel.Location = new Point(8, 136);
		this.parentTaskLabel.Name = StringDecoder.DecodeString("");
		this.parentTaskLabel.Size = new Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.parentTaskLabel, StringDecoder.DecodeString(""));
		this.parentTaskLabel.TabIndex = 13;
		this.parentTaskLabel.Text = StringDecoder.DecodeString("\n;(?4.`");
		this.parentTaskLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// parentTaskBox
		//
		this.parentTaskBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.parentTaskBox.Location = new Point(80, 136);
		this.parentTaskBox.Name = StringDecoder.DecodeString("7\n;(?4.\u000E;)1\u001F>3.5(");
		this.parentTaskBox.ReadOnly = true;
		this.parentTaskBox.Size = new Size(280, 20);
		StatusBarHelper.SetStatusBarText(this.parentTaskBox, StringDecoder.DecodeString(""));
		this.parentTaskBox.TabIndex = 14;
		this.parentTaskBox.TabStop = false;
		this.parentTaskBox.Text = StringDecoder.DecodeString("");
		//
		// descendantsLabel
		//
		this.descendantsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.descendantsLabel.Location = new Point(368, 136);
		this.descendantsLabel.Name = StringDecoder.DecodeString("");
		this.descendantsLabel.Size = new Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.descendantsLabel, StringDecoder.DecodeString(""));
		this.descendantsLabel.TabIndex = 15;
		this.descendantsLabel.Text = StringDecoder.DecodeString("\t/8z\u000E;)1)`");
		this.descendantsLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// descendantsBox
		//
		this.descendantsBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.descendantsBox.Location = new Point(440, 136);
		this.descendantsBox.Name = StringDecoder.DecodeString("7\t/8\u000E;)1\u001F>3.5(");
		this.descendantsBox.ReadOnly = true;
		this.descendantsBox.Size = new Size(64, 20);
		StatusBarHelper.SetStatusBarText(this.descendantsBox, StringDecoder.DecodeString(""));
		this.descendantsBox.TabIndex = 16;
		this.descendantsBox.TabStop = false;
		this.descendantsBox.Text = StringDecoder.DecodeString("j");
		//
		// descriptionLabel
		//
		this.descriptionLabel.Location = new Point(8, 168);
		this.descriptionLabel.Name = StringDecoder.DecodeString("");
		this.descriptionLabel.Size = new Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.descriptionLabel, StringDecoder.DecodeString(""));
		this.descriptionLabel.TabIndex = 17;
		this.descriptionLabel.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
		//
		// descriptionBox
		//
		this.descriptionBox.AcceptsReturn = true;
		this.descriptionBox.AlwaysInEditMode = true;
		this.descriptionBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.descriptionBox.Location = new Point(8, 184);
		this.descriptionBox.Multiline = true;
		this.descriptionBox.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.descriptionBox.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.descriptionBox.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		this.descriptionBox.Size = new Size(496, 88);
		StatusBarHelper.SetStatusBarText(this.descriptionBox, StringDecoder.DecodeString(""));
		this.descriptionBox.TabIndex = 18;
		//
		// keywordsBox
		//
		this.keywordsBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.keywordsBox.Location = new Point(88, 280);
		this.keywordsBox.Name = StringDecoder.DecodeString("7\u0011?#-5(>)\u001F>3.5(");
		this.keywordsBox.Size = new Size(224, 20);
		StatusBarHelper.SetStatusBarText(this.keywordsBox, StringDecoder.DecodeString(""));
		this.keywordsBox.TabIndex = 20;
		this.keywordsBox.Text = StringDecoder.DecodeString("");
		//
		// taskIdLabel
		//
		this.taskIdLabel.Location = new Point(8, 8);
		this.taskIdLabel.Name = StringDecoder.DecodeString("");
		this.taskIdLabel.Size = new Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.taskIdLabel, StringDecoder.DecodeString(""));
		this.taskIdLabel.TabIndex = 0;
		this.taskIdLabel.Text = StringDecoder.DecodeString("");
		this.taskIdLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// taskIdBox
		//
		this.taskIdBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.taskIdBox.Location = new Point(80, 8);
		this.taskIdBox.Name = StringDecoder.DecodeString("7\u000E;)1\u0013>\u001F>3.5(");
		this.taskIdBox.ReadOnly = true;
		this.taskIdBox.Size = new Size(424, 20);
		StatusBarHelper.SetStatusBarText(this.taskIdBox, StringDecoder.DecodeString(""));
		this.taskIdBox.TabIndex = 1;
		this.taskIdBox.TabStop = false;
		this.taskIdBox.Text = StringDecoder.DecodeString("");
		//
		// placeLabel
		//
		this.placeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.placeLabel.Location = new Point(320, 280);
		this.placeLabel.Name = StringDecoder.DecodeString("");
		this.placeLabel.Size = new Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.placeLabel, StringDecoder.DecodeString(""));
		this.placeLabel.TabIndex = 21;
		this.placeLabel.Text = StringDecoder.DecodeString("\n|6;9?`");
		this.placeLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// placeBox
		//
		this.placeBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.placeBox.Location = new Point(360, 280);
		this.placeBox.Name = StringDecoder.DecodeString("7\n6;9?\u001F>3.5(");
		this.placeBox.Size = new Size(144, 20);
		StatusBarHelper.SetStatusBarText(this.placeBox, StringDecoder.DecodeString(""));
		this.placeBox.TabIndex = 22;
		this.placeBox.Text = StringDecoder.DecodeString("");
		//
		// pickProjectButton
		//
		this.pickProjectButton.Location = new Point(8, 72);
		this.pickProjectButton.Name = StringDecoder.DecodeString("7\n(50?9.\u0019255)?(\u0018/..54");
		this.pickProjectButton.Size = new Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.pickProjectButton, StringDecoder.DecodeString(""));
		this.pickProjectButton.TabIndex = 6;
		this.pickProjectButton.Text = StringDecoder.DecodeString("|\n(50?9.ttt");
		this.pickProjectButton.Click += new EventHandler(this.OnPickProjectClick);
		//
		// keywordSearchButton
		//
		this.keywordSearchButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.keywordSearchButton.Location = new Point(8, 280);
		this.keywordSearchButton.Name = StringDecoder.DecodeString("7\u0011?#-5(>)\u0018/..54");
		StatusBarHelper.SetStatusBarText(this.keywordSearchButton, StringDecoder.DecodeString(""));
		this.keywordSearchButton.TabIndex = 19;
		this.keywordSearchButton.Text = StringDecoder.DecodeString("");
		this.keywordSearchButton.Click += new EventHandler(this.OnKeywordSearchClick);
		//
		// TaskDetailsPage
		//
		this.Controls.Add(this.keywordSearchButton);
		this.Controls.Add(this.pickProjectButton);
		this.Controls.Add(this.placeBox);
		this.Controls.Add(this.placeLabel);
		this.Controls.Add(this.taskIdBox);
		this.Controls.Add(this.taskIdLabel);
		this.Controls.Add(this.keywordsBox);
		this.Controls.Add(this.descriptionBox);
		this.Controls.Add(this.descriptionLabel);
		this.Controls.Add(this.descendantsBox);
		this.Controls.Add(this.descendantsLabel);
		this.Controls.Add(this.parentTaskBox);
		this.Controls.Add(this.parentTaskLabel);
		this.Controls.Add(this.scheduleStatusEditor);
		this.Controls.Add(this.scheduleLabel);
		this.Controls.Add(this.statusCombo);
		this.Controls.Add(this.statusLabel);
		this.Controls.Add(this.projectNameBox);
		this.Controls.Add(this.priorityBox);
		this.Controls.Add(this.priorityLabel);
		this.Controls.Add(this.nameBox);
		this.Controls.Add(this.nameLabel);
		this.Name = StringDecoder.DecodeString("\u000E\u0013\u001D?4?(;6\n;=?");
		this.Size = new Size(512, 312);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((ISupportInitialize)(this.statusCombo)).EndInit();
		((ISupportInitialize)(this.descriptionBox)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Opens a project picker seeded with the current projectId. Only OK together with a selection
	/// updates projectId and the name box. Any other result leaves both unchanged, so SaveData
	/// writes back the project loaded earlier.
	/// </summary>
	private void OnPickProjectClick(object sender, EventArgs e)
	{
		// The list is queried, sorted and refreshed once per page. Later clicks reuse it without
		// refreshing, so projects added meanwhile are not shown.
		if (projectList == null)
		{
			projectList = new ProjectCollection2(GetMainDatabase(), null);
			projectList.AddSort(StringDecoder.DecodeString("\u0014;7?"), true);
			projectList.Refresh();
		}

		using (ProjectPickerDialog picker = new ProjectPickerDialog())
		{
			picker.SetDocument(GetDocument());
			picker.SetProjectId(projectId);
			picker.SetProjects(projectList, true);
			picker.LoadProjects();
			if (DialogHelper.ShowDialog(picker, null) == DialogResult.OK && picker.HasSelection())
			{
				projectId = picker.GetSelectedProjectId();
				projectNameBox.Text = picker.GetSelectedProjectName();
			}
		}
	}

	private void OnKeywordSearchClick(object sender, EventArgs e)
	{
		// Replaces the typed keywords with the document's formatted version of the same text.
		keywordsBox.Text = GetDocument().FormatKeywordText(keywordsBox.Text);
	}
}
