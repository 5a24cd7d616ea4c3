using System;
using System.Windows.Forms;
using Dalriza.Achieve.Outlook;

/// <summary>
/// The task sync settings dialog over a set of preferences: it shows them, and OK stores them back.
/// </summary>
public partial class OutlookSettingsForm
{
	private OutlookPreferences preferences;

	/// <summary>The dialog showing the preferences; the folder button picks with lookup's mail client session.</summary>
	public OutlookSettingsForm(OutlookPreferences preferences, SyncProgressForm lookup) : this()
	{
		this.preferences = preferences;
		this.lookup = lookup;
		FillChoices(cboConflictResolution, typeof(OutlookSyncConflictResolution));
		FillChoices(cboProjectNameEncoding, typeof(ProjectNameEncodingType));
		FillChoices(cboPriorityNameEncoding, typeof(PriorityNameEncodingType));
		FillChoices(cboTaskExportPriorityFilter, typeof(TaskExportPriorityFilter));
		LoadPreferences(preferences);
	}

	private static void FillChoices(ChartSelectorCombo combo, Type enumType)
	{
		foreach (object value in Enum.GetValues(enumType))
			combo.Items.Add(value, value.ToString());
	}

	/// <summary>Shows the preferences in the dialog (the counterpart of SavePreferences).</summary>
	public void LoadPreferences(OutlookPreferences op)
	{
		this.txtTaskSyncFolder.Text = op.GetOutlookTaskSyncFolder();
		this.txtImportProjectName.Text = op.GetOutlookTaskImportProjectName();
		this.cboConflictResolution.SelectMatchingItem(op.GetTaskConflictResolution(), 0);
		this.cboProjectNameEncoding.SelectMatchingItem(op.GetTaskProjectNameEncodingType(), 0);
		this.cboPriorityNameEncoding.SelectMatchingItem(op.GetTaskPriorityNameEncodingType(), 0);
		this.cboTaskExportPriorityFilter.SelectMatchingItem(op.GetTaskExportPriorityFilter(), 0);
		this.chkSyncNotesInsteadOfDescription.Checked = op.GetTaskSyncNotesInsteadOfDescription();
		this.chkImportCompletedTasks.Checked = op.GetImportCompletedTasks();
		this.chkSyncTaskDates.Checked = op.GetSyncTaskDates();
		this.chkSyncTaskReminders.Checked = op.GetSyncTaskReminders();
		this.chkExportTaskNotes.Checked = op.GetExportTaskNotes();
		this.chkIncludeProjectsInTaskExport.Checked = op.GetIncludeProjectsInTaskExport();
		this.chkIncludeTasksInTaskExport.Checked = op.GetIncludeTasksInTaskExport();
		this.chkOnlyExportLeafTasks.Checked = op.GetOnlyExportLeafTasks();
		this.chkExportWorkPTs.Checked = op.GetExportWorkPTs();
		this.chkExportPersonalPTs.Checked = op.GetExportPersonalPTs();
		this.chkExportCompletedTasks.Checked = op.GetExportCompletedTasksToOutlook();
		this.chkDeleteNonExportedTasks.Checked = op.GetDeleteNonExportedTasksInOutlook();
		this.chkIncludeProjectNameInCategories.Checked = op.GetIncludeProjectNameInExportedCategories();
		this.chkUseProjectIdentifierKeyword.Checked = !string.IsNullOrEmpty(op.GetProjectIdentifierCategoryKeyword());
		this.txtProjectIdentifierKeyword.Text = op.GetProjectIdentifierCategoryKeyword();
		this.chkUseParentIdentifierKeyword.Checked = !string.IsNullOrEmpty(op.GetParentIdentifierCategoryKeyword());
		this.txtParentIdentifierKeyword.Text = op.GetParentIdentifierCategoryKeyword();
		this.chkExportTaskCustomFields.Checked = op.GetExportTaskCustomFields();
		this.chkDeleteTasksWhenDeletedInOutlook.Checked = op.GetDeleteTasksInAPWhenDeletedInOutlook();
		this.chkUseLeadingZerosInPriority.Checked = op.GetUseLeadingZerosInPriority();
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		if (this.preferences != null)
			SavePreferences(this.preferences);
		this.DialogResult = DialogResult.OK;
		Close();
	}

	private void btnHelp_Click(object sender, EventArgs e)
	{
		WizardForm.TechSupportButton_Click();
	}

	private void OutlookSettingsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		WizardForm.TechSupportButton_Click();
		hlpevent.Handled = true;
	}
}
