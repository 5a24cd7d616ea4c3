using System;
using System.Windows.Forms;
using Dalriza.Common.Win32;

// The Options dialog's OK: the values of its pages go back to the settings LoadSettings read them
// from; and its help and hot key box.
public partial class OptionsForm
{
	/// <summary>Writes the values of the dialog to the settings (the counterpart of LoadSettings).</summary>
	public void SaveSettings(ViewContext settings)
	{
		settings.SuspendUpdates();
		try
		{
			settings.SetHighPriorityColor(this.colorPickerPriorityA.Color);
			settings.SetAboveNormalPriorityColor(this.colorPickerPriorityB.Color);
			settings.SetNormalPriorityColor(this.colorPickerPriorityC.Color);
			settings.SetBelowNormalPriorityColor(this.colorPickerPriorityD.Color);
			settings.UseLowestAncestorPriorityForColoring = this.chkUseLowestAncestorPriorityForColoring.Checked;

			Dalriza.Achieve.Model.AutomatedBackupSettings abs = settings.AutomatedBackup;
			abs.Enabled = chkAutomatedBackupState.Checked;
			abs.Folder = this.textDefaultBackupFolder.Text;
			abs.WarnDays = autoBackupWarnEditor.a();
			abs.DailyRotation = dailyRotationEditor.a();

			settings.CalendarStartTime = calendarStartTimePicker.GetTime();
			settings.DefaultReminderMinutes = this.chkWindowRefreshOnStart.Checked && this.uceTimeWindowRefreshValue.GetSelectedValue() != null
				? Convert.ToInt32(this.uceTimeWindowRefreshValue.GetSelectedValue()) : -1;
			settings.ShowCompletedItemsLast = this.chkShowCompletedItemsLast.Checked;
			settings.Options.StrikethroughCompletedItems = this.chkStrikethroughCompletedItems.Checked;

			int autoSaveMinutes = this.chkEnableAutoSave.Checked ? (int) this.nudAutoSaveMinutes.Value : 0;
			settings.Options.AutoSaveMinutes = autoSaveMinutes;
			settings.GetDataStore().SetAutoSaveMinutes(autoSaveMinutes);

			settings.RecordWorkExpensesOnTaskCompletion = this.chkRecordWorkExpensesOnTaskCompletion.Checked;
			settings.Options.AutoRemovePriorityGaps = this.chkAutoRemovePriorityGaps.Checked;
			settings.Options.DefaultPriority = this.defaultPriorityEditor.Text;
			settings.UseGridPrintFont = this.chkGridPrintFont.Checked;
			settings.UseGridScreenFont = this.chkGridScreenFont.Checked;
			settings.GridPrintFontName = this.gridPrintFontEditor.Text;
			settings.GridPrintFontSize = ParseFontSize(this.gridPrintFontSizeEditor.Text, settings.GridPrintFontSize);
			settings.GridScreenFontName = this.gridScreenFontEditor.Text;
			settings.GridScreenFontSize = ParseFontSize(this.gridScreenFontSizeEditor.Text, settings.GridScreenFontSize);
			settings.UseFullProjectPathInTaskList = this.chkUseFullProjectPathInTaskList.Checked;
			settings.BoldItemsWithChildren = this.chkBoldItemsWithChildren.Checked;
			settings.GridBackgroundColor = this.colorPickerGridBackground.Color;
			settings.GridIndentationLevel = (int) this.nudGridIndentationLevel.Value;
			settings.GridRowContrast = (int) this.nudGridRowContrast.Value;
			settings.UseGridGradientBackgrounds = this.chkUseGridGradientBackgrounds.Checked;
			settings.DisplayOption = this.chkDisplayOption.Checked;
			settings.Options.UseWindowsThemeColors = this.chkUseWindowsThemeColors.Checked;
			if (this.fastLoadLayoutCombo.GetSelectedValue() != null)
				settings.FastLoadLayout = Convert.ToInt32(this.fastLoadLayoutCombo.GetSelectedValue());
			settings.SupportPrintInColor = this.chkSupportPrintInColor.Checked;
			settings.Options.StartInOverviewTab = this.chkStartInOverviewTab.Checked;
			settings.SetMinimizeToTrayOnClose(this.chkMinimizeToTrayOnClose.Checked);
			settings.AlwaysUseLeadTimeScheduling = this.chkAlwaysUseLeadTimeScheduling.Checked;
			settings.PerformDateSchedulingOnReschedule = this.chkPerformDateSchedulingOnReschedule.Checked;
			settings.CompleteAssociatedTask = this.chkCompleteAssociatedTask.Checked;
			settings.ConfirmTaskCompletion = this.chkConfirmTaskCompletion.Checked;
			settings.Options.DisplayAppointmentRemindersForm = this.chkDisplayAppointmentRemindersForm.Checked;
			settings.Options.ActivateReminderForm = this.chkActivateReminderForm.Checked;
			if (this.calendarStartDayEditor.GetSelectedValue() != null)
				settings.Options.CalendarStartDay = Convert.ToInt32(this.calendarStartDayEditor.GetSelectedValue());
			settings.Options.UseProjectBlockSizeForTaskBlocks = this.chkUseProjectBlockSizeForTaskBlocks.Checked;
			settings.AutoSetProjectTaskReminders = this.chkAutoSetProjectTaskReminders.Checked;
			settings.TaskReminderTime = taskReminderTimePicker.GetTime();
			settings.Options.GeneralOption = this.chkGeneralOption.Checked;

			if (this.hotKeyEditor.Text.Length == 0)
			{
				settings.SummonNoteHotKey = 0;
			}
			else
			{
				KeysConverter keysConverter = new KeysConverter();
				settings.SummonNoteHotKey = (int) (Keys) keysConverter.ConvertFrom(this.hotKeyEditor.Text);
			}
			HotKey.HotKeyModifiers modifiers = HotKey.HotKeyModifiers.None;
			if (this.chkHotKeyControl.Checked) modifiers |= HotKey.HotKeyModifiers.Control;
			if (this.chkHotKeyShift.Checked) modifiers |= HotKey.HotKeyModifiers.Shift;
			if (this.chkHotKeyAlt.Checked) modifiers |= HotKey.HotKeyModifiers.Alt;
			if (this.chkHotKeyWindows.Checked) modifiers |= HotKey.HotKeyModifiers.Windows;
			settings.SummonNoteHotKeyModifiers = (int) modifiers;

			OptionsSettings.FeatureSettings nextActions = settings.Options.NextActions;
			nextActions.UsePredecessors = this.chkNextActionsUsePredecessors.Checked;
			nextActions.HideResultAreas = this.chkNextActionsHideResultAreas.Checked;
			nextActions.HideDPriority = this.chkNextActionsHideDPriority.Checked;
			nextActions.OnlyItemsWithTasks = this.chkNextActionsOnlyItemsWithTasks.Checked;

			settings.SetMasterContextList(masterContextList);

			OptionsSettings.LimitSettings defer = settings.Options.Defer;
			defer.UrgentPriority = RecordBase.ParsePriority(this.deferItemPriorityEditor.Text);
			defer.AskedPostponed = this.chkDeferPostponed.Checked;
			defer.AskedProposed = this.chkDeferProposed.Checked;
			defer.AskedDelegated = this.chkDeferDelegated.Checked;
			defer.AskedWaiting = this.chkDeferWaiting.Checked;
			defer.AutoDeferRecurring = this.chkDeferAutoDeferRecurring.Checked;
			defer.TaskStartDays = this.chkDeferTaskStartDate.Checked ? deferTaskStartDateDaysEditor.a() : 0;
			defer.TaskDeferredDays = this.chkDeferTaskDeferredDate.Checked ? deferTaskDeferredDateDaysEditor.a() : 0;
			defer.AdvanceStartDays = this.chkDeferProjectStartDate.Checked ? deferProjectStartDateDaysEditor.a() : 0;
			defer.CloseToDeadlineDays = deferItemDeadlineDaysEditor.a();
		}
		finally
		{
			settings.ResumeUpdates(true);
		}
	}

	private static int ParseFontSize(string text, int current)
	{
		int size;
		return int.TryParse(text, out size) && size > 0 ? size : current;
	}

	private void UltraOKButton_Click(object sender, EventArgs e)
	{
		if (cfgSetObject != null)
			SaveSettings(cfgSetObject);
	}

	private void helpButton_Click(object sender, EventArgs e)
	{
		WizardForm.TechSupportButton_Click();
	}

	private void helpButton_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		WizardForm.TechSupportButton_Click();
		hlpevent.Handled = true;
	}

	/// <summary>The hot key box takes one letter or digit: the typed one replaces the one shown.</summary>
	private void hotKeyEditor_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (char.IsControl(e.KeyChar))
			return;
		if (char.IsLetterOrDigit(e.KeyChar))
			this.hotKeyEditor.Text = char.ToUpperInvariant(e.KeyChar).ToString();
		e.Handled = true;
	}
}
