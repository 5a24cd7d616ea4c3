/*
 * Lets the user edit Outlook synchronization options on two tabs and copies them into an
 * OutlookPreferences object. The constructor builds every control through InitializeComponent.
 * Nothing is written until the caller passes an OutlookPreferences instance to SavePreferences,
 * which reads each check box, text box and combo and calls the matching setter. The folder button
 * fills the sync-folder text box from the lookup object's result. Dispose releases the designer
 * component container before the base form is disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Achieve.Outlook;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

/// <summary>
/// User Interface form for editing OutlookPreferences (from Dalriza.Achieve.Outlook).
/// </summary>
public partial class OutlookSettingsForm : System.Windows.Forms.Form
{
	#region Properties and Member Variables

	private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
	private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
	private System.Windows.Forms.Label lblTaskSyncFolder;
	private System.Windows.Forms.TextBox txtTaskSyncFolder;
	private Infragistics.Win.Misc.UltraButton cmdSelectSyncFolder;
	private Infragistics.Win.Misc.UltraButton btnOK;
	private Infragistics.Win.Misc.UltraButton btnCancel;
	private Infragistics.Win.Misc.UltraButton btnHelp;
	private System.Windows.Forms.Label lblImportProjectName;
	private System.Windows.Forms.TextBox txtImportProjectName;
	private System.Windows.Forms.Label lblConflictResolution;
	/// <summary>
	/// SavePreferences casts this combo's selected value to OutlookSyncConflictResolution, so its
	/// list items must hold values of that enum.
	/// </summary>
	private ChartSelectorCombo cboConflictResolution;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
	private System.Windows.Forms.Label lblTaskExportPriorityFilter;
	private ChartSelectorCombo cboTaskExportPriorityFilter;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExportCompletedTasks;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeleteNonExportedTasks;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSyncNotesInsteadOfDescription;
	private System.Windows.Forms.Label lblProjectNameEncoding;
	private ChartSelectorCombo cboProjectNameEncoding;
	private System.Windows.Forms.Label lblPriorityNameEncoding;
	private ChartSelectorCombo cboPriorityNameEncoding;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkIncludeProjectNameInCategories;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseProjectIdentifierKeyword;
	/// <summary>
	/// Its text is saved only while chkUseProjectIdentifierKeyword is checked. Otherwise an empty
	/// keyword is stored.
	/// </summary>
	private System.Windows.Forms.TextBox txtProjectIdentifierKeyword;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExportTaskCustomFields;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkImportCompletedTasks;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseParentIdentifierKeyword;
	private System.Windows.Forms.TextBox txtParentIdentifierKeyword;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkOnlyExportLeafTasks;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSyncTaskDates;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExportTaskNotes;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSyncTaskReminders;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkIncludeProjectsInTaskExport;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExportWorkPTs;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExportPersonalPTs;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkIncludeTasksInTaskExport;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeleteTasksWhenDeletedInOutlook;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseLeadingZerosInPriority;
	/// <summary>
	/// The folder button's click handler calls this object's Lookup. Its return value replaces the
	/// sync-folder text.
	/// </summary>
	private SyncProgressForm lookup;
	/// <summary>
	/// Holds designer-created components. Dispose releases it only when it is non-null.
	/// </summary>
	private System.ComponentModel.Container components = null;

	#endregion

	#region Construction and Destruction

	/// <summary>
	/// The controls and event handlers exist only after InitializeComponent runs, so no member may
	/// touch a control before this call.
	/// </summary>
	public OutlookSettingsForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	/// <summary>
	/// Writes every control's current state into op, so op must not be null; the first setter call
	/// would throw. Setters run in a fixed order, and op's earlier value stays in place only for a
	/// combo that fails its list check.
	/// </summary>
	public void SavePreferences(OutlookPreferences op)
	{
		op.SetOutlookTaskSyncFolder(this.txtTaskSyncFolder.Text);
		op.SetOutlookTaskImportProjectName(this.txtImportProjectName.Text);
		// Each combo allows free typing, so the enum cast and setter run only when IsValueInList
		// returns true. Typed text that matches no item leaves op's existing setting as it was.
		if (cboConflictResolution.IsValueInList()) op.SetTaskConflictResolution((OutlookSyncConflictResolution)this.cboConflictResolution.GetSelectedValue());
		if (cboProjectNameEncoding.IsValueInList()) op.SetTaskProjectNameEncodingType((ProjectNameEncodingType)this.cboProjectNameEncoding.GetSelectedValue());
		if (cboPriorityNameEncoding.IsValueInList()) op.SetTaskPriorityNameEncodingType((PriorityNameEncodingType)this.cboPriorityNameEncoding.GetSelectedValue());
		op.SetTaskSyncNotesInsteadOfDescription(this.chkSyncNotesInsteadOfDescription.Checked);
		op.SetImportCompletedTasks(this.chkImportCompletedTasks.Checked);
		op.SetSyncTaskDates(this.chkSyncTaskDates.Checked);
		op.SetSyncTaskReminders(this.chkSyncTaskReminders.Checked);
		op.SetExportTaskNotes(this.chkExportTaskNotes.Checked);

		// Same guard as the general-tab combos: an entry outside the list keeps the previously
		// stored export priority filter.
		if (cboTaskExportPriorityFilter.IsValueInList()) op.SetTaskExportPriorityFilter((TaskExportPriorityFilter)this.cboTaskExportPriorityFilter.GetSelectedValue());
		op.SetIncludeProjectsInTaskExport(this.chkIncludeProjectsInTaskExport.Checked);
		op.SetIncludeTasksInTaskExport(this.chkIncludeTasksInTaskExport.Checked);
		op.SetOnlyExportLeafTasks(this.chkOnlyExportLeafTasks.Checked);
		op.SetExportWorkPTs(this.chkExportWorkPTs.Checked);
		op.SetExportPersonalPTs(this.chkExportPersonalPTs.Checked);
		op.SetExportCompletedTasksToOutlook(this.chkExportCompletedTasks.Checked);
		op.SetDeleteNonExportedTasksInOutlook(this.chkDeleteNonExportedTasks.Checked);
		op.SetIncludeProjectNameInExportedCategories(this.chkIncludeProjectNameInCategories.Checked);

		// When the box is unchecked, an empty string is stored explicitly rather than skipping the
		// setter. That clears any keyword saved earlier instead of keeping the stale text.
		if (chkUseProjectIdentifierKeyword.Checked)
			op.SetProjectIdentifierCategoryKeyword(this.txtProjectIdentifierKeyword.Text);
		else
			op.SetProjectIdentifierCategoryKeyword(String.Empty);

		// Same rule as the project keyword: unchecked stores String.Empty, checked stores the text
		// box contents as typed.
		if (chkUseParentIdentifierKeyword.Checked)
			op.SetParentIdentifierCategoryKeyword(txtParentIdentifierKeyword.Text);
		else
			op.SetParentIdentifierCategoryKeyword(String.Empty);

		op.SetExportTaskCustomFields(this.chkExportTaskCustomFields.Checked);
		op.SetDeleteTasksInAPWhenDeletedInOutlook(this.chkDeleteTasksWhenDeletedInOutlook.Checked);
		op.SetUseLeadingZerosInPriority(this.chkUseLeadingZerosInPriority.Checked);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// disposing is true when Dispose() is called directly. Only then are managed components
		// released; on the finalizer path, only the base cleanup runs.
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		// Runs on both paths so the Form base class always releases its own resources.
		base.Dispose( disposing );
	}

	#endregion

	#region Designer Code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.chkImportCompletedTasks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.lblProjectNameEncoding = new System.Windows.Forms.Label();
		this.chkSyncNotesInsteadOfDescription = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.cboConflictResolution = new ChartSelectorCombo();
		this.lblConflictResolution = new System.Windows.Forms.Label();
		this.txtImportProjectName = new System.Windows.Forms.TextBox();
		this.lblImportProjectName = new System.Windows.Forms.Label();
		this.cmdSelectSyncFolder = new Infragistics.Win.Misc.UltraButton();
		this.txtTaskSyncFolder = new System.Windows.Forms.TextBox();
		this.lblTaskSyncFolder = new System.Windows.Forms.Label();
		this.cboProjectNameEncoding = new ChartSelectorCombo();
		this.lblPriorityNameEncoding = new System.Windows.Forms.Label();
		this.cboPriorityNameEncoding = new ChartSelectorCombo();
		this.chkSyncTaskDates = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkExportTaskNotes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkSyncTaskReminders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.txtParentIdentifierKeyword = new System.Windows.Forms.TextBox();
		this.txtProjectIdentifierKeyword = new System.Windows.Forms.TextBox();
		this.chkExportCompletedTasks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.cboTaskExportPriorityFilter = new ChartSelectorCombo();
		this.lblTaskExportPriorityFilter = new System.Windows.Forms.Label();
		this.chkDeleteNonExportedTasks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkIncludeProjectsInTaskExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkIncludeProjectNameInCategories = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkUseProjectIdentifierKeyword = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkExportTaskCustomFields = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkUseParentIdentifierKeyword = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkOnlyExportLeafTasks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkIncludeTasksInTaskExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkExportWorkPTs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkExportPersonalPTs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkDeleteTasksWhenDeletedInOutlook = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
		this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
		this.btnOK = new Infragistics.Win.Misc.UltraButton();
		this.btnCancel = new Infragistics.Win.Misc.UltraButton();
		this.btnHelp = new Infragistics.Win.Misc.UltraButton();
		this.chkUseLeadingZerosInPriority = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.ultraTabPageControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cboConflictResolution)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cboProjectNameEncoding)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cboPriorityNameEncoding)).BeginInit();
		this.ultraTabPageControl2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cboTaskExportPriorityFilter)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
		this.ultraTabControl1.SuspendLayout();
		this.SuspendLayout();
		// 
		// ultraTabPageControl1
		// 
		this.ultraTabPageControl1.Controls.Add(this.chkImportCompletedTasks);
		this.ultraTabPageControl1.Controls.Add(this.lblProjectNameEncoding);
		this.ultraTabPageControl1.Controls.Add(this.chkSyncNotesInsteadOfDescription);
		this.ultraTabPageControl1.Controls.Add(this.cboConflictResolution);
		this.ultraTabPageControl1.Controls.Add(this.lblConflictResolution);
		this.ultraTabPageControl1.Controls.Add(this.txtImportProjectName);
		this.ultraTabPageControl1.Controls.Add(this.lblImportProjectName);
		this.ultraTabPageControl1.Controls.Add(this.cmdSelectSyncFolder);
		this.ultraTabPageControl1.Controls.Add(this.txtTaskSyncFolder);
		this.ultraTabPageControl1.Controls.Add(this.lblTaskSyncFolder);
		this.ultraTabPageControl1.Controls.Add(this.cboProjectNameEncoding);
		this.ultraTabPageControl1.Controls.Add(this.lblPriorityNameEncoding);
		this.ultraTabPageControl1.Controls.Add(this.cboPriorityNameEncoding);
		this.ultraTabPageControl1.Controls.Add(this.chkSyncTaskDates);
		this.ultraTabPageControl1.Controls.Add(this.chkExportTaskNotes);
		this.ultraTabPageControl1.Controls.Add(this.chkSyncTaskReminders);
		this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl1.Name = "ultraTabPageControl1";
		this.ultraTabPageControl1.Size = new System.Drawing.Size(430, 310);
		// 
		// chkImportCompletedTasks
		// 
		this.chkImportCompletedTasks.BackColor = System.Drawing.Color.Transparent;
		this.chkImportCompletedTasks.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkImportCompletedTasks.Location = new System.Drawing.Point(8, 184);
		this.chkImportCompletedTasks.Name = StringDecoder.DecodeString("7\u00137*5(.\u001957*6?.?>\u000E;)1)\u00185\"");
		this.chkImportCompletedTasks.Size = new System.Drawing.Size(200, 20);
		this.chkImportCompletedTasks.TabIndex = 8;
		this.chkImportCompletedTasks.Text = "Import completed tasks";
		this.chkImportCompletedTasks.UseMnemonics = true;
		// 
		// lblProjectNameEncoding
		// 
		this.lblProjectNameEncoding.BackColor = System.Drawing.Color.Transparent;
		this.lblProjectNameEncoding.Location = new System.Drawing.Point(8, 216);
		this.lblProjectNameEncoding.Name = "lblProjectsSubject";
		this.lblProjectNameEncoding.Size = new System.Drawing.Size(200, 23);
		this.lblProjectNameEncoding.TabIndex = 10;
		this.lblProjectNameEncoding.Text = "Export Subject line for Project Items";
		this.lblProjectNameEncoding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkSyncNotesInsteadOfDescription
		// 
		this.chkSyncNotesInsteadOfDescription.BackColor = System.Drawing.Color.Transparent;
		this.chkSyncNotesInsteadOfDescription.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkSyncNotesInsteadOfDescription.Location = new System.Drawing.Point(8, 152);
		this.chkSyncNotesInsteadOfDescription.Name = StringDecoder.DecodeString("7\t#49\u00145.?)\u00134).?;>\u0015<\u001E?)9(3*.354\u00185\"");
		this.chkSyncNotesInsteadOfDescription.Size = new System.Drawing.Size(304, 20);
		this.chkSyncNotesInsteadOfDescription.TabIndex = 7;
		this.chkSyncNotesInsteadOfDescription.Text = "Use the Achieve plug-in in a custom folder";
		this.chkSyncNotesInsteadOfDescription.UseMnemonics = true;
		// 
		// cboConflictResolution
		// 
		this.cboConflictResolution.SetAutoSuggest(true);
		this.cboConflictResolution.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.cboConflictResolution.Location = new System.Drawing.Point(112, 120);
		this.cboConflictResolution.Name = StringDecoder.DecodeString("7\u001954<639.\u0008?)56/.354\u001F>3.5(");
		this.cboConflictResolution.Size = new System.Drawing.Size(184, 21);
		this.cboConflictResolution.TabIndex = 6;
		// 
		// lblConflictResolution
		// 
		this.lblConflictResolution.BackColor = System.Drawing.Color.Transparent;
		this.lblConflictResolution.Location = new System.Drawing.Point(8, 120);
		this.lblConflictResolution.Name = "lblPractitionerDefaultSyncResolution";
		this.lblConflictResolution.Size = new System.Drawing.Size(104, 23);
		this.lblConflictResolution.TabIndex = 5;
		this.lblConflictResolution.Text = "Default resolution";
		this.lblConflictResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtImportProjectName
		// 
		this.txtImportProjectName.Location = new System.Drawing.Point(8, 88);
		this.txtImportProjectName.Name = StringDecoder.DecodeString("7\u00137*5(.\n(50?9.\u0014;7?\u001F>3.5(");
		this.txtImportProjectName.Size = new System.Drawing.Size(376, 20);
		this.txtImportProjectName.TabIndex = 4;
		this.txtImportProjectName.Text = "";
		// 
		// lblImportProjectName
		// 
		this.lblImportProjectName.BackColor = System.Drawing.Color.Transparent;
		this.lblImportProjectName.Location = new System.Drawing.Point(8, 64);
		this.lblImportProjectName.Name = "lblSiteURL";
		this.lblImportProjectName.Size = new System.Drawing.Size(368, 23);
		this.lblImportProjectName.TabIndex = 3;
		this.lblImportProjectName.Text = "Site URL the Achieve program plug-in should use for connections to the Achieve Se" +
			"rver";
		this.lblImportProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cmdSelectSyncFolder
		// 
		this.cmdSelectSyncFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.cmdSelectSyncFolder.Location = new System.Drawing.Point(344, 32);
		this.cmdSelectSyncFolder.Name = StringDecoder.DecodeString("7\u000E;)1\u001C56>?(\u0018(5-)?\u0018/..54");
		this.cmdSelectSyncFolder.TabIndex = 2;
		this.cmdSelectSyncFolder.Text = "...";
		this.cmdSelectSyncFolder.Click += new System.EventHandler(this.cmdSelectSyncFolder_Click);
		// 
		// txtTaskSyncFolder
		// 
		this.txtTaskSyncFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.txtTaskSyncFolder.Location = new System.Drawing.Point(8, 32);
		this.txtTaskSyncFolder.Name = StringDecoder.DecodeString("7\u000E;)1\t#49\u001C56>?(\u001F>3.5(");
		this.txtTaskSyncFolder.Size = new System.Drawing.Size(328, 20);
		this.txtTaskSyncFolder.TabIndex = 1;
		this.txtTaskSyncFolder.Text = "";
		// 
		// lblTaskSyncFolder
		// 
		this.lblTaskSyncFolder.BackColor = System.Drawing.Color.Transparent;
		this.lblTaskSyncFolder.Location = new System.Drawing.Point(8, 8);
		this.lblTaskSyncFolder.Name = "lblPractitioner";
		this.lblTaskSyncFolder.Size = new System.Drawing.Size(200, 23);
		this.lblTaskSyncFolder.TabIndex = 0;
		this.lblTaskSyncFolder.Text = "Default practitioner for Outlook synchronizations";
		this.lblTaskSyncFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cboProjectNameEncoding
		// 
		this.cboProjectNameEncoding.SetAutoSuggest(true);
		this.cboProjectNameEncoding.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.cboProjectNameEncoding.Location = new System.Drawing.Point(216, 216);
		this.cboProjectNameEncoding.Name = StringDecoder.DecodeString("7\n(50?9.\u0014;7?\u001F495>34=\u001F>3.5(");
		this.cboProjectNameEncoding.Size = new System.Drawing.Size(160, 21);
		this.cboProjectNameEncoding.TabIndex = 11;
		// 
		// lblPriorityNameEncoding
		// 
		this.lblPriorityNameEncoding.BackColor = System.Drawing.Color.Transparent;
		this.lblPriorityNameEncoding.Location = new System.Drawing.Point(8, 248);
		this.lblPriorityNameEncoding.Name = "lblProjectsPriority";
		this.lblPriorityNameEncoding.Size = new System.Drawing.Size(200, 23);
		this.lblPriorityNameEncoding.TabIndex = 12;
		this.lblPriorityNameEncoding.Text = "Highest priority in Achieve corresponds to";
		this.lblPriorityNameEncoding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cboPriorityNameEncoding
		// 
		this.cboPriorityNameEncoding.SetAutoSuggest(true);
		this.cboPriorityNameEncoding.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.cboPriorityNameEncoding.Location = new System.Drawing.Point(216, 248);
		this.cboPriorityNameEncoding.Name = StringDecoder.DecodeString("7\u001F495>?\n(35(3.#\u00134\u000E;)1\t/80?9.\u001F>3.5(");
		this.cboPriorityNameEncoding.Size = new System.Drawing.Size(160, 21);
		this.cboPriorityNameEncoding.TabIndex = 13;
		// 
		// chkSyncTaskDates
		// 
		this.chkSyncTaskDates.BackColor = System.Drawing.Color.Transparent;
		this.chkSyncTaskDates.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkSyncTaskDates.Location = new System.Drawing.Point(216, 184);
		this.chkSyncTaskDates.Name = StringDecoder.DecodeString("7\t#49\u000E;)1\u001E;.?)\u00185\"");
		this.chkSyncTaskDates.Size = new System.Drawing.Size(152, 20);
		this.chkSyncTaskDates.TabIndex = 9;
		this.chkSyncTaskDates.Text = StringDecoder.DecodeString("\t#49z\u000E;)1z|\u001E;.?)");
		this.chkSyncTaskDates.UseMnemonics = true;
		// 
		// chkExportTaskNotes
		// 
		this.chkExportTaskNotes.BackColor = System.Drawing.Color.Transparent;
		this.chkExportTaskNotes.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkExportTaskNotes.Location = new System.Drawing.Point(8, 280);
		this.chkExportTaskNotes.Name = StringDecoder.DecodeString("7\u001F\"*5(.\n(50?9.\u000E;)1\u00145.?)\u00185\"");
		this.chkExportTaskNotes.Size = new System.Drawing.Size(200, 20);
		this.chkExportTaskNotes.TabIndex = 14;
		this.chkExportTaskNotes.Text = "Show priority in Subject Line";
		this.chkExportTaskNotes.UseMnemonics = true;
		// 
		// chkSyncTaskReminders
		// 
		this.chkSyncTaskReminders.BackColor = System.Drawing.Color.Transparent;
		this.chkSyncTaskReminders.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkSyncTaskReminders.Location = new System.Drawing.Point(216, 280);
		this.chkSyncTaskReminders.Name = StringDecoder.DecodeString("7\t#49\u000E;)1\u0008?734>?()\u00185\"");
		this.chkSyncTaskReminders.Size = new System.Drawing.Size(200, 20);
		this.chkSyncTaskReminders.TabIndex = 15;
		this.chkSyncTaskReminders.Text = "Synchronize task reminders";
		this.chkSyncTaskReminders.UseMnemonics = true;
		// 
		// ultraTabPageControl2
		// 
		this.ultraTabPageControl2.Controls.Add(this.txtParentIdentifierKeyword);
		this.ultraTabPageControl2.Controls.Add(this.txtProjectIdentifierKeyword);
		this.ultraTabPageControl2.Controls.Add(this.chkExportCompletedTasks);
		this.ultraTabPageControl2.Controls.Add(this.cboTaskExportPriorityFilter);
		this.ultraTabPageControl2.Controls.Add(this.lblTaskExportPriorityFilter);
		this.ultraTabPageControl2.Controls.Add(this.chkDeleteNonExportedTasks);
		this.ultraTabPageControl2.Controls.Add(this.chkIncludeProjectsInTaskExport);
		this.ultraTabPageControl2.Controls.Add(this.chkIncludeProjectNameInCategories);
		this.ultraTabPageControl2.Controls.Add(this.chkUseProjectIdentifierKeyword);
		this.ultraTabPageControl2.Controls.Add(this.chkExportTaskCustomFields);
		this.ultraTabPageControl2.Controls.Add(this.chkUseParentIdentifierKeyword);
		this.ultraTabPageControl2.Controls.Add(this.chkOnlyExportLeafTasks);
		this.ultraTabPageControl2.Controls.Add(this.chkIncludeTasksInTaskExport);
		this.ultraTabPageControl2.Controls.Add(this.chkExportWorkPTs);
		this.ultraTabPageControl2.Controls.Add(this.chkExportPersonalPTs);
		this.ultraTabPageControl2.Controls.Add(this.chkDeleteTasksWhenDeletedInOutlook);
		this.ultraTabPageControl2.Controls.Add(this.chkUseLeadingZerosInPriority);
		this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
		this.ultraTabPageControl2.Name = "ultraTabPageControl2";
		this.ultraTabPageControl2.Size = new System.Drawing.Size(430, 310);
		// 
		// txtParentIdentifierKeyword
		// 
		this.txtParentIdentifierKeyword.Location = new System.Drawing.Point(224, 216);
		this.txtParentIdentifierKeyword.Name = StringDecoder.DecodeString("7\u001C6;=\n;(?4.)\u0019;.?=5(#\u001F>3.5(");
		this.txtParentIdentifierKeyword.Size = new System.Drawing.Size(176, 20);
		this.txtParentIdentifierKeyword.TabIndex = 13;
		this.txtParentIdentifierKeyword.Text = StringDecoder.DecodeString("\n;(?4.");
		// 
		// txtProjectIdentifierKeyword
		// 
		this.txtProjectIdentifierKeyword.Location = new System.Drawing.Point(224, 184);
		this.txtProjectIdentifierKeyword.Name = StringDecoder.DecodeString("7\u001C6;=\n(50?9.)\u0019;.?=5(#\u001F>3.5(");
		this.txtProjectIdentifierKeyword.Size = new System.Drawing.Size(176, 20);
		this.txtProjectIdentifierKeyword.TabIndex = 11;
		this.txtProjectIdentifierKeyword.Text = StringDecoder.DecodeString("\n(50?9.");
		// 
		// chkExportCompletedTasks
		// 
		this.chkExportCompletedTasks.BackColor = System.Drawing.Color.Transparent;
		this.chkExportCompletedTasks.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkExportCompletedTasks.Location = new System.Drawing.Point(8, 88);
		this.chkExportCompletedTasks.Name = StringDecoder.DecodeString("7\u001F\"*5(.\u001957*6?.?>\u0013.?7)\u00185\"");
		this.chkExportCompletedTasks.Size = new System.Drawing.Size(184, 20);
		this.chkExportCompletedTasks.TabIndex = 4;
		this.chkExportCompletedTasks.Text = "Export completed tasks";
		this.chkExportCompletedTasks.UseMnemonics = true;
		// 
		// cboTaskExportPriorityFilter
		// 
		this.cboTaskExportPriorityFilter.SetAutoSuggest(true);
		this.cboTaskExportPriorityFilter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.cboTaskExportPriorityFilter.Location = new System.Drawing.Point(8, 24);
		this.cboTaskExportPriorityFilter.Name = StringDecoder.DecodeString("7\n(35(3.#\u001C36.?(\u001F>3.5(");
		this.cboTaskExportPriorityFilter.Size = new System.Drawing.Size(392, 21);
		this.cboTaskExportPriorityFilter.TabIndex = 1;
		// 
		// lblTaskExportPriorityFilter
		// 
		this.lblTaskExportPriorityFilter.BackColor = System.Drawing.Color.Transparent;
		this.lblTaskExportPriorityFilter.Location = new System.Drawing.Point(8, 8);
		this.lblTaskExportPriorityFilter.Name = "lblTasksExportEarliestStart";
		this.lblTaskExportPriorityFilter.Size = new System.Drawing.Size(304, 23);
		this.lblTaskExportPriorityFilter.TabIndex = 0;
		this.lblTaskExportPriorityFilter.Text = "When exporting tasks to Outlook, include all starting on or after the date ";
		// 
		// chkDeleteNonExportedTasks
		// 
		this.chkDeleteNonExportedTasks.BackColor = System.Drawing.Color.Transparent;
		this.chkDeleteNonExportedTasks.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeleteNonExportedTasks.Location = new System.Drawing.Point(8, 120);
		this.chkDeleteNonExportedTasks.Name = StringDecoder.DecodeString("7\u001E?6?.?\u001454\u001F\"*5(.?>\u0013.?7)\u001C(57\u0015/.6551");
		this.chkDeleteNonExportedTasks.Size = new System.Drawing.Size(224, 20);
		this.chkDeleteNonExportedTasks.TabIndex = 6;
		this.chkDeleteNonExportedTasks.Text = "Include completed tasks after            days";
		this.chkDeleteNonExportedTasks.UseMnemonics = true;
		// 
		// chkIncludeProjectsInTaskExport
		// 
		this.chkIncludeProjectsInTaskExport.BackColor = System.Drawing.Color.Transparent;
		this.chkIncludeProjectsInTaskExport.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkIncludeProjectsInTaskExport.Location = new System.Drawing.Point(8, 56);
		this.chkIncludeProjectsInTaskExport.Name = StringDecoder.DecodeString("7\u001F\"*5(.\n(50?9.)\u00185\"");
		this.chkIncludeProjectsInTaskExport.Size = new System.Drawing.Size(184, 20);
		this.chkIncludeProjectsInTaskExport.TabIndex = 2;
		this.chkIncludeProjectsInTaskExport.Text = "Show non-Achieve sub-folders and items";
		this.chkIncludeProjectsInTaskExport.UseMnemonics = true;
		// 
		// chkIncludeProjectNameInCategories
		// 
		this.chkIncludeProjectNameInCategories.BackColor = System.Drawing.Color.Transparent;
		this.chkIncludeProjectNameInCategories.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkIncludeProjectNameInCategories.Location = new System.Drawing.Point(8, 152);
		this.chkIncludeProjectNameInCategories.Name = StringDecoder.DecodeString("7\u0013496/>?\n(50?9.\u0014;7?\u00134\u0019;.?=5(3?)\u00185\"");
		this.chkIncludeProjectNameInCategories.Size = new System.Drawing.Size(200, 20);
		this.chkIncludeProjectNameInCategories.TabIndex = 8;
		this.chkIncludeProjectNameInCategories.Text = "Export tasks only to practitioner folder";
		this.chkIncludeProjectNameInCategories.UseMnemonics = true;
		// 
		// chkUseProjectIdentifierKeyword
		// 
		this.chkUseProjectIdentifierKeyword.BackColor = System.Drawing.Color.Transparent;
		this.chkUseProjectIdentifierKeyword.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkUseProjectIdentifierKeyword.Location = new System.Drawing.Point(8, 184);
		this.chkUseProjectIdentifierKeyword.Name = StringDecoder.DecodeString("7\u001C6;=\n(50?9.)\u0019;.?=5(#\u00185\"");
		this.chkUseProjectIdentifierKeyword.Size = new System.Drawing.Size(232, 20);
		this.chkUseProjectIdentifierKeyword.TabIndex = 10;
		this.chkUseProjectIdentifierKeyword.Text = "Flag projects with the category";
		this.chkUseProjectIdentifierKeyword.UseMnemonics = true;
		// 
		// chkExportTaskCustomFields
		// 
		this.chkExportTaskCustomFields.BackColor = System.Drawing.Color.Transparent;
		this.chkExportTaskCustomFields.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkExportTaskCustomFields.Location = new System.Drawing.Point(8, 248);
		this.chkExportTaskCustomFields.Name = StringDecoder.DecodeString("7\u001F\"*5(.\u0019/).57\u001C3?6>)\u00185\"");
		this.chkExportTaskCustomFields.Size = new System.Drawing.Size(216, 20);
		this.chkExportTaskCustomFields.TabIndex = 14;
		this.chkExportTaskCustomFields.Text = "Include past due tasks regardless of date";
		this.chkExportTaskCustomFields.UseMnemonics = true;
		// 
		// chkUseParentIdentifierKeyword
		// 
		this.chkUseParentIdentifierKeyword.BackColor = System.Drawing.Color.Transparent;
		this.chkUseParentIdentifierKeyword.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkUseParentIdentifierKeyword.Location = new System.Drawing.Point(8, 216);
		this.chkUseParentIdentifierKeyword.Name = StringDecoder.DecodeString("7\u001C6;=\n;(?4.\u0013.?7)\r3.2\u0019;.?=5(#\u00185\"");
		this.chkUseParentIdentifierKeyword.Size = new System.Drawing.Size(232, 20);
		this.chkUseParentIdentifierKeyword.TabIndex = 12;
		this.chkUseParentIdentifierKeyword.Text = "Include project prefixes in task folders";
		this.chkUseParentIdentifierKeyword.UseMnemonics = true;
		// 
		// chkOnlyExportLeafTasks
		// 
		this.chkOnlyExportLeafTasks.BackColor = System.Drawing.Color.Transparent;
		this.chkOnlyExportLeafTasks.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkOnlyExportLeafTasks.Location = new System.Drawing.Point(256, 88);
		this.chkOnlyExportLeafTasks.Name = StringDecoder.DecodeString("7\u001546#\u001F\"*5(.\u0016?;<\u000E;)1)\u00185\"");
		this.chkOnlyExportLeafTasks.Size = new System.Drawing.Size(136, 20);
		this.chkOnlyExportLeafTasks.TabIndex = 5;
		this.chkOnlyExportLeafTasks.Text = "Only export leaf tasks";
		this.chkOnlyExportLeafTasks.UseMnemonics = true;
		// 
		// chkIncludeTasksInTaskExport
		// 
		this.chkIncludeTasksInTaskExport.BackColor = System.Drawing.Color.Transparent;
		this.chkIncludeTasksInTaskExport.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkIncludeTasksInTaskExport.Location = new System.Drawing.Point(240, 56);
		this.chkIncludeTasksInTaskExport.Name = StringDecoder.DecodeString("7\u001F\"*5(.\u000E;)1)\u00185\"");
		this.chkIncludeTasksInTaskExport.Size = new System.Drawing.Size(152, 20);
		this.chkIncludeTasksInTaskExport.TabIndex = 3;
		this.chkIncludeTasksInTaskExport.Text = StringDecoder.DecodeString("\u001F\"*5(.z|.;)1)");
		this.chkIncludeTasksInTaskExport.UseMnemonics = true;
		// 
		// chkExportWorkPTs
		// 
		this.chkExportWorkPTs.BackColor = System.Drawing.Color.Transparent;
		this.chkExportWorkPTs.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkExportWorkPTs.Location = new System.Drawing.Point(240, 120);
		this.chkExportWorkPTs.Name = StringDecoder.DecodeString("7\u001F\"*5(.\r5(1\u0008?6;.?>\u0013.?7)\u00185\"");
		this.chkExportWorkPTs.Size = new System.Drawing.Size(152, 20);
		this.chkExportWorkPTs.TabIndex = 7;
		this.chkExportWorkPTs.Text = "Export work PTs";
		this.chkExportWorkPTs.UseMnemonics = true;
		// 
		// chkExportPersonalPTs
		// 
		this.chkExportPersonalPTs.BackColor = System.Drawing.Color.Transparent;
		this.chkExportPersonalPTs.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkExportPersonalPTs.Location = new System.Drawing.Point(240, 152);
		this.chkExportPersonalPTs.Name = StringDecoder.DecodeString("7\u001F\"*5(.\n?()54;6\u0013.?7)\u00185\"");
		this.chkExportPersonalPTs.Size = new System.Drawing.Size(152, 20);
		this.chkExportPersonalPTs.TabIndex = 9;
		this.chkExportPersonalPTs.Text = "Export personal PTs";
		this.chkExportPersonalPTs.UseMnemonics = true;
		// 
		// chkDeleteTasksWhenDeletedInOutlook
		// 
		this.chkDeleteTasksWhenDeletedInOutlook.BackColor = System.Drawing.Color.Transparent;
		this.chkDeleteTasksWhenDeletedInOutlook.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeleteTasksWhenDeletedInOutlook.Location = new System.Drawing.Point(8, 280);
		this.chkDeleteTasksWhenDeletedInOutlook.Name = StringDecoder.DecodeString("7\u001E?6?.?\u000E;)1)\u00134\u001B\n\r2?4\u001E?6?.?>\u00134\u0015/.6551\u00185\"");
		this.chkDeleteTasksWhenDeletedInOutlook.Size = new System.Drawing.Size(360, 20);
		this.chkDeleteTasksWhenDeletedInOutlook.TabIndex = 16;
		this.chkDeleteTasksWhenDeletedInOutlook.Text = "Include not started tasks regardless of dates and recentness";
		this.chkDeleteTasksWhenDeletedInOutlook.UseMnemonics = true;
		// 
		// ultraTabControl1
		// 
		this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
		this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
		this.ultraTabControl1.Name = "ultraTabControl1";
		this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
		this.ultraTabControl1.Size = new System.Drawing.Size(434, 336);
		this.ultraTabControl1.TabIndex = 0;
		ultraTab1.TabPage = this.ultraTabPageControl1;
		ultraTab1.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		ultraTab2.Key = StringDecoder.DecodeString("\u000E;)1\u001F\"*5(.");
		ultraTab2.TabPage = this.ultraTabPageControl2;
		ultraTab2.Text = StringDecoder.DecodeString("\u001F\"*5(.");
		this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																								   ultraTab1,
																								   ultraTab2});
		// 
		// ultraTabSharedControlsPage1
		// 
		this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
		this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(430, 310);
		// 
		// btnOK
		// 
		this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnOK.Location = new System.Drawing.Point(176, 343);
		this.btnOK.Name = "btnOK";
		this.btnOK.TabIndex = 1;
		this.btnOK.Text = StringDecoder.DecodeString("\u0015\u0011");
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(264, 343);
		this.btnCancel.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
		this.btnCancel.TabIndex = 2;
		this.btnCancel.Text = StringDecoder.DecodeString("\u0019;49?6");
		// 
		// btnHelp
		// 
		this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnHelp.Location = new System.Drawing.Point(352, 343);
		this.btnHelp.Name = StringDecoder.DecodeString("7\u0012?6*\u0018/..54");
		this.btnHelp.TabIndex = 3;
		this.btnHelp.Text = StringDecoder.DecodeString("\u0012?6*");
		this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
		this.btnHelp.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OutlookSettingsForm_HelpRequested);
		// 
		// chkUseLeadingZerosInPriority
		// 
		this.chkUseLeadingZerosInPriority.BackColor = System.Drawing.Color.Transparent;
		this.chkUseLeadingZerosInPriority.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkUseLeadingZerosInPriority.Location = new System.Drawing.Point(224, 248);
		this.chkUseLeadingZerosInPriority.Name = StringDecoder.DecodeString("7\u000F)?\u0016?;>34=\0?(5)\u001C5(\n(35(3.#\u00185\"");
		this.chkUseLeadingZerosInPriority.Size = new System.Drawing.Size(200, 20);
		this.chkUseLeadingZerosInPriority.TabIndex = 15;
		this.chkUseLeadingZerosInPriority.Text = "Export past due tasks from Today";
		this.chkUseLeadingZerosInPriority.UseMnemonics = true;
		// 
		// OutlookSettingsForm
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(434, 372);
		this.Controls.Add(this.btnHelp);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.ultraTabControl1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.DecodeString("\u000E;)1\t#49\t?..34=)\u001E3;65=");
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Microsoft Outlook Synchronization Preferences";
		this.ultraTabPageControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cboConflictResolution)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cboProjectNameEncoding)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cboPriorityNameEncoding)).EndInit();
		this.ultraTabPageControl2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cboTaskExportPriorityFilter)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
		this.ultraTabControl1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	#region Event Handlers

	/// <summary>
	/// Wired to cmdSelectSyncFolder.Click in InitializeComponent.
	/// </summary>
	private void cmdSelectSyncFolder_Click(object sender, System.EventArgs e)
	{
		// Overwrites whatever the user typed with Lookup's result, including an empty result.
		this.txtTaskSyncFolder.Text = lookup.Lookup();
		// Activate and Focus return this dialog to the foreground and give it input focus after
		// the lookup call.
		this.Activate();
		this.Focus();		
	}//end of cmdSelectSyncFolder_Click()

	#endregion
}
