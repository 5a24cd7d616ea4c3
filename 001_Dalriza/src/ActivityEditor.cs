/*
 * An editor panel for one contact-history entry: InitializeComponent lays out subject, type,
 * context, date, time, duration and notes controls, and LoadData fills them from the entry in
 * Record each time it runs. GetSubject reads the subject back from its text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Record;

public class ActivityEditor : ContactHistoryForm.EditorControlBase
{
	private System.ComponentModel.Container m_ActivityIntroControl;
	private Label subjectLabel;
	private TextBox subjectTextBox;
	private Label dateLabel;
	private DateTimeInput dateDateTimeEditor;
	private Label timeLabel;
	private GoalObstacle timeDateTimeEditor;
	private Label typeLabel;
	private ChartSelectorCombo typeComboBox;
	private Label contextLabel;
	private ChartSelectorCombo contextComboBox;
	private Label durationLabel;
	private DurationTextBox durationTextBox;
	private Label notesLabel;
	private ContactHistoryCollection notesRichTextBox;
	private Panel notesPanel;

	public ActivityEditor()
	{
		m_ActivityIntroControl = null;
		InitializeComponent();
	}

	/// <summary>
	/// Runs the base load first, then copies each entry field into its control. Type and context
	/// are picked with SelectMatchingItem and a second argument of 0. HasStartDateTime tells the
	/// date editor whether a date exists, while the time editor always receives StartDateTime.
	/// </summary>
	protected override void LoadData(bool on)
	{
		base.LoadData(on);

		ContactHistoryEntry activity = Record;
		subjectTextBox.Text = activity.Subject;
		typeComboBox.SelectMatchingItem( activity.Type, 0 );
		contextComboBox.SelectMatchingItem( activity.Context, 0 );
		dateDateTimeEditor.SetDate( activity.StartDateTime, activity.HasStartDateTime );
		timeDateTimeEditor.SetTime( activity.StartDateTime );
		durationTextBox.Text = activity.DurationText;
		notesRichTextBox.TextBlock = activity.Notes;
	}

	/// <summary>
	/// The container is disposed only when on is true, before the base releases everything else.
	/// </summary>
	protected override void Dispose( bool on )
	{
		if ( on && m_ActivityIntroControl != null )
			m_ActivityIntroControl.Dispose();
		base.Dispose( on );
	}

	public string GetSubject()
	{
		return subjectTextBox.Text;
	}

	private void InitializeComponent()
	{
		this.subjectLabel = new Label();
		this.subjectTextBox = new TextBox();
		this.dateLabel = new Label();
		this.dateDateTimeEditor = new DateTimeInput();
		this.timeLabel = new Label();
		this.timeDateTimeEditor = new GoalObstacle();
		this.typeLabel = new Label();
		this.typeComboBox = new ChartSelectorCombo();
		this.contextLabel = new Label();
		this.contextComboBox = new ChartSelectorCombo();
		this.durationLabel = new Label();
		this.durationTextBox = new DurationTextBox();
		this.notesLabel = new Label();
		this.notesRichTextBox = new ContactHistoryCollection();
		this.notesPanel = new Panel();
		((System.ComponentModel.ISupportInitialize)(this.dateDateTimeEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.timeDateTimeEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.typeComboBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.contextComboBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.durationTextBox)).BeginInit();
		this.notesPanel.SuspendLayout();
		this.SuspendLayout();

		this.subjectLabel.Location = new Point( 8, 8 );
		this.subjectLabel.Name = StringDecoder.DecodeString( "" );
		this.subjectLabel.Size = new Size( 48, 23 );
		StatusBarHelper.SetStatusBarText( this.subjectLabel, StringDecoder.DecodeString( "" ) );
		this.subjectLabel.TabIndex = 0;
		this.subjectLabel.Text = StringDecoder.DecodeString( "|\t/80?9.`" );
		this.subjectLabel.TextAlign = ContentAlignment.MiddleLeft;

		this.subjectTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.subjectTextBox.Location = new Point( 72, 8 );
		this.subjectTextBox.Name = StringDecoder.DecodeString( "7\t/80?9.\u001F>3.5(" );
		this.subjectTextBox.Size = new Size( 432, 20 );
		StatusBarHelper.SetStatusBarText( this.subjectTextBox, StringDecoder.DecodeString( "" ) );
		this.subjectTextBox.TabIndex = 1;
		this.subjectTextBox.Text = StringDecoder.DecodeString( "" );

		this.dateLabel.Location = new Point( 8, 72 );
		this.dateLabel.Name = StringDecoder.DecodeString( "" );
		this.dateLabel.Size = new Size( 64, 23 );
		StatusBarHelper.SetStatusBarText( this.dateLabel, StringDecoder.DecodeString( "" ) );
		this.dateLabel.TabIndex = 6;
		this.dateLabel.Text = StringDecoder.DecodeString( "" );
		this.dateLabel.TextAlign = ContentAlignment.MiddleLeft;

		this.dateDateTimeEditor.TrackChanges = true;
		this.dateDateTimeEditor.Location = new Point( 72, 72 );
		this.dateDateTimeEditor.Name = StringDecoder.DecodeString( "7\t.;(.\u001E;.?\u001F>3.5(" );
		this.dateDateTimeEditor.NullText = StringDecoder.DecodeString( "\u001454?" );
		this.dateDateTimeEditor.Size = new Size( 104, 21 );
		StatusBarHelper.SetStatusBarText( this.dateDateTimeEditor, StringDecoder.DecodeString( "" ) );
		this.dateDateTimeEditor.TabIndex = 7;

		this.timeLabel.Location = new Point( 184, 72 );
		this.timeLabel.Name = StringDecoder.DecodeString( "" );
		this.timeLabel.Size = new Size( 40, 23 );
		StatusBarHelper.SetStatusBarText( this.timeLabel, StringDecoder.DecodeString( "" ) );
		this.timeLabel.TabIndex = 8;
		this.timeLabel.Text = StringDecoder.DecodeString( "\u000E37?`" );
		this.timeLabel.TextAlign = ContentAlignment.MiddleLeft;

		this.timeDateTimeEditor.TrackChanges = true;
		this.timeDateTimeEditor.Location = new Point( 216, 72 );
		this.timeDateTimeEditor.Name = StringDecoder.DecodeString( "7\t.;(.\u000E37?\u001F>3.5(" );
		this.timeDateTimeEditor.Size = new Size( 96, 21 );
		StatusBarHelper.SetStatusBarText( this.timeDateTimeEditor, StringDecoder.DecodeString( "" ) );
		this.timeDateTimeEditor.TabIndex = 9;

		this.typeLabel.Location = new Point( 8, 40 );
		this.typeLabel.Name = StringDecoder.DecodeString( "" );
		this.typeLabel.Size = new Size( 40, 23 );
		StatusBarHelper.SetStatusBarText( this.typeLabel, StringDecoder.DecodeString( "" ) );
		this.typeLabel.TabIndex = 2;
		this.typeLabel.Text = StringDecoder.DecodeString( "|\u000E#*?`" );
		this.typeLabel.TextAlign = ContentAlignment.MiddleLeft;

		this.typeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.typeComboBox.TrackChanges = true;
		this.typeComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.typeComboBox.Location = new Point( 72, 40 );
		this.typeComboBox.Name = StringDecoder.DecodeString( "7\u000E#*?\u001F>3.5(" );
		this.typeComboBox.Size = new Size( 240, 21 );
		this.typeComboBox.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText( this.typeComboBox, StringDecoder.DecodeString( "" ) );
		this.typeComboBox.TabIndex = 3;

		this.contextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.contextLabel.Location = new Point( 320, 40 );
		this.contextLabel.Name = StringDecoder.DecodeString( "" );
		this.contextLabel.Size = new Size( 48, 23 );
		StatusBarHelper.SetStatusBarText( this.contextLabel, StringDecoder.DecodeString( "" ) );
		this.contextLabel.TabIndex = 4;
		this.contextLabel.Text = StringDecoder.DecodeString( "|\u001954.?\".`" );
		this.contextLabel.TextAlign = ContentAlignment.MiddleLeft;

		this.contextComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.contextComboBox.TrackChanges = true;
		this.contextComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.contextComboBox.Location = new Point( 376, 40 );
		this.contextComboBox.Name = StringDecoder.DecodeString( "7\u001954.?\".\u001F>3.5(" );
		this.contextComboBox.Size = new Size( 128, 21 );
		this.contextComboBox.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		StatusBarHelper.SetStatusBarText( this.contextComboBox, StringDecoder.DecodeString( "" ) );
		this.contextComboBox.TabIndex = 5;

		this.durationLabel.Location = new Point( 320, 72 );
		this.durationLabel.Name = StringDecoder.DecodeString( "" );
		this.durationLabel.Size = new Size( 56, 23 );
		StatusBarHelper.SetStatusBarText( this.durationLabel, StringDecoder.DecodeString( "" ) );
		this.durationLabel.TabIndex = 10;
		this.durationLabel.Text = StringDecoder.DecodeString( "|\u001E/(;.354`" );
		this.durationLabel.TextAlign = ContentAlignment.MiddleLeft;

		this.durationTextBox.TrackChanges = true;
		this.durationTextBox.Location = new Point( 376, 72 );
		this.durationTextBox.Name = StringDecoder.DecodeString( "7\u001E/(;.354\u001F>3.5(" );
		this.durationTextBox.Size = new Size( 128, 21 );
		StatusBarHelper.SetStatusBarText( this.durationTextBox, StringDecoder.DecodeString( "" ) );
		this.durationTextBox.TabIndex = 11;

		this.notesLabel.Location = new Point( 8, 104 );
		this.notesLabel.Name = StringDecoder.DecodeString( "" );
		this.notesLabel.Size = new Size( 40, 23 );
		StatusBarHelper.SetStatusBarText( this.notesLabel, StringDecoder.DecodeString( "" ) );
		this.notesLabel.TabIndex = 12;
		this.notesLabel.Text = StringDecoder.DecodeString( "|\u00145.?)`" );

		this.notesRichTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.notesRichTextBox.TrackChanges = true;
		this.notesRichTextBox.AllowFormatting = true;
		this.notesRichTextBox.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
		this.notesRichTextBox.Font = new Font( StringDecoder.DecodeString( "\u001B(3;6" ), 10f );
		this.notesRichTextBox.Location = new Point( 2, 2 );
		this.notesRichTextBox.Name = StringDecoder.DecodeString( "7\u00145.?)\u001F>3.5(" );
		this.notesRichTextBox.Size = new Size( 493, 133 );
		StatusBarHelper.SetStatusBarText( this.notesRichTextBox, StringDecoder.DecodeString( "" ) );
		this.notesRichTextBox.TabIndex = 13;

		this.notesPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.notesPanel.BackColor = SystemColors.Window;
		this.notesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.notesPanel.Controls.Add( this.notesRichTextBox );
		this.notesPanel.Location = new Point( 8, 120 );
		this.notesPanel.Name = StringDecoder.DecodeString( "7\u00145.?\u001F>3.5(\n;4?6" );
		this.notesPanel.Size = new Size( 496, 136 );
		StatusBarHelper.SetStatusBarText( this.notesPanel, StringDecoder.DecodeString( "" ) );
		this.notesPanel.TabIndex = 13;

		this.Controls.Add( this.durationTextBox );
		this.Controls.Add( this.durationLabel );
		this.Controls.Add( this.contextComboBox );
		this.Controls.Add( this.contextLabel );
		this.Controls.Add( this.typeComboBox );
		this.Controls.Add( this.typeLabel );
		this.Controls.Add( this.timeDateTimeEditor );
		this.Controls.Add( this.timeLabel );
		this.Controls.Add( this.dateDateTimeEditor );
		this.Controls.Add( this.dateLabel );
		this.Controls.Add( this.subjectTextBox );
		this.Controls.Add( this.subjectLabel );
		this.Controls.Add( this.notesPanel );
		this.Controls.Add( this.notesLabel );
		this.Name = StringDecoder.DecodeString( "" );
		this.Size = new Size( 512, 264 );
		StatusBarHelper.SetStatusBarText( this, StringDecoder.DecodeString( "" ) );
		((System.ComponentModel.ISupportInitialize)(this.dateDateTimeEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.timeDateTimeEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.typeComboBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.contextComboBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.durationTextBox)).EndInit();
		this.notesPanel.ResumeLayout( false );
		this.ResumeLayout( false );
	}
}
