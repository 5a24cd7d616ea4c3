/*
 * Provides a detail-record tab for a reminder task. LoadData copies the task's title, owner,
 * categories, reminder flag and time, recurrence and texts into the controls and into myOwnerId
 * and myRepeatsData. SaveData writes them back. Owner and recurrence appear in read-only boxes and
 * change only through the browse and repeats buttons, which update those fields and their display
 * text. ValidateData rejects an invalid reminder time before a save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Dalriza.Achieve.BRANOLIO;

public class ReminderEditor : DetailRecordForm.DetailRecordTab {
	private System.ComponentModel.IContainer components = null;
	private SpringLayoutManager myOwnerLayout;
	/// <summary>
	/// A null value means no recurrence. SetReminderText then shows the "never" message.
	/// </summary>
	private RecurrenceRule myRepeatsData;
	/// <summary>
	/// Holds the chosen owner's id, because txtOwner shows only the owner's name.
	/// </summary>
	private Guid myOwnerId;

	private Label lblTitle;
	private TextBox txtTitle;
	private Label lblOwner;
	private TextBox txtOwner;
	private UltraButton btnBrowse;
	private Label lblCategories;
	private TextBox txtCategories;
	private Panel pnlText;
	private Panel pnlReason;
	private ActionTrackingBase txtReason;
	private Label lblReason;
	private Panel pnlDescription;
	private ActionTrackingBase txtDescription;
	private Label lblDescription;
	private Label lblRepeats;
	private TextBox txtRepeats;
	private UltraButton btnRepeats;
	private CheckBox chkReminder;
	private Label lblReminderTime;
	private ReminderTimeEditor myReminderCtl;

	public ReminderEditor() {
		this.InitializeComponent();
		// Stacks the description and reason panels vertically inside pnlText, each with weight 1.
		myOwnerLayout = new SpringLayoutManager(this.components);
		myOwnerLayout.AddContainer(pnlText);
		myOwnerLayout.SetOrientation(Dalriza.Common.Layout.SpringerOrientation.Vertical);
		myOwnerLayout.AddControl(pnlDescription, 1d);
		myOwnerLayout.AddControl(pnlReason, 1d);
	}

	protected override void InitializeControls() {
		base.InitializeControls();
		myReminderCtl.RefreshListValues();
	}

	protected override void LoadData(bool new_record) {
		base.LoadData(new_record);
		MetricTask on = GetRecordInformationForm();
		txtTitle.Text = on.Title;
		txtOwner.Text = on.OwnerText;
		myOwnerId = on.OwnerId;
		txtCategories.Text = on.Category;
		chkReminder.Checked = on.HasReminder;
		myReminderCtl.SetReminderTime(on.ReminderTime);
		// The result may be null. SetReminderText handles that case.
		myRepeatsData = on.GetRecordTypeCode();
		SetReminderText(myRepeatsData);
		txtDescription.Text = on.Description;
		txtReason.Text = on.Reason;
	}

	protected override void SaveData() {
		base.SaveData();
		MetricTask on = GetRecordInformationForm();
		on.Title = txtTitle.Text;
		on.Category = txtCategories.Text;
		on.SetRecurrence(myRepeatsData);
		on.Description = txtDescription.Text;
		on.Reason = txtReason.Text;
		on.ReminderTime = myReminderCtl.GetReminderTime();
		on.HasReminder = chkReminder.Checked;
		// The owner comes from the field, not from the read-only text box.
		on.OwnerId = myOwnerId;
	}

	protected override bool ValidateData() {
		if(!base.ValidateData()) {
			return false;
		}
		// On a bad reminder time, a warning is shown and the editor's text is focused and selected
		// so the user can retype it. Returning false blocks the save.
		if(!myReminderCtl.ValidateReminderTime()) {
			SyncItemRecord.ShowMessage("Windows/Metrics/Editors/On:Invalid.ReminderTime", StringDecoder.DecodeString("\u000E37?z\u000C;6/?"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			myReminderCtl.Focus();
			myReminderCtl.SelectAll();
			return false;
		}
		return true;
	}

	protected void SetReminderText(RecurrenceRule on) {
		if(on != null) {
			txtRepeats.Text = on.GetText();
		} else {
			txtRepeats.Text = TextFormatter.Format("Metrics/messages:Repeats.Never", "");
		}
	}

	#region IDisposable Members

	protected override void Dispose(bool disposing) {
		if(disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	/// <summary>
	/// Hides the base method and returns the title as currently typed.
	/// </summary>
	public new string GetRecordTypeCode() {
		return this.txtTitle.Text;
	}

	/// <summary>
	/// Designer layout code. Panels and the tab suspend layout, and the text editors and reminder
	/// control are wrapped in BeginInit while their properties are set. EndInit and ResumeLayout
	/// run at the end.
	/// </summary>
	private void InitializeComponent() {
		this.lblTitle = new Label();
		this.txtTitle = new TextBox();
		this.lblOwner = new Label();
		this.txtOwner = new TextBox();
		this.btnBrowse = new UltraButton();
		this.lblCategories = new Label();
		this.txtCategories = new TextBox();
		this.pnlText = new Panel();
		this.pnlReason = new Panel();
		this.txtReason = new ActionTrackingBase();
		this.lblReason = new Label();
		this.pnlDescription = new Panel();
		this.txtDescription = new ActionTrackingBase();
		this.lblDescription = new Label();
		this.lblRepeats = new Label();
		this.txtRepeats = new TextBox();
		this.btnRepeats = new UltraButton();
		this.chkReminder = new CheckBox();
		this.lblReminderTime = new Label();
		this.myReminderCtl = new ReminderTimeEditor();
		this.pnlText.SuspendLayout();
		this.pnlReason.SuspendLayout();
		((ISupportInitialize)this.txtReason).BeginInit();
		this.pnlDescription.SuspendLayout();
		((ISupportInitialize)this.txtDescription).BeginInit();
		((ISupportInitialize)this.myReminderCtl).BeginInit();
		this.SuspendLayout();
		// 
		// lblTitle
		// 
		this.lblTitle.Location = new Point(8, 8);
		this.lblTitle.Name = "";
		this.lblTitle.Size = new Size(32, 23);
		StatusBarHelper.SetStatusBarText(this.lblTitle, "");
		this.lblTitle.TabIndex = 0;
		this.lblTitle.Text = StringDecoder.DecodeString("|\u000E3.6?`");
		this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// txtTitle
		// 
		this.txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.txtTitle.Location = new Point(72, 8);
		this.txtTitle.Name = StringDecoder.DecodeString("7\u000E3.6?\u001F>3.5(");
		this.txtTitle.Size = new Size(384, 20);
		StatusBarHelper.SetStatusBarText(this.txtTitle, "");
		this.txtTitle.TabIndex = 1;
		this.txtTitle.Text = "";
		// 
		// lblOwner
		// 
		this.lblOwner.Location = new Point(8, 40);
		this.lblOwner.Name = "";
		this.lblOwner.Size = new Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.lblOwner, "");
		this.lblOwner.TabIndex = 2;
		this.lblOwner.Text = StringDecoder.DecodeString("|\u0015-4?(`");
		this.lblOwner.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// txtOwner
		// 
		this.txtOwner.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.txtOwner.Location = new Point(72, 40);
		this.txtOwner.Name = StringDecoder.DecodeString("7\u0015-4?(\u001F>3.5(");
		this.txtOwner.ReadOnly = true;
		this.txtOwner.Size = new Size(328, 20);
		StatusBarHelper.SetStatusBarText(this.txtOwner, "");
		this.txtOwner.TabIndex = 3;
		this.txtOwner.TabStop = false;
		this.txtOwner.Text = "";
		// 
		// btnBrowse
		// 
		this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnBrowse.Location = new Point(408, 40);
		this.btnBrowse.Name = StringDecoder.DecodeString("7\u0015-4?(\t?.\u0018/..54");
		this.btnBrowse.Size = new Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.btnBrowse, "");
		this.btnBrowse.TabIndex = 4;
		this.btnBrowse.Text = StringDecoder.DecodeString("|\t?.ttt");
		this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
		// 
		// lblCategories
		// 
		this.lblCategories.Location = new Point(8, 72);
		this.lblCategories.Name = "";
		this.lblCategories.Size = new Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.lblCategories, "");
		this.lblCategories.TabIndex = 5;
		this.lblCategories.Text = StringDecoder.DecodeString("|\u0019;.?=5(#`");
		this.lblCategories.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// txtCategories
		// 
		this.txtCategories.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.txtCategories.Location = new Point(72, 72);
		this.txtCategories.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u001F>3.5(");
		this.txtCategories.Size = new Size(384, 20);
		StatusBarHelper.SetStatusBarText(this.txtCategories, "");
		this.txtCategories.TabIndex = 6;
		this.txtCategories.Text = "";
		// 
		// pnlText
		// 
		this.pnlText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.pnlText.Controls.Add(this.pnlReason);
		this.pnlText.Controls.Add(this.pnlDescription);
		this.pnlText.Location = new Point(0, 168);
		this.pnlText.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		this.pnlText.Size = new Size(464, 240);
		StatusBarHelper.SetStatusBarText(this.pnlText, "");
		this.pnlText.TabIndex = 13;
		// 
		// pnlReason
		// 
		this.pnlReason.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.pnlReason.Controls.Add(this.txtReason);
		this.pnlReason.Controls.Add(this.lblReason);
		this.pnlReason.Location = new Point(0, 128);
		this.pnlReason.Name = StringDecoder.DecodeString("7\u0008?;)54\n;4?6");
		this.pnlReason.Size = new Size(464, 100);
		StatusBarHelper.SetStatusBarText(this.pnlReason, "");
		this.pnlReason.TabIndex = 1;
		// 
		// txtReason
		// 
		this.txtReason.AcceptsReturn = true;
		this.txtReason.AlwaysInEditMode = true;
		this.txtReason.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.txtReason.Location = new Point(8, 24);
		this.txtReason.Multiline = true;
		this.txtReason.Name = StringDecoder.DecodeString("7\u0008?;)54\u001F>3.5(");
		this.txtReason.Scrollbars = ScrollBars.Vertical;
		this.txtReason.SetScrollbars(ScrollBars.Vertical);
		this.txtReason.Size = new Size(448, 72);
		StatusBarHelper.SetStatusBarText(this.txtReason, "");
		this.txtReason.TabIndex = 1;
		// 
		// lblReason
		// 
		this.lblReason.Location = new Point(8, 8);
		this.lblReason.Name = "";
		this.lblReason.Size = new Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.lblReason, "");
		this.lblReason.TabIndex = 0;
		this.lblReason.Text = StringDecoder.DecodeString("|\u0008?;)54`");
		// 
		// pnlDescription
		// 
		this.pnlDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.pnlDescription.Controls.Add(this.txtDescription);
		this.pnlDescription.Controls.Add(this.lblDescription);
		this.pnlDescription.Location = new Point(0, 16);
		this.pnlDescription.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\n;4?6");
		this.pnlDescription.Size = new Size(464, 100);
		StatusBarHelper.SetStatusBarText(this.pnlDescription, "");
		this.pnlDescription.TabIndex = 0;
		// 
		// txtDescription
		// 
		this.txtDescription.AcceptsReturn = true;
		this.txtDescription.AlwaysInEditMode = true;
		this.txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.txtDescription.Location = new Point(8, 24);
		this.txtDescription.Multiline = true;
		this.txtDescription.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.txtDescription.Scrollbars = ScrollBars.Vertical;
		this.txtDescription.SetScrollbars(ScrollBars.Vertical);
		this.txtDescription.Size = new Size(448, 72);
		StatusBarHelper.SetStatusBarText(this.txtDescription, "");
		this.txtDescription.TabIndex = 1;
		// 
		// lblDescription
		// 
		this.lblDescription.Location = new Point(8, 8);
		this.lblDescription.Name = "";
		StatusBarHelper.SetStatusBarText(this.lblDescription, "");
		this.lblDescription.TabIndex = 0;
		this.lblDescription.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
		// 
		// lblRepeats
		// 
		this.lblRepeats.Location = new Point(8, 104);
		this.lblRepeats.Name = "";
		this.lblRepeats.Size = new Size(72, 23);
		StatusBarHelper.SetStatusBarText(this.lblRepeats, "");
		this.lblRepeats.TabIndex = 7;
		this.lblRepeats.Text = StringDecoder.DecodeString("\u0008?9/((?49?`");
		this.lblRepeats.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// txtRepeats
		// 
		this.txtRepeats.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.txtRepeats.Location = new Point(72, 104);
		this.txtRepeats.Name = StringDecoder.DecodeString("7\u0008?9/((?49?\u001F>3.5(");
		this.txtRepeats.ReadOnly = true;
		this.txtRepeats.Size = new Size(272, 20);
		StatusBarHelper.SetStatusBarText(this.txtRepeats, "");
		this.txtRepeats.TabIndex = 8;
		this.txtRepeats.TabStop = false;
		this.txtRepeats.Text = "";
		// 
		// btnRepeats
		// 
		this.btnRepeats.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnRepeats.Location = new Point(352, 104);
		this.btnRepeats.Name = StringDecoder.DecodeString("7\t?.\u0008?9/((?49?\u0018/..54");
		this.btnRepeats.Size = new Size(104, 23);
		StatusBarHelper.SetStatusBarText(this.btnRepeats, "");
		this.btnRepeats.TabIndex = 9;
		this.btnRepeats.Text = "";
		this.btnRepeats.Click += new EventHandler(this.btnRepeats_Click);
		// 
		// chkReminder
		// 
		this.chkReminder.FlatStyle = FlatStyle.System;
		this.chkReminder.Location = new Point(8, 136);
		this.chkReminder.Name = StringDecoder.DecodeString("7\u0012;)\u0008?734>?(\u00185\"");
		StatusBarHelper.SetStatusBarText(this.chkReminder, "");
		this.chkReminder.TabIndex = 10;
		this.chkReminder.Text = StringDecoder.DecodeString("|\u0012;)z\u0008?734>?(");
		// 
		// lblReminderTime
		// 
		this.lblReminderTime.Location = new Point(112, 136);
		this.lblReminderTime.Name = "";
		this.lblReminderTime.Size = new Size(88, 23);
		StatusBarHelper.SetStatusBarText(this.lblReminderTime, "");
		this.lblReminderTime.TabIndex = 11;
		this.lblReminderTime.Text = "";
		this.lblReminderTime.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// myReminderCtl
		// 
		this.myReminderCtl.EnableEditing(true);
		this.myReminderCtl.Location = new Point(192, 136);
		this.myReminderCtl.Name = StringDecoder.DecodeString("7\u000E37?\n391?(");
		this.myReminderCtl.Size = new Size(96, 21);
		StatusBarHelper.SetStatusBarText(this.myReminderCtl, "");
		this.myReminderCtl.TabIndex = 12;
		// 
		// ReminderEditor
		// 
		this.Controls.Add(this.myReminderCtl);
		this.Controls.Add(this.lblReminderTime);
		this.Controls.Add(this.chkReminder);
		this.Controls.Add(this.btnRepeats);
		this.Controls.Add(this.txtRepeats);
		this.Controls.Add(this.lblRepeats);
		this.Controls.Add(this.pnlText);
		this.Controls.Add(this.txtCategories);
		this.Controls.Add(this.lblCategories);
		this.Controls.Add(this.btnBrowse);
		this.Controls.Add(this.txtOwner);
		this.Controls.Add(this.lblOwner);
		this.Controls.Add(this.txtTitle);
		this.Controls.Add(this.lblTitle);
		this.Name = StringDecoder.DecodeString("\u0017\u0013\u001D?4?(;6\n;=?");
		this.Size = new Size(464, 408);
		StatusBarHelper.SetStatusBarText(this, "");
		this.pnlText.ResumeLayout(false);
		this.pnlReason.ResumeLayout(false);
		((ISupportInitialize)this.txtReason).EndInit();
		this.pnlDescription.ResumeLayout(false);
		((ISupportInitialize)this.txtDescription).EndInit();
		((ISupportInitialize)this.myReminderCtl).EndInit();
		this.ResumeLayout(false);
	}

	private void btnRepeats_Click(object sender, EventArgs e) {
		// Edits the existing rule, or a new one starting today when there is none. Cancelling the
		// dialog changes nothing.
		RecurrenceRule rule = myRepeatsData;
		if(rule == null) {
			rule = new RecurrenceRule(DateTime.Today);
		}
		using(ReminderDialog editor = new ReminderDialog(rule)) {
			editor.Text = TextFormatter.Format(StringDecoder.DecodeString("\u0017\u0013\u001D?4?(;6\n;=?\u0005\u0017?.(39\u0008?9/((?49?"), "");
			editor.ShowEditors(true);
			if(editor.ShowDialog() == DialogResult.OK) {
				// After OK the record is marked dirty. If the dialog reports IsNew, the recurrence
				// is cleared to null; otherwise the edited rule is kept and the display text is
				// refreshed.
				base.GetRecordTypeCode().SetDirty(true);
				if(editor.IsNew()) {
					myRepeatsData = null;
				} else {
					myRepeatsData = rule;
				}
				SetReminderText(myRepeatsData);
			}
		}
	}

	private void btnBrowse_Click(object sender, EventArgs e) {
		Guid owner;
		// The owner changes only when the picker succeeds. The name shown is looked up in the main
		// database with owner type None.
		if(MetricTask.PickDynamicOwner(GetDocument(), out owner)) {
			myOwnerId = owner;
			txtOwner.Text = MetricTask.GetOwnerName(GetMainDatabase(), myOwnerId, MetricOwnerType.None);
		}
	}
}
