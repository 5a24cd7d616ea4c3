/*
 * Edits one contact history entry: its subject, type, context, start date and time, duration and
 * rich-text notes. The constructor calls InitializeComponent to create and lay out the controls.
 * InitializeControls then binds the type and context lists to their enums and refreshes the
 * duration and time lists. LoadData calls the base LoadData, then copies the entry from
 * GetRecordInformationForm into the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.DataManager;
using Dalriza.Achieve.Helper;
using Dalriza.Achieve.CRM;

public class ContactHistoryForm : RecordListForm.FormAccessor
{
	private System.Windows.Forms.Label labelInitials;
	private System.Windows.Forms.TextBox textBoxInitials;
	private System.Windows.Forms.Label labelDate;
	private WishesTertiaryForm m_dateInput;
	private System.Windows.Forms.Label labelTime;
	private Obstacle m_timeBox;
	private System.Windows.Forms.Label labelType;
	private WishesFormBase m_type;
	private System.Windows.Forms.Label labelContext;
	private WishesFormBase m_context;
	private System.Windows.Forms.Label labelDuration;
	private DurationCombo m_durationBox;
	private System.Windows.Forms.Label labelText;
	private RichTextEditor m_notesBox;
	private System.Windows.Forms.Panel panelNotesContainer;
	private System.ComponentModel.Container components;

	public ContactHistoryForm()
	{
		this.components = null;
		this.InitializeComponent();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls ();

		ComboBinder.Bind(this.m_type, typeof(ContactHistoryType));
		ComboBinder.Bind(this.m_context, typeof(ContactHistoryContext));
		
		this.m_durationBox.RefreshListValues();
		this.m_timeBox.RefreshListValues();
	}

	protected override void LoadData(bool on)
	{
		base.LoadData (on);

		ContactHistoryEntry contactHistory = base.GetRecordInformationForm();

		this.textBoxInitials.Text = contactHistory.Subject;
		this.m_type.SelectMatchingItem(contactHistory.Type, 0);
		this.m_context.SelectMatchingItem(contactHistory.Context, 0);

		// The date control also receives HasStartDateTime, while the time box is set from
		// StartDateTime unconditionally.
		this.m_dateInput.SetDate(contactHistory.StartDateTime, contactHistory.HasStartDateTime);
		this.m_timeBox.SelectedDateTime = contactHistory.StartDateTime;
		this.m_durationBox.Text = contactHistory.DurationText;
		this.m_notesBox.RtfText = contactHistory.Notes;
	}

	protected override void Dispose(bool on)
	{
		// Components are released only on an explicit dispose, when on is true.
		if(on && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose (on);
	}

	/// <summary>
	/// Returns the live text box contents, which LoadData fills from Subject.
	/// </summary>
	public string GetRecordTypeCode() { return this.textBoxInitials.Text; }

	private void InitializeComponent()
	{
		this.labelInitials = new System.Windows.Forms.Label();
		this.textBoxInitials = new System.Windows.Forms.TextBox();
		this.labelDate = new System.Windows.Forms.Label();
		this.m_dateInput = new WishesTertiaryForm();
		this.labelTime = new System.Windows.Forms.Label();
		this.m_timeBox = new Obstacle();
		this.labelType = new System.Windows.Forms.Label();
		this.m_type = new WishesFormBase();
		this.labelContext = new System.Windows.Forms.Label();
		this.m_context = new WishesFormBase();
		this.labelDuration = new System.Windows.Forms.Label();
		this.m_durationBox = new DurationCombo();
		this.labelText = new System.Windows.Forms.Label();
		this.m_notesBox = new RichTextEditor();
		this.panelNotesContainer = new System.Windows.Forms.Panel();
		((System.ComponentModel.ISupportInitialize)(this.m_dateInput)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_timeBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_type)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_context)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_durationBox)).BeginInit();
		this.panelNotesContainer.SuspendLayout();
		this.SuspendLayout();
		// 
		// labelInitials
		// 
		this.labelInitials.Location = new System.Drawing.Point(8, 8);
		this.labelInitials.Name = "labelInitials";
		this.labelInitials.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.labelInitials, "");
		this.labelInitials.TabIndex = 0;
		this.labelInitials.Text = StringDecoder.DecodeString("|\t/80?9.`");
		this.labelInitials.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// textBoxInitials
		// 
		this.textBoxInitials.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.textBoxInitials.Location = new System.Drawing.Point(72, 8);
		this.textBoxInitials.Name = StringDecoder.DecodeString("7\t/80?9.\u001F>3.5(");
		this.textBoxInitials.Size = new System.Drawing.Size(432, 20);
		StatusBarHelper.SetStatusBarText(this.textBoxInitials, "");
		this.textBoxInitials.TabIndex = 1;
		this.textBoxInitials.Text = "";
		// 
		// labelDate
		// 
		this.labelDate.Location = new System.Drawing.Point(8, 72);
		this.labelDate.Name = "labelDate";
		this.labelDate.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.labelDate, "");
		this.labelDate.TabIndex = 6;
		this.labelDate.Text = "Date";
		this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_dateInput
		// 
		this.m_dateInput.UseDefaultAppearance = true;
		this.m_dateInput.Location = new System.Drawing.Point(72, 72);
		this.m_dateInput.Name = StringDecoder.DecodeString("7\t.;(.\u001E;.?\u001F>3.5(");
		this.m_dateInput.NullText = StringDecoder.DecodeString("\u001454?");
		this.m_dateInput.Size = new System.Drawing.Size(104, 21);
		StatusBarHelper.SetStatusBarText(this.m_dateInput, "");
		this.m_dateInput.TabIndex = 7;
		// 
		// labelTime
		// 
		this.labelTime.Location = new System.Drawing.Point(184, 72);
		this.labelTime.Name = "labelTime";
		this.labelTime.Size = new System.Drawing.Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.labelTime, "");
		this.labelTime.TabIndex = 8;
		this.labelTime.Text = StringDecoder.DecodeString("\u000E37?`");
		this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_timeBox
		// 
		this.m_timeBox.UseDefaultAppearance = true;
		this.m_timeBox.Location = new System.Drawing.Point(216, 72);
		this.m_timeBox.Name = StringDecoder.DecodeString("7\t.;(.\u000E37?\u001F>3.5(");
		this.m_timeBox.Size = new System.Drawing.Size(96, 21);
		StatusBarHelper.SetStatusBarText(this.m_timeBox, "");
		this.m_timeBox.TabIndex = 9;
		// 
		// labelType
		// 
		this.labelType.Location = new System.Drawing.Point(8, 40);
		this.labelType.Name = "labelType";
		this.labelType.Size = new System.Drawing.Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.labelType, "");
		this.labelType.TabIndex = 2;
		this.labelType.Text = StringDecoder.DecodeString("|\u000E#*?`");
		this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_type
		// 
		this.m_type.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.m_type.UseDefaultAppearance = true;
		this.m_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.m_type.Location = new System.Drawing.Point(72, 40);
		this.m_type.Name = StringDecoder.DecodeString("7\u000E#*?\u001F>3.5(");
		this.m_type.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		this.m_type.Size = new System.Drawing.Size(240, 21);
		StatusBarHelper.SetStatusBarText(this.m_type, "");
		this.m_type.TabIndex = 3;
		// 
		// labelContext
		// 
		this.labelContext.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.labelContext.Location = new System.Drawing.Point(320, 40);
		this.labelContext.Name = "labelContext";
		this.labelContext.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.labelContext, "");
		this.labelContext.TabIndex = 4;
		this.labelContext.Text = StringDecoder.DecodeString("|\u001954.?\".`");
		this.labelContext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_context
		// 
		this.m_context.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.m_context.UseDefaultAppearance = true;
		this.m_context.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.m_context.Location = new System.Drawing.Point(376, 40);
		this.m_context.Name = StringDecoder.DecodeString("7\u001954.?\".\u001F>3.5(");
		this.m_context.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
		this.m_context.Size = new System.Drawing.Size(128, 21);
		StatusBarHelper.SetStatusBarText(this.m_context, "");
		this.m_context.TabIndex = 5;
		// 
		// labelDuration
		// 
		this.labelDuration.Location = new System.Drawing.Point(320, 72);
		this.labelDuration.Name = "labelDuration";
		this.labelDuration.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.labelDuration, "");
		this.labelDuration.TabIndex = 10;
		this.labelDuration.Text = StringDecoder.DecodeString("|\u001E/(;.354`");
		this.labelDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_durationBox
		// 
		this.m_durationBox.UseDefaultAppearance = true;
		this.m_durationBox.Location = new System.Drawing.Point(376, 72);
		this.m_durationBox.Name = StringDecoder.DecodeString("7\u001E/(;.354\u001F>3.5(");
		this.m_durationBox.Size = new System.Drawing.Size(128, 21);
		StatusBarHelper.SetStatusBarText(this.m_durationBox, "");
		this.m_durationBox.TabIndex = 11;
		// 
		// labelText
		// 
		this.labelText.Location = new System.Drawing.Point(8, 104);
		this.labelText.Name = "labelText";
		this.labelText.Size = new System.Drawing.Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.labelText, "");
		this.labelText.TabIndex = 12;
		this.labelText.Text = StringDecoder.DecodeString("|\u00145.?)`");
		// 
		// m_notesBox
		// 
		this.m_notesBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.m_notesBox.UseDefaultAppearance = true;
		this.m_notesBox.UseDefaultFormatting = true;
		this.m_notesBox.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
		this.m_notesBox.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u001B(3;6"), 10F);
		this.m_notesBox.Location = new System.Drawing.Point(2, 2);
		this.m_notesBox.Name = StringDecoder.DecodeString("7\u00145.?)\u001F>3.5(");
		this.m_notesBox.Size = new System.Drawing.Size(493, 133);
		StatusBarHelper.SetStatusBarText(this.m_notesBox, "");
		this.m_notesBox.TabIndex = 13;
		// 
		// panelNotesContainer
		// 
		this.panelNotesContainer.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right));
		this.panelNotesContainer.BackColor = System.Drawing.SystemColors.Window;
		this.panelNotesContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panelNotesContainer.Controls.Add(this.m_notesBox);
		this.panelNotesContainer.Location = new System.Drawing.Point(8, 120);
		this.panelNotesContainer.Name = StringDecoder.DecodeString("7\u00145.?\u001F>3.5(\n;4?6");
		this.panelNotesContainer.Size = new System.Drawing.Size(496, 136);
		StatusBarHelper.SetStatusBarText(this.panelNotesContainer, "");
		this.panelNotesContainer.TabIndex = 13;
		// 
		// ContactHistoryForm
		// 
		this.Controls.Add(this.m_durationBox);
		this.Controls.Add(this.labelDuration);
		this.Controls.Add(this.m_context);
		this.Controls.Add(this.labelContext);
		this.Controls.Add(this.m_type);
		this.Controls.Add(this.labelType);
		this.Controls.Add(this.m_timeBox);
		this.Controls.Add(this.labelTime);
		this.Controls.Add(this.m_dateInput);
		this.Controls.Add(this.labelDate);
		this.Controls.Add(this.textBoxInitials);
		this.Controls.Add(this.labelInitials);
		this.Controls.Add(this.panelNotesContainer);
		this.Controls.Add(this.labelText);
		this.Name = "ContactHistoryDialog";
		this.Size = new System.Drawing.Size(512, 264);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.m_dateInput)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_timeBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_type)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_context)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_durationBox)).EndInit();
		this.panelNotesContainer.ResumeLayout(false);
		this.ResumeLayout(false);

	}
}
