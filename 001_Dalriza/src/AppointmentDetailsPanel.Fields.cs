using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// The designer part of AppointmentDetailsPanel: the editors its code fills and reads, laid out
// in rows, with the handlers its code has for them.
public partial class AppointmentDetailsPanel
{
	private IContainer components;
	private TextBox subjectTextBox;
	private TextBox locationTextBox;
	private DateTimeEditor2 startDateEditor;
	private TimeComboEditor startTimePicker;
	private DateTimeEditor2 endDateEditor;
	private TimeComboEditor endTimePicker;
	private CheckBox allDayCheckBox;
	private CheckBox reminderCheckBox;
	private ReminderComboEditor reminderCombo;
	private LabelComboEditor showTimeAsCombo;
	private LabelComboEditor labelCombo;
	private TextBox priorityTextBox;
	private CheckBox mvpCheckBox;
	private CheckBox privateCheckBox;
	private TextBox projectTextBox;
	private Button projectButton;
	private TextBox recurrenceTextBox;
	private TextBox keywordsTextBox;
	private Button keywordsButton;
	private TextBox notesTextBox;

	// The project chosen, the projects offered, the length kept when the start moves, and
	// whether the end is being set from the start.
	private object projectId;
	private ProjectCollection2 projectSelector;
	private TimeSpan appointmentDuration;
	private bool updatingEndDate;

	public AppointmentDetailsPanel()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		components = new Container();
		subjectTextBox = new TextBox();
		locationTextBox = new TextBox();
		startDateEditor = new DateTimeEditor2();
		startTimePicker = new TimeComboEditor();
		endDateEditor = new DateTimeEditor2();
		endTimePicker = new TimeComboEditor();
		allDayCheckBox = new CheckBox();
		reminderCheckBox = new CheckBox();
		reminderCombo = new ReminderComboEditor();
		showTimeAsCombo = new LabelComboEditor();
		labelCombo = new LabelComboEditor();
		priorityTextBox = new TextBox();
		mvpCheckBox = new CheckBox();
		privateCheckBox = new CheckBox();
		projectTextBox = new TextBox();
		projectButton = new Button();
		recurrenceTextBox = new TextBox();
		keywordsTextBox = new TextBox();
		keywordsButton = new Button();
		notesTextBox = new TextBox();
		SuspendLayout();

		allDayCheckBox.Text = "All day event";
		reminderCheckBox.Text = "Reminder";
		mvpCheckBox.Text = "MVP";
		privateCheckBox.Text = "Private";
		projectButton.Text = "Project...";
		keywordsButton.Text = "Keywords...";
		projectTextBox.ReadOnly = true;
		recurrenceTextBox.ReadOnly = true;
		notesTextBox.Multiline = true;
		notesTextBox.ScrollBars = ScrollBars.Vertical;

		// Rows of a label and its editors, from the top.
		Control[][] rows = new Control[][] {
			new Control[] { NewLabel("Subject:"), subjectTextBox },
			new Control[] { NewLabel("Location:"), locationTextBox },
			new Control[] { NewLabel("Start:"), startDateEditor, startTimePicker, allDayCheckBox },
			new Control[] { NewLabel("End:"), endDateEditor, endTimePicker },
			new Control[] { reminderCheckBox, reminderCombo, NewLabel("Show time as:"), showTimeAsCombo },
			new Control[] { NewLabel("Label:"), labelCombo, NewLabel("Priority:"), priorityTextBox },
			new Control[] { mvpCheckBox, privateCheckBox },
			new Control[] { NewLabel("Project:"), projectTextBox, projectButton },
			new Control[] { NewLabel("Recurrence:"), recurrenceTextBox },
			new Control[] { NewLabel("Keywords:"), keywordsTextBox, keywordsButton },
		};
		int y = 8;
		foreach (Control[] row in rows)
		{
			int x = 8;
			foreach (Control control in row)
			{
				control.Location = new Point(x, y);
				control.Width = control is Label || control is CheckBox || control is Button ? 100 : 160;
				Controls.Add(control);
				x += control.Width + 6;
			}
			y += 28;
		}
		notesTextBox.Location = new Point(8, y);
		notesTextBox.Size = new Size(500, 120);
		notesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		Controls.Add(notesTextBox);

		allDayCheckBox.CheckedChanged += new EventHandler(OnAllDayCheckedChanged);
		reminderCheckBox.CheckedChanged += new EventHandler(OnReminderCheckedChanged);
		startDateEditor.ValueChanged += new EventHandler(OnStartDateValueChanged);
		startTimePicker.ValueChanged += new EventHandler(OnStartTimeValueChanged);
		startTimePicker.SelectionChanged += new EventHandler(OnStartTimeSelected);
		endDateEditor.ValueChanged += new EventHandler(OnEndDateValueChanged);
		endTimePicker.ValueChanged += new EventHandler(OnEndTimeValueChanged);
		projectButton.Click += new EventHandler(OnProjectButtonClick);
		keywordsButton.Click += new EventHandler(OnKeywordsButtonClick);
		Size = new Size(520, y + 130);
		ResumeLayout(false);
	}

	private static Label NewLabel(string text)
	{
		Label label = new Label();
		label.Text = text;
		label.TextAlign = ContentAlignment.MiddleLeft;
		return label;
	}
}
