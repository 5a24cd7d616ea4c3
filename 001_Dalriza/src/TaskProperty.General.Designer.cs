using System;
using System.Windows.Forms;

// The lost designer part of GeneralTab in its plainest form: the controls its code uses (the
// name, which is the form's caption, the priority, the status, the category, the schedule dates
// and the deadline, the recurrence text), and the result area list.
partial class GeneralTab
{
	private Label ximLabel0;
	private ComboBox cboViewElement;
	private Label label7;
	private ComboBox ximComboBox1;
	private CheckBox chkUseDates;
	private DateTimeInput ximDateStart;
	private DateTimeInput ximDateFinish;
	private Label lblMilestone;
	private TextBox priorityField;
	private ChartSelectorCombo statusField;
	private DateTimeInput deadlineField;

	private void InitializeComponent()
	{
		this.ximLabel0 = new Label();
		this.cboViewElement = new ComboBox();
		this.label7 = new Label();
		this.ximComboBox1 = new ComboBox();
		this.chkUseDates = new CheckBox();
		this.ximDateStart = new DateTimeInput();
		this.ximDateFinish = new DateTimeInput();
		this.lblMilestone = new Label();
		this.priorityField = new TextBox();
		this.statusField = new ChartSelectorCombo();
		this.deadlineField = new DateTimeInput();
		this.SuspendLayout();

		this.cboViewElement.DropDownStyle = ComboBoxStyle.DropDown;
		this.cboViewElement.Location = new System.Drawing.Point(88, 8);
		this.cboViewElement.Size = new System.Drawing.Size(320, 21);
		this.priorityField.Location = new System.Drawing.Point(496, 8);
		this.priorityField.Size = new System.Drawing.Size(64, 21);

		this.label7.Location = new System.Drawing.Point(8, 40);
		this.label7.Size = new System.Drawing.Size(80, 21);
		this.label7.Text = "Category:";
		this.label7.Click += new EventHandler(this._Label7_Click);
		this.ximComboBox1.Location = new System.Drawing.Point(88, 40);
		this.ximComboBox1.Size = new System.Drawing.Size(152, 21);
		this.statusField.Location = new System.Drawing.Point(336, 40);
		this.statusField.Size = new System.Drawing.Size(224, 21);

		this.chkUseDates.Location = new System.Drawing.Point(8, 72);
		this.chkUseDates.Size = new System.Drawing.Size(232, 21);
		this.chkUseDates.Text = "Use dates";
		this.chkUseDates.CheckedChanged += new EventHandler(this.chkUseDates_CheckedChanged);
		this.deadlineField.Location = new System.Drawing.Point(336, 72);
		this.deadlineField.Size = new System.Drawing.Size(136, 21);
		this.ximDateStart.Location = new System.Drawing.Point(88, 104);
		this.ximDateStart.Size = new System.Drawing.Size(120, 21);
		this.ximDateStart.ValueChanged += new EventHandler(this.XIDateChanged);
		this.ximDateFinish.Location = new System.Drawing.Point(216, 104);
		this.ximDateFinish.Size = new System.Drawing.Size(120, 21);
		this.ximDateFinish.ValueChanged += new EventHandler(this.XIDateChanged);
		this.chkUseDates.CheckedChanged += new EventHandler(this.XIActiveChanged);
		this.lblMilestone.Location = new System.Drawing.Point(344, 104);
		this.lblMilestone.Size = new System.Drawing.Size(80, 21);
		this.lblMilestone.Text = "Milestone";
		this.lblMilestone.Visible = false;

		AddCaption("Name:", 8, 8);
		AddCaption("Priority:", 416, 8);
		AddCaption("Status:", 256, 40);
		AddCaption("Deadline:", 256, 72);
		AddCaption("Start, finish:", 8, 104);

		this.ximLabel0.Location = new System.Drawing.Point(8, 136);
		this.ximLabel0.Size = new System.Drawing.Size(400, 21);

		this.Controls.Add(this.cboViewElement);
		this.Controls.Add(this.priorityField);
		this.Controls.Add(this.statusField);
		this.Controls.Add(this.deadlineField);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.ximComboBox1);
		this.Controls.Add(this.chkUseDates);
		this.Controls.Add(this.ximDateStart);
		this.Controls.Add(this.ximDateFinish);
		this.Controls.Add(this.lblMilestone);
		this.Controls.Add(this.ximLabel0);
		this.Size = new System.Drawing.Size(568, 272);
		this.ResumeLayout(false);
	}

	private void AddCaption(string text, int x, int y)
	{
		Label caption = new Label();
		caption.Text = text;
		caption.Location = new System.Drawing.Point(x, y);
		caption.Size = new System.Drawing.Size(80, 21);
		this.Controls.Add(caption);
	}

	/// <summary>Fills the result area list with the names of the data's result areas, keeping the chosen one.</summary>
	private void LoadResultAreas()
	{
		string current = cboViewElement.Text;
		cboViewElement.Items.Clear();
		PlannerDatabase database = GetClonedDatabase() ?? GetMainDatabase();
		if (database == null)
			return;
		foreach (ResultArea area in ((DataSetBase)database).TableOf(DataSetBase.RecordType.ResultAreasTable).Select(null))
			cboViewElement.Items.Add(area.Name);
		cboViewElement.SelectedItem = current;
	}

	/// <summary>The milestone mark shows while the dates are used and start and finish fall on one day.</summary>
	private void UpdateMilestonesVisibility()
	{
		lblMilestone.Visible = chkUseDates.Checked && ximDateStart.Value.Date == ximDateFinish.Value.Date;
	}
}
