using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The controls of the contact history details page (form 140): subject, type and context, date,
/// time and duration of the contact, and its notes.
/// </summary>
public partial class ContactHistoryDetailsPage
{
	private IContainer components;
	private Label subjectLabel;
	private TextBox subjectTextBox;
	private Label typeLabel;
	private ChartSelectorCombo typeComboEditor;
	private Label contextLabel;
	private ChartSelectorCombo contextComboEditor;
	private DateTimeInput startDateEditor;
	private Label timeLabel;
	private TimeComboEditor startTimeEditor;
	private Label durationLabel;
	private DurationComboEditor durationComboEditor;
	private Label notesLabel;
	private RecordTextEditor notesEditor;

	private void InitializeComponent()
	{
		subjectLabel = new Label();
		subjectTextBox = new TextBox();
		typeLabel = new Label();
		typeComboEditor = new ChartSelectorCombo();
		contextLabel = new Label();
		contextComboEditor = new ChartSelectorCombo();
		startDateEditor = new DateTimeInput();
		timeLabel = new Label();
		startTimeEditor = new TimeComboEditor();
		durationLabel = new Label();
		durationComboEditor = new DurationComboEditor();
		notesLabel = new Label();
		notesEditor = new RecordTextEditor();
		SuspendLayout();

		subjectLabel.Location = new Point(8, 8);
		subjectLabel.Size = new Size(48, 23);
		subjectLabel.Text = StringDecoder.DecodeString("|\t/80?9.`");
		subjectLabel.TextAlign = ContentAlignment.MiddleLeft;
		subjectTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		subjectTextBox.Location = new Point(72, 8);
		subjectTextBox.Size = new Size(432, 20);
		subjectTextBox.TabIndex = 1;

		typeLabel.Location = new Point(8, 40);
		typeLabel.Size = new Size(40, 23);
		typeLabel.Text = StringDecoder.DecodeString("|\u000E#*?`");
		typeLabel.TextAlign = ContentAlignment.MiddleLeft;
		typeComboEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		typeComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		typeComboEditor.Location = new Point(72, 40);
		typeComboEditor.Size = new Size(240, 21);
		typeComboEditor.TabIndex = 3;

		contextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		contextLabel.Location = new Point(320, 40);
		contextLabel.Size = new Size(48, 23);
		contextLabel.Text = StringDecoder.DecodeString("|\u001954.?\".`");
		contextLabel.TextAlign = ContentAlignment.MiddleLeft;
		contextComboEditor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		contextComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		contextComboEditor.Location = new Point(376, 40);
		contextComboEditor.Size = new Size(128, 21);
		contextComboEditor.TabIndex = 5;

		startDateEditor.Location = new Point(72, 72);
		startDateEditor.NullText = StringDecoder.DecodeString("\u001454?");
		startDateEditor.Size = new Size(104, 21);
		startDateEditor.TabIndex = 7;
		timeLabel.Location = new Point(184, 72);
		timeLabel.Size = new Size(32, 23);
		timeLabel.Text = StringDecoder.DecodeString("\u000E37?`");
		timeLabel.TextAlign = ContentAlignment.MiddleLeft;
		startTimeEditor.Location = new Point(216, 72);
		startTimeEditor.Size = new Size(96, 21);
		startTimeEditor.TabIndex = 9;

		durationLabel.Location = new Point(320, 72);
		durationLabel.Size = new Size(56, 23);
		durationLabel.Text = StringDecoder.DecodeString("|\u001E/(;.354`");
		durationLabel.TextAlign = ContentAlignment.MiddleLeft;
		durationComboEditor.Location = new Point(376, 72);
		durationComboEditor.Size = new Size(128, 21);
		durationComboEditor.TabIndex = 11;

		notesLabel.Location = new Point(8, 104);
		notesLabel.Size = new Size(40, 23);
		notesLabel.Text = StringDecoder.DecodeString("|\u00145.?)`");
		notesEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		notesEditor.Location = new Point(8, 120);
		notesEditor.Size = new Size(496, 136);
		notesEditor.TabIndex = 13;

		Controls.AddRange(new Control[] { subjectLabel, subjectTextBox, typeLabel, typeComboEditor, contextLabel, contextComboEditor, startDateEditor, timeLabel, startTimeEditor, durationLabel, durationComboEditor, notesLabel, notesEditor });
		Size = new Size(512, 264);
		ResumeLayout(false);
	}
}
