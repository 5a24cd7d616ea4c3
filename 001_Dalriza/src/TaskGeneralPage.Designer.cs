using System;
using System.Drawing;
using System.Windows.Forms;

// The lost designer part of TaskGeneralPage in its plainest form: the controls its code fills (name,
// priority, project, focus, deadline and its lead time, reminder, privacy, status, schedule state,
// parent task, billing, notes, keywords and place) and the state it keeps.
public partial class TaskGeneralPage
{
	private bool HaveReminderAlertEnabled;
	private DateTime deadline;
	private object projectId;

	private TextBox nameField;
	private TextBox priorityField;
	private TextBox projectField;
	private CheckBox chkbxFocus;
	private DateTimeInput Deadline_DTP;
	private TextBox deadlineLeadTimeField;
	private ChartSelectorCombo deadlineLeadTimeSourceField;
	private CheckBox Rem_Set_Check_Box;
	private DateTimeInput Rem_Time_NE;
	private Dalriza.Windows.Forms.CtlDateBox Schedule_Reminder_Field;
	private CheckBox HaveTaskPrivate;
	private ChartSelectorCombo statusField;
	private Label Express_LBL;
	private TextBox parentTaskField;
	private TextBox ClientMatter;
	private RecordTextEditor notesEditor;
	private TextBox keywordsField;
	private Button keywordsButton;
	private TextBox placeField;

	private void InitializeComponent()
	{
		this.nameField = new TextBox();
		this.priorityField = new TextBox();
		this.projectField = new TextBox();
		this.chkbxFocus = new CheckBox();
		this.Deadline_DTP = new DateTimeInput();
		this.deadlineLeadTimeField = new TextBox();
		this.deadlineLeadTimeSourceField = new ChartSelectorCombo();
		this.Rem_Set_Check_Box = new CheckBox();
		this.Rem_Time_NE = new DateTimeInput();
		this.Schedule_Reminder_Field = new Dalriza.Windows.Forms.CtlDateBox();
		this.HaveTaskPrivate = new CheckBox();
		this.statusField = new ChartSelectorCombo();
		this.Express_LBL = new Label();
		this.parentTaskField = new TextBox();
		this.ClientMatter = new TextBox();
		this.notesEditor = new RecordTextEditor();
		this.keywordsField = new TextBox();
		this.keywordsButton = new Button();
		this.placeField = new TextBox();
		this.SuspendLayout();

		Place(this.nameField, 8, 8, 400);
		Place(this.priorityField, 416, 8, 64);
		Place(this.projectField, 8, 36, 240);
		Place(this.parentTaskField, 256, 36, 224);
		this.projectField.ReadOnly = true;
		this.parentTaskField.ReadOnly = true;
		Place(this.statusField, 8, 64, 160);
		EnumBinder.AddCustomizedItems(this.statusField, typeof(Dalriza.Achieve.PTA.TaskStatus));
		Place(this.Express_LBL, 176, 64, 200);
		Place(this.chkbxFocus, 384, 64, 96);
		Place(this.Deadline_DTP, 8, 92, 120);
		this.Deadline_DTP.Nullable = true;
		Place(this.deadlineLeadTimeField, 136, 92, 64);
		Place(this.deadlineLeadTimeSourceField, 208, 92, 160);
		EnumBinder.AddCustomizedItems(this.deadlineLeadTimeSourceField, typeof(Dalriza.Achieve.PTA.DeadlineLeadTimeSource));
		Place(this.Rem_Set_Check_Box, 8, 120, 24);
		this.Rem_Set_Check_Box.CheckedChanged += new EventHandler(this.Rem_Set_Check_Box_CheckedChanged);
		Place(this.Rem_Time_NE, 40, 120, 120);
		Place(this.Schedule_Reminder_Field, 168, 120, 96);
		this.Schedule_Reminder_Field.Format = DateTimePickerFormat.Time;
		this.Schedule_Reminder_Field.ShowUpDown = true;
		Place(this.HaveTaskPrivate, 384, 120, 96);
		Place(this.ClientMatter, 8, 148, 472);
		Place(this.keywordsField, 8, 176, 400);
		Place(this.keywordsButton, 416, 176, 64);
		this.keywordsButton.Text = "...";
		this.keywordsButton.Click += new EventHandler(this.KeywordsFriendlyButton_Click);
		Place(this.placeField, 8, 204, 472);
		Place(this.notesEditor, 8, 232, 472);
		this.notesEditor.Height = 120;
		this.notesEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

		this.Size = new Size(488, 360);
		this.ResumeLayout(false);
	}

	private void Place(Control control, int x, int y, int width)
	{
		control.Location = new Point(x, y);
		control.Width = width;
		this.Controls.Add(control);
	}
}
