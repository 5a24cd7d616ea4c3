/*
 * Shows a settings dialog that copies a ViewContext's values into controls spread over eight tabs
 * and lets the user change them. The constructor builds the controls and fills both time pickers'
 * lists. LoadSettings must then be called: it stores the settings object in cfgSetObject, which
 * two sub-dialog buttons pass on, and copies the master context list into a private ArrayList that
 * the context-list button edits. When focus leaves the default-priority box, its text is parsed
 * and rewritten as a priority label. OnClosed closes any open colour drop-downs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

public partial class OptionsForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Tab control that holds all eight pages; each UltraTab built in InitializeComponent ties one
	/// page to a key and a caption.
	/// </summary>
	private Infragistics.Win.UltraWinTabControl.UltraTabControl utvTopTabs;
	private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage utspTopTabs;
	private Infragistics.Win.Misc.UltraButton UltraOKButton;
	private Infragistics.Win.Misc.UltraButton UltraCancelButton;
	private UltraTabPageControl generalPage;
	private System.Windows.Forms.Label lblPriorityA;
	private System.Windows.Forms.Label lblPriorityB;
	private System.Windows.Forms.Label lblPriorityC;
	private System.Windows.Forms.Label lblPriorityD;
	private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPickerPriorityA;
	private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPickerPriorityB;
	private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPickerPriorityC;
	private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPickerPriorityD;
	private Infragistics.Win.Misc.UltraGroupBox groupPriorities;
	private Infragistics.Win.Misc.UltraGroupBox groupBackupBox;
	private System.Windows.Forms.Label lblAutomatedBackupLocation;
	private System.Windows.Forms.TextBox textDefaultBackupFolder;
	private Infragistics.Win.Misc.UltraButton UltraBtnBrowseBackupFolder;
	private System.Windows.Forms.Label lblAutoBackupWarn;
	/// <summary>
	/// Editor for the backup warning value; LoadSettings passes it
	/// AutomatedBackupSettings.WarnDays.
	/// </summary>
	private ActionTracking autoBackupWarnEditor;
	private System.Windows.Forms.Label lblBackupEntries;
	private System.Windows.Forms.Label lblDailyRotation;
	private ActionTracking dailyRotationEditor;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAutomatedBackupState;
	private UltraTabPageControl displayPage;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkGridScreenFont;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkGridPrintFont;
	private Infragistics.Win.UltraWinEditors.UltraFontNameEditor gridScreenFontEditor;
	private Infragistics.Win.UltraWinEditors.UltraFontNameEditor gridPrintFontEditor;
	private System.Windows.Forms.Label lblGridScreenFontSize;
	private ChartSelectorCombo gridScreenFontSizeEditor;
	private System.Windows.Forms.Label lblGridPrintFontSize;
	private ChartSelectorCombo gridPrintFontSizeEditor;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseFullProjectPathInTaskList;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBoldItemsWithChildren;
	private System.Windows.Forms.Label lblGridBackgroundColor;
	private Infragistics.Win.UltraWinEditors.UltraColorPicker colorPickerGridBackground;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableAutoSave;
	private System.Windows.Forms.NumericUpDown nudAutoSaveMinutes;
	private System.Windows.Forms.Label lblAutoSaveMinutes;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRecordWorkExpensesOnTaskCompletion;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkShowCompletedItemsLast;
	private Infragistics.Win.Misc.UltraButton helpButton;
	private UltraTabPageControl gridsPage;
	private System.Windows.Forms.Label lblGridIndentationLevel;
	private System.Windows.Forms.NumericUpDown nudGridIndentationLevel;
	private System.Windows.Forms.Label lblGridRowContrast;
	private System.Windows.Forms.NumericUpDown nudGridRowContrast;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseGridGradientBackgrounds;
	/// <summary>
	/// Display-tab check box bound to the settings' DisplayOption property.
	/// </summary>
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDisplayOption;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseLowestAncestorPriorityForColoring;
	private UltraTabPageControl schedulingPage;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAlwaysUseLeadTimeScheduling;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPerformDateSchedulingOnReschedule;
	private System.Windows.Forms.Label lblHotKey;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHotKeyControl;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHotKeyShift;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHotKeyAlt;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHotKeyWindows;
	private System.Windows.Forms.TextBox hotKeyEditor;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMinimizeToTrayOnClose;
	private System.Windows.Forms.Label lblFastLoadLayout;
	private ChartSelectorCombo fastLoadLayoutCombo;
	private UltraTabPageControl calendarPage;
	private TimeComboEditor calendarStartTimePicker;
	private System.Windows.Forms.Label lblCalendarStartTime;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowRefreshOnStart;
	/// <summary>
	/// Drop-down whose item DataValues are 0, 5, 10, 15, 30, 60 and 120; it is enabled only while
	/// chkWindowRefreshOnStart is checked.
	/// </summary>
	private ChartSelectorCombo uceTimeWindowRefreshValue;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCompleteAssociatedTask;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkConfirmTaskCompletion;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSupportPrintInColor;
	private UltraTabPageControl savePage;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAutoSetProjectTaskReminders;
	private System.Windows.Forms.Label lblTaskReminderTime;
	private TimeComboEditor taskReminderTimePicker;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAutoRemovePriorityGaps;
	private Infragistics.Win.Misc.UltraButton goalProgressReviewSettingsButton;
	private Infragistics.Win.Misc.UltraButton masterContextListButton;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDisplayAppointmentRemindersForm;
	private UltraTabPageControl nextActionsPage;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNextActionsUsePredecessors;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNextActionsHideResultAreas;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNextActionsHideDPriority;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNextActionsOnlyItemsWithTasks;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkActivateReminderForm;
	private System.Windows.Forms.Label lblCalendarStartDay;
	private ChartSelectorCombo calendarStartDayEditor;
	private Infragistics.Win.Misc.UltraButton resultAreaCategoriesButton;
	private System.Windows.Forms.Label lblDefaultPriority;
	private System.Windows.Forms.TextBox defaultPriorityEditor;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStartInOverviewTab;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseWindowsThemeColors;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUseProjectBlockSizeForTaskBlocks;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkStrikethroughCompletedItems;
	/// <summary>
	/// General-tab check box bound to Options.GeneralOption; its CheckedChanged handler has an
	/// empty body.
	/// </summary>
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkGeneralOption;
	private UltraTabPageControl deferredPage;
	private System.Windows.Forms.Label lblDeferItemPriority;
	private System.Windows.Forms.TextBox deferItemPriorityEditor;
	private System.Windows.Forms.Label lblDeferStatuses;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeferPostponed;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeferProposed;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeferDelegated;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeferWaiting;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeferTaskStartDate;
	private ActionTracking deferTaskStartDateDaysEditor;
	private System.Windows.Forms.Label lblDeferTaskStartDateDays;
	private System.Windows.Forms.Label lblDeferTaskDeferredDateDays;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeferTaskDeferredDate;
	private ActionTracking deferTaskDeferredDateDaysEditor;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeferProjectStartDate;
	private ActionTracking deferProjectStartDateDaysEditor;
	private System.Windows.Forms.Label lblDeferProjectStartDateDays;
	private System.Windows.Forms.Label lblDeferItemDeadlineDays;
	private ActionTracking deferItemDeadlineDaysEditor;
	private System.Windows.Forms.Label lblDeferItemDeadlineDaysSuffix;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDeferAutoDeferRecurring;
	/// <summary>
	/// Settings object passed to LoadSettings; the goal-review and result-area buttons pass it to
	/// their dialogs, so it is null until LoadSettings runs.
	/// </summary>
	private ViewContext cfgSetObject;

	public OptionsForm()
	{
		// InitializeComponent never assigns components, so it stays null and Dispose skips its
		// branch.
		components = null;
		// Created before InitializeComponent so the list exists before any handler can touch it.
		masterContextList = new System.Collections.ArrayList();
		InitializeComponent();
		// Called only after InitializeComponent because both pickers are created there.
		calendarStartTimePicker.RefreshListValues();
		taskReminderTimePicker.RefreshListValues();
	}

	private System.ComponentModel.Container components;
	/// <summary>
	/// Working copy of the master context list: LoadSettings fills it from the settings, and the
	/// selection dialog replaces its contents when the user confirms with OK.
	/// </summary>
	private System.Collections.ArrayList masterContextList;

	public void LoadSettings(ViewContext settings)
	{
		// Kept so the sub-dialog buttons can reach the same settings instance later.
		this.cfgSetObject = settings;

		// Load values
		this.colorPickerPriorityA.Color = settings.GetHighPriorityColor();
		this.colorPickerPriorityB.Color = settings.GetAboveNormalPriorityColor();
		this.colorPickerPriorityC.Color = settings.GetNormalPriorityColor();
		this.colorPickerPriorityD.Color = settings.GetBelowNormalPriorityColor();
		this.chkUseLowestAncestorPriorityForColoring.Checked = settings.UseLowestAncestorPriorityForColoring;

		Dalriza.Achieve.Model.AutomatedBackupSettings abs = settings.AutomatedBackup;

		// Each backup field is read from one AutomatedBackupSettings instance: Enabled sets the
		// check box, Folder the path text, and WarnDays and DailyRotation go to their two editors.
		chkAutomatedBackupState.Checked = abs.Enabled;
		this.textDefaultBackupFolder.Text = abs.Folder;
		autoBackupWarnEditor.a(abs.WarnDays);
		dailyRotationEditor.a(abs.DailyRotation);
		calendarStartTimePicker.SetTime(settings.CalendarStartTime);

		// A value of -1 leaves the refresh box unchecked; any other value checks it and asks the
		// combo to select the matching item, so 30 targets the item whose DataValue is 30.
		int reminderTime = settings.DefaultReminderMinutes;
		if (reminderTime == -1) 
		{
			this.chkWindowRefreshOnStart.Checked = false;
		}  
		else 
		{
			// Setting Checked raises CheckedChanged when the value changes, and that handler
			// enables or disables the drop-down.
			this.chkWindowRefreshOnStart.Checked = true;
			this.uceTimeWindowRefreshValue.SelectMatchingItem(reminderTime, 3);				
		}
		this.chkShowCompletedItemsLast.Checked = settings.ShowCompletedItemsLast;
		this.chkStrikethroughCompletedItems.Checked = settings.Options.StrikethroughCompletedItems;
		int autoSaveMinutes = settings.Options.AutoSaveMinutes;

		// Zero or less means auto-save is off, and the spinner keeps its designer value of 1. A
		// positive value such as 15 checks the box and puts 15 in the spinner. That spinner only
		// accepts 1 to 60, so a stored 90 would throw ArgumentOutOfRangeException.
		if (autoSaveMinutes > 0) 
		{
			this.chkEnableAutoSave.Checked = true;
			this.nudAutoSaveMinutes.Value = autoSaveMinutes;
		}
		else 
		{
			this.chkEnableAutoSave.Checked = false;
		}
		this.chkRecordWorkExpensesOnTaskCompletion.Checked = settings.RecordWorkExpensesOnTaskCompletion;
		this.chkAutoRemovePriorityGaps.Checked = settings.Options.AutoRemovePriorityGaps;
		this.defaultPriorityEditor.Text = settings.Options.DefaultPriority;
		this.chkGridPrintFont.Checked = settings.UseGridPrintFont;
		this.chkGridScreenFont.Checked = settings.UseGridScreenFont;
		this.gridPrintFontEditor.Text = settings.GridPrintFontName;
		// Font sizes become text, so a size of 10 shows as "10" whether or not that entry is in
		// the drop-down list.
		this.gridPrintFontSizeEditor.Text = settings.GridPrintFontSize.ToString();
		this.gridScreenFontEditor.Text = settings.GridScreenFontName;
		this.gridScreenFontSizeEditor.Text = settings.GridScreenFontSize.ToString();
		this.chkUseFullProjectPathInTaskList.Checked = settings.UseFullProjectPathInTaskList;
		this.chkBoldItemsWithChildren.Checked = settings.BoldItemsWithChildren;
		this.colorPickerGridBackground.Color = settings.GridBackgroundColor;
		// Both spinners only accept 1 to 5; after the cast to decimal, a stored value outside that
		// range throws ArgumentOutOfRangeException from NumericUpDown.Value.
		this.nudGridIndentationLevel.Value = (decimal)settings.GridIndentationLevel;
		this.nudGridRowContrast.Value = (decimal)settings.GridRowContrast;
		this.chkUseGridGradientBackgrounds.Checked = settings.UseGridGradientBackgrounds;
		this.chkDisplayOption.Checked = settings.DisplayOption;
		this.chkUseWindowsThemeColors.Checked = settings.Options.UseWindowsThemeColors;
		// The fast-load combo's items have DataValues 0 to 3, and its DropDownList style allows no
		// free text.
		this.fastLoadLayoutCombo.SelectMatchingItem(settings.FastLoadLayout, 0);
		this.chkSupportPrintInColor.Checked = settings.SupportPrintInColor;
		this.chkStartInOverviewTab.Checked = settings.Options.StartInOverviewTab;
		this.chkMinimizeToTrayOnClose.Checked = settings.MinimizeToTrayOnClose();
		this.chkAlwaysUseLeadTimeScheduling.Checked = settings.AlwaysUseLeadTimeScheduling;
		this.chkPerformDateSchedulingOnReschedule.Checked = settings.PerformDateSchedulingOnReschedule;
		this.chkCompleteAssociatedTask.Checked = settings.CompleteAssociatedTask;
		this.chkConfirmTaskCompletion.Checked = settings.ConfirmTaskCompletion;
		this.chkDisplayAppointmentRemindersForm.Checked = settings.Options.DisplayAppointmentRemindersForm;
		this.chkActivateReminderForm.Checked = settings.Options.ActivateReminderForm;
		// Start-day items carry DataValues -1 to 6.
		this.calendarStartDayEditor.SelectMatchingItem(settings.Options.CalendarStartDay, 0);
		this.chkUseProjectBlockSizeForTaskBlocks.Checked = settings.Options.UseProjectBlockSizeForTaskBlocks;
		this.chkAutoSetProjectTaskReminders.Checked = settings.AutoSetProjectTaskReminders;
		taskReminderTimePicker.SetTime(settings.TaskReminderTime);
		this.chkGeneralOption.Checked = settings.Options.GeneralOption;

		// Zero means no hot key and leaves the box empty. Otherwise the number is cast to Keys and
		// KeysConverter gives its name, so 78 (Keys.N) shows as "N".
		int hotKey = settings.SummonNoteHotKey;
		if (hotKey == 0)
		{
			this.hotKeyEditor.Text = string.Empty;
		}
		else
		{
			System.Windows.Forms.KeysConverter keysConverter = new System.Windows.Forms.KeysConverter();
			this.hotKeyEditor.Text = (string)keysConverter.ConvertTo((System.Windows.Forms.Keys)hotKey, typeof(string));
		}

		bool control, shift, alt, windows;
		// The stored modifier value is split into four flags, one for each modifier check box.
		Dalriza.Common.Win32.HotKey.SplitModifiers(settings.SummonNoteHotKeyModifiers, out control, out shift, out alt, out windows);
		this.chkHotKeyControl.Checked = control;
		this.chkHotKeyAlt.Checked = alt;
		this.chkHotKeyShift.Checked = shift;
		this.chkHotKeyWindows.Checked = windows;

		this.chkNextActionsUsePredecessors.Checked = settings.Options.NextActions.UsePredecessors;
		this.chkNextActionsHideResultAreas.Checked = settings.Options.NextActions.HideResultAreas;
		this.chkNextActionsHideDPriority.Checked = settings.Options.NextActions.HideDPriority;
		this.chkNextActionsOnlyItemsWithTasks.Checked = settings.Options.NextActions.OnlyItemsWithTasks;

		// Cleared first so a second LoadSettings call does not add the settings' contexts on top
		// of the earlier ones.
		masterContextList.Clear();
		settings.GetMasterContextList(masterContextList);

		// Shown as a priority label rather than a number, through the same GetPriorityLabel call
		// the default-priority box uses when focus leaves it.
		this.deferItemPriorityEditor.Text = RecordBase.GetPriorityLabel(settings.Options.Defer.UrgentPriority, false);
		this.chkDeferPostponed.Checked = settings.Options.Defer.AskedPostponed;
		this.chkDeferProposed.Checked = settings.Options.Defer.AskedProposed;
		this.chkDeferDelegated.Checked = settings.Options.Defer.AskedDelegated;
		this.chkDeferWaiting.Checked = settings.Options.Defer.AskedWaiting;
		this.chkDeferAutoDeferRecurring.Checked = settings.Options.Defer.AutoDeferRecurring;

		int taskStartDays = settings.Options.Defer.TaskStartDays;
		int taskDeferredDays = settings.Options.Defer.TaskDeferredDays;
		int projectStartDays = settings.Options.Defer.AdvanceStartDays;
		int itemDeadlineDays = settings.Options.Defer.CloseToDeadlineDays;

		// Each of these three day settings has a check box. If the stored value passes the Defer
		// check (IsPositiveCount here, IsPositiveLimit for the deferred date), the box is checked
		// and the editor gets the stored number. If it fails, the box is unchecked and the editor
		// gets 1.
		if (settings.Options.Defer.IsPositiveCount(taskStartDays))
		{
			this.chkDeferTaskStartDate.Checked = true;
			deferTaskStartDateDaysEditor.a(taskStartDays);
		}
		else
		{
			this.chkDeferTaskStartDate.Checked = false;
			deferTaskStartDateDaysEditor.a(1);
		}

		if (settings.Options.Defer.IsPositiveLimit(taskDeferredDays))
		{
			this.chkDeferTaskDeferredDate.Checked = true;
			deferTaskDeferredDateDaysEditor.a(taskDeferredDays);
		}
		else
		{
			this.chkDeferTaskDeferredDate.Checked = false;
			deferTaskDeferredDateDaysEditor.a(1);
		}

		if (settings.Options.Defer.IsPositiveCount(projectStartDays))
		{
			this.chkDeferProjectStartDate.Checked = true;
			deferProjectStartDateDaysEditor.a(projectStartDays);
		}
		else
		{
			this.chkDeferProjectStartDate.Checked = false;
			deferProjectStartDateDaysEditor.a(1);
		}

		// The deadline setting has no check box, so its stored value goes to the editor without
		// any test.
		deferItemDeadlineDaysEditor.a(itemDeadlineDays);
	}

	protected override void OnClosed(EventArgs e)
	{
		// Base handling runs first; the drop-downs are closed afterwards.
		base.OnClosed (e);
	
		// Close drop downs so we don't get ObjectDisposedExceptions 
		// if an OnChange events occur after the form has been disposed.
		this.colorPickerPriorityA.CloseUp();
		this.colorPickerPriorityB.CloseUp();
		this.colorPickerPriorityC.CloseUp();
		this.colorPickerPriorityD.CloseUp();
		this.colorPickerGridBackground.CloseUp();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Child components are released only on an explicit Dispose call, not during finalization.
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}

		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		this.generalPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.chkGeneralOption = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.defaultPriorityEditor = new System.Windows.Forms.TextBox();
		this.lblDefaultPriority = new System.Windows.Forms.Label();
		this.resultAreaCategoriesButton = new Infragistics.Win.Misc.UltraButton();
		this.masterContextListButton = new Infragistics.Win.Misc.UltraButton();
		this.goalProgressReviewSettingsButton = new Infragistics.Win.Misc.UltraButton();
		this.taskReminderTimePicker = new TimeComboEditor();
		this.lblTaskReminderTime = new System.Windows.Forms.Label();
		this.chkAutoSetProjectTaskReminders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.hotKeyEditor = new System.Windows.Forms.TextBox();
		this.chkHotKeyControl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.lblHotKey = new System.Windows.Forms.Label();
		this.chkUseFullProjectPathInTaskList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkRecordWorkExpensesOnTaskCompletion = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkShowCompletedItemsLast = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkHotKeyShift = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkHotKeyAlt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkHotKeyWindows = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkAutoRemovePriorityGaps = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkStrikethroughCompletedItems = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.savePage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.groupBackupBox = new Infragistics.Win.Misc.UltraGroupBox();
		this.chkAutomatedBackupState = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.dailyRotationEditor = new ActionTracking();
		this.lblDailyRotation = new System.Windows.Forms.Label();
		this.lblBackupEntries = new System.Windows.Forms.Label();
		this.autoBackupWarnEditor = new ActionTracking();
		this.lblAutoBackupWarn = new System.Windows.Forms.Label();
		this.UltraBtnBrowseBackupFolder = new Infragistics.Win.Misc.UltraButton();
		this.textDefaultBackupFolder = new System.Windows.Forms.TextBox();
		this.lblAutomatedBackupLocation = new System.Windows.Forms.Label();
		this.lblAutoSaveMinutes = new System.Windows.Forms.Label();
		this.nudAutoSaveMinutes = new System.Windows.Forms.NumericUpDown();
		this.chkEnableAutoSave = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.displayPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.chkSupportPrintInColor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.fastLoadLayoutCombo = new ChartSelectorCombo();
		this.lblFastLoadLayout = new System.Windows.Forms.Label();
		this.chkMinimizeToTrayOnClose = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkDisplayOption = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.groupPriorities = new Infragistics.Win.Misc.UltraGroupBox();
		this.chkUseLowestAncestorPriorityForColoring = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.lblPriorityA = new System.Windows.Forms.Label();
		this.lblPriorityC = new System.Windows.Forms.Label();
		this.colorPickerPriorityC = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
		this.colorPickerPriorityA = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
		this.lblPriorityB = new System.Windows.Forms.Label();
		this.lblPriorityD = new System.Windows.Forms.Label();
		this.colorPickerPriorityB = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
		this.colorPickerPriorityD = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
		this.chkStartInOverviewTab = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkUseWindowsThemeColors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.gridsPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.nudGridIndentationLevel = new System.Windows.Forms.NumericUpDown();
		this.lblGridIndentationLevel = new System.Windows.Forms.Label();
		this.gridPrintFontSizeEditor = new ChartSelectorCombo();
		this.chkBoldItemsWithChildren = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.gridScreenFontEditor = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
		this.chkGridScreenFont = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkGridPrintFont = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.gridPrintFontEditor = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
		this.lblGridPrintFontSize = new System.Windows.Forms.Label();
		this.colorPickerGridBackground = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
		this.lblGridBackgroundColor = new System.Windows.Forms.Label();
		this.gridScreenFontSizeEditor = new ChartSelectorCombo();
		this.lblGridScreenFontSize = new System.Windows.Forms.Label();
		this.lblGridRowContrast = new System.Windows.Forms.Label();
		this.nudGridRowContrast = new System.Windows.Forms.NumericUpDown();
		this.chkUseGridGradientBackgrounds = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.schedulingPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.chkPerformDateSchedulingOnReschedule = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkAlwaysUseLeadTimeScheduling = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.calendarPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.calendarStartDayEditor = new ChartSelectorCombo();
		this.lblCalendarStartDay = new System.Windows.Forms.Label();
		this.chkDisplayAppointmentRemindersForm = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkConfirmTaskCompletion = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkCompleteAssociatedTask = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.uceTimeWindowRefreshValue = new ChartSelectorCombo();
		this.chkWindowRefreshOnStart = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.calendarStartTimePicker = new TimeComboEditor();
		this.lblCalendarStartTime = new System.Windows.Forms.Label();
		this.chkActivateReminderForm = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkUseProjectBlockSizeForTaskBlocks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.nextActionsPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.chkNextActionsUsePredecessors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkNextActionsHideResultAreas = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkNextActionsHideDPriority = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkNextActionsOnlyItemsWithTasks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.deferredPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.lblDeferTaskStartDateDays = new System.Windows.Forms.Label();
		this.deferTaskStartDateDaysEditor = new ActionTracking();
		this.chkDeferTaskStartDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkDeferPostponed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.lblDeferStatuses = new System.Windows.Forms.Label();
		this.deferItemPriorityEditor = new System.Windows.Forms.TextBox();
		this.lblDeferItemPriority = new System.Windows.Forms.Label();
		this.chkDeferProposed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkDeferDelegated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkDeferWaiting = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkDeferTaskDeferredDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.deferTaskDeferredDateDaysEditor = new ActionTracking();
		this.lblDeferTaskDeferredDateDays = new System.Windows.Forms.Label();
		this.chkDeferProjectStartDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.deferProjectStartDateDaysEditor = new ActionTracking();
		this.lblDeferProjectStartDateDays = new System.Windows.Forms.Label();
		this.lblDeferItemDeadlineDays = new System.Windows.Forms.Label();
		this.deferItemDeadlineDaysEditor = new ActionTracking();
		this.lblDeferItemDeadlineDaysSuffix = new System.Windows.Forms.Label();
		this.utvTopTabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
		this.utspTopTabs = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
		this.UltraOKButton = new Infragistics.Win.Misc.UltraButton();
		this.UltraCancelButton = new Infragistics.Win.Misc.UltraButton();
		this.helpButton = new Infragistics.Win.Misc.UltraButton();
		this.chkDeferAutoDeferRecurring = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.generalPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.taskReminderTimePicker)).BeginInit();
		this.savePage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.groupBackupBox)).BeginInit();
		this.groupBackupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.nudAutoSaveMinutes)).BeginInit();
		this.displayPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.fastLoadLayoutCombo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.groupPriorities)).BeginInit();
		this.groupPriorities.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerPriorityC)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerPriorityA)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerPriorityB)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerPriorityD)).BeginInit();
		this.gridsPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.nudGridIndentationLevel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridPrintFontSizeEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridScreenFontEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridPrintFontEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerGridBackground)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridScreenFontSizeEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nudGridRowContrast)).BeginInit();
		this.schedulingPage.SuspendLayout();
		this.calendarPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.calendarStartDayEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.uceTimeWindowRefreshValue)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.calendarStartTimePicker)).BeginInit();
		this.nextActionsPage.SuspendLayout();
		this.deferredPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.utvTopTabs)).BeginInit();
		this.utvTopTabs.SuspendLayout();
		this.SuspendLayout();
		// 
		// generalPage
		// 
		this.generalPage.Controls.Add(this.chkGeneralOption);
		this.generalPage.Controls.Add(this.defaultPriorityEditor);
		this.generalPage.Controls.Add(this.lblDefaultPriority);
		this.generalPage.Controls.Add(this.resultAreaCategoriesButton);
		this.generalPage.Controls.Add(this.masterContextListButton);
		this.generalPage.Controls.Add(this.goalProgressReviewSettingsButton);
		this.generalPage.Controls.Add(this.taskReminderTimePicker);
		this.generalPage.Controls.Add(this.lblTaskReminderTime);
		this.generalPage.Controls.Add(this.chkAutoSetProjectTaskReminders);
		this.generalPage.Controls.Add(this.hotKeyEditor);
		this.generalPage.Controls.Add(this.chkHotKeyControl);
		this.generalPage.Controls.Add(this.lblHotKey);
		this.generalPage.Controls.Add(this.chkUseFullProjectPathInTaskList);
		this.generalPage.Controls.Add(this.chkRecordWorkExpensesOnTaskCompletion);
		this.generalPage.Controls.Add(this.chkShowCompletedItemsLast);
		this.generalPage.Controls.Add(this.chkHotKeyShift);
		this.generalPage.Controls.Add(this.chkHotKeyAlt);
		this.generalPage.Controls.Add(this.chkHotKeyWindows);
		this.generalPage.Controls.Add(this.chkAutoRemovePriorityGaps);
		this.generalPage.Controls.Add(this.chkStrikethroughCompletedItems);
		this.generalPage.Location = new System.Drawing.Point(-10000, -10000);
		this.generalPage.Name = StringDecoder.DecodeString("7\n(35(3.3?)\n;=?");
		this.generalPage.Size = new System.Drawing.Size(468, 389);
		// 
		// chkGeneralOption
		// 
		this.chkGeneralOption.BackColor = System.Drawing.Color.Transparent;
		this.chkGeneralOption.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkGeneralOption.Location = new System.Drawing.Point(8, 360);
		this.chkGeneralOption.Name = StringDecoder.DecodeString("");
		this.chkGeneralOption.Size = new System.Drawing.Size(200, 20);
		this.chkGeneralOption.TabIndex = 19;
		this.chkGeneralOption.Text = StringDecoder.DecodeString("");
		this.chkGeneralOption.UseMnemonics = true;
		this.chkGeneralOption.CheckedChanged += new System.EventHandler(this.chkGeneralOption_CheckedChanged);
		// 
		// defaultPriorityEditor
		// 
		this.defaultPriorityEditor.Location = new System.Drawing.Point(176, 168);
		this.defaultPriorityEditor.Name = StringDecoder.DecodeString("7\u001E?<;/6.\n(35(3.#\u001F>3.5(");
		this.defaultPriorityEditor.Size = new System.Drawing.Size(112, 20);
		this.defaultPriorityEditor.TabIndex = 9;
		this.defaultPriorityEditor.Text = StringDecoder.DecodeString("");
		this.defaultPriorityEditor.Leave += new System.EventHandler(this.defaultPriorityEditor_Leave);
		// 
		// lblDefaultPriority
		// 
		this.lblDefaultPriority.BackColor = System.Drawing.Color.Transparent;
		this.lblDefaultPriority.Location = new System.Drawing.Point(8, 168);
		this.lblDefaultPriority.Name = StringDecoder.DecodeString("");
		this.lblDefaultPriority.Size = new System.Drawing.Size(176, 23);
		this.lblDefaultPriority.TabIndex = 8;
		this.lblDefaultPriority.Text = StringDecoder.DecodeString("");
		this.lblDefaultPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// resultAreaCategoriesButton
		// 
		this.resultAreaCategoriesButton.Location = new System.Drawing.Point(8, 264);
		this.resultAreaCategoriesButton.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u0019;.?=5(3?)\u0018/..54");
		this.resultAreaCategoriesButton.Size = new System.Drawing.Size(184, 23);
		this.resultAreaCategoriesButton.TabIndex = 12;
		this.resultAreaCategoriesButton.Text = StringDecoder.DecodeString("");
		this.resultAreaCategoriesButton.Click += new System.EventHandler(this.resultAreaCategoriesButton_Click);
		// 
		// masterContextListButton
		// 
		this.masterContextListButton.Location = new System.Drawing.Point(8, 232);
		this.masterContextListButton.Name = StringDecoder.DecodeString("7\u0017;).?(\u001954.?\".\u00163).\u0018/..54");
		this.masterContextListButton.Size = new System.Drawing.Size(184, 23);
		this.masterContextListButton.TabIndex = 11;
		this.masterContextListButton.Text = StringDecoder.DecodeString("");
		this.masterContextListButton.Click += new System.EventHandler(this.masterContextListButton_Click);
		// 
		// goalProgressReviewSettingsButton
		// 
		this.goalProgressReviewSettingsButton.Location = new System.Drawing.Point(8, 200);
		this.goalProgressReviewSettingsButton.Name = StringDecoder.DecodeString("7\u001D5;6\n(5=(?))\u0008?,3?-\t?..34=)\u0018/..54");
		this.goalProgressReviewSettingsButton.Size = new System.Drawing.Size(184, 23);
		this.goalProgressReviewSettingsButton.TabIndex = 10;
		this.goalProgressReviewSettingsButton.Text = StringDecoder.DecodeString("");
		this.goalProgressReviewSettingsButton.Click += new System.EventHandler(this.goalProgressReviewSettingsButton_Click);
		// 
		// taskReminderTimePicker
		// 
		this.taskReminderTimePicker.a(true);
		this.taskReminderTimePicker.Location = new System.Drawing.Point(320, 136);
		this.taskReminderTimePicker.Name = StringDecoder.DecodeString("7\u001B/.5\t?.\n(50?9.\u000E;)1\u0008?734>?(\u000E37?\n391?(");
		this.taskReminderTimePicker.Size = new System.Drawing.Size(96, 21);
		this.taskReminderTimePicker.TabIndex = 7;
		// 
		// lblTaskReminderTime
		// 
		this.lblTaskReminderTime.BackColor = System.Drawing.Color.Transparent;
		this.lblTaskReminderTime.Location = new System.Drawing.Point(288, 136);
		this.lblTaskReminderTime.Name = StringDecoder.DecodeString("");
		this.lblTaskReminderTime.Size = new System.Drawing.Size(40, 23);
		this.lblTaskReminderTime.TabIndex = 6;
		this.lblTaskReminderTime.Text = StringDecoder.DecodeString("\u000E37?`");
		this.lblTaskReminderTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkAutoSetProjectTaskReminders
		// 
		this.chkAutoSetProjectTaskReminders.BackColor = System.Drawing.Color.Transparent;
		this.chkAutoSetProjectTaskReminders.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkAutoSetProjectTaskReminders.Location = new System.Drawing.Point(8, 136);
		this.chkAutoSetProjectTaskReminders.Name = StringDecoder.DecodeString("7\u001B/.5\t?.\n(50?9.\u000E;)1\u0008?734>?()\u00185\"");
		this.chkAutoSetProjectTaskReminders.Size = new System.Drawing.Size(288, 20);
		this.chkAutoSetProjectTaskReminders.TabIndex = 5;
		this.chkAutoSetProjectTaskReminders.Text = StringDecoder.DecodeString("");
		this.chkAutoSetProjectTaskReminders.UseMnemonics = true;
		// 
		// hotKeyEditor
		// 
		this.hotKeyEditor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.hotKeyEditor.Location = new System.Drawing.Point(272, 328);
		this.hotKeyEditor.Name = StringDecoder.DecodeString("");
		this.hotKeyEditor.Size = new System.Drawing.Size(24, 20);
		this.hotKeyEditor.TabIndex = 18;
		this.hotKeyEditor.Text = StringDecoder.DecodeString("");
		this.hotKeyEditor.WordWrap = false;
		this.hotKeyEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hotKeyEditor_KeyPress);
		// 
		// chkHotKeyControl
		// 
		this.chkHotKeyControl.BackColor = System.Drawing.Color.Transparent;
		this.chkHotKeyControl.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkHotKeyControl.Location = new System.Drawing.Point(8, 328);
		this.chkHotKeyControl.Name = StringDecoder.DecodeString("");
		this.chkHotKeyControl.Size = new System.Drawing.Size(56, 20);
		this.chkHotKeyControl.TabIndex = 14;
		this.chkHotKeyControl.Text = StringDecoder.DecodeString("");
		// 
		// lblHotKey
		// 
		this.lblHotKey.BackColor = System.Drawing.Color.Transparent;
		this.lblHotKey.Location = new System.Drawing.Point(8, 304);
		this.lblHotKey.Name = StringDecoder.DecodeString("");
		this.lblHotKey.Size = new System.Drawing.Size(408, 24);
		this.lblHotKey.TabIndex = 13;
		this.lblHotKey.Text = StringDecoder.DecodeString("");
		// 
		// chkUseFullProjectPathInTaskList
		// 
		this.chkUseFullProjectPathInTaskList.BackColor = System.Drawing.Color.Transparent;
		this.chkUseFullProjectPathInTaskList.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkUseFullProjectPathInTaskList.Location = new System.Drawing.Point(8, 40);
		this.chkUseFullProjectPathInTaskList.Name = StringDecoder.DecodeString("7\u000F)?\u001C/66\n(50?9.\n;.2\u00134\u000E;)1\u00163).\u00185\"");
		this.chkUseFullProjectPathInTaskList.Size = new System.Drawing.Size(192, 20);
		this.chkUseFullProjectPathInTaskList.TabIndex = 2;
		this.chkUseFullProjectPathInTaskList.Text = StringDecoder.DecodeString("");
		this.chkUseFullProjectPathInTaskList.UseMnemonics = true;
		// 
		// chkRecordWorkExpensesOnTaskCompletion
		// 
		this.chkRecordWorkExpensesOnTaskCompletion.BackColor = System.Drawing.Color.Transparent;
		this.chkRecordWorkExpensesOnTaskCompletion.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkRecordWorkExpensesOnTaskCompletion.Location = new System.Drawing.Point(8, 72);
		this.chkRecordWorkExpensesOnTaskCompletion.Name = StringDecoder.DecodeString("7\u0008?95(>\r5(1\u001F\"*?4)?)\u00154\u000E;)1\u001957*6?.?\u00185\"");
		this.chkRecordWorkExpensesOnTaskCompletion.Size = new System.Drawing.Size(264, 20);
		this.chkRecordWorkExpensesOnTaskCompletion.TabIndex = 3;
		this.chkRecordWorkExpensesOnTaskCompletion.Text = StringDecoder.DecodeString("");
		this.chkRecordWorkExpensesOnTaskCompletion.UseMnemonics = true;
		// 
		// chkShowCompletedItemsLast
		// 
		this.chkShowCompletedItemsLast.BackColor = System.Drawing.Color.Transparent;
		this.chkShowCompletedItemsLast.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkShowCompletedItemsLast.Location = new System.Drawing.Point(8, 8);
		this.chkShowCompletedItemsLast.Name = StringDecoder.DecodeString("7\t25-\u001957*6?.?>\u0013.?7)\u0016;).\u00185\"");
		this.chkShowCompletedItemsLast.Size = new System.Drawing.Size(160, 20);
		this.chkShowCompletedItemsLast.TabIndex = 0;
		this.chkShowCompletedItemsLast.Text = StringDecoder.DecodeString("");
		this.chkShowCompletedItemsLast.UseMnemonics = true;
		// 
		// chkHotKeyShift
		// 
		this.chkHotKeyShift.BackColor = System.Drawing.Color.Transparent;
		this.chkHotKeyShift.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkHotKeyShift.Location = new System.Drawing.Point(72, 328);
		this.chkHotKeyShift.Name = StringDecoder.DecodeString("");
		this.chkHotKeyShift.Size = new System.Drawing.Size(64, 20);
		this.chkHotKeyShift.TabIndex = 15;
		this.chkHotKeyShift.Text = StringDecoder.DecodeString("\t23<.zzq");
		// 
		// chkHotKeyAlt
		// 
		this.chkHotKeyAlt.BackColor = System.Drawing.Color.Transparent;
		this.chkHotKeyAlt.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkHotKeyAlt.Location = new System.Drawing.Point(136, 328);
		this.chkHotKeyAlt.Name = StringDecoder.DecodeString("");
		this.chkHotKeyAlt.Size = new System.Drawing.Size(64, 20);
		this.chkHotKeyAlt.TabIndex = 16;
		this.chkHotKeyAlt.Text = StringDecoder.DecodeString("\u001B6.zzq");
		// 
		// chkHotKeyWindows
		// 
		this.chkHotKeyWindows.BackColor = System.Drawing.Color.Transparent;
		this.chkHotKeyWindows.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkHotKeyWindows.Location = new System.Drawing.Point(208, 328);
		this.chkHotKeyWindows.Name = StringDecoder.DecodeString("");
		this.chkHotKeyWindows.Size = new System.Drawing.Size(64, 20);
		this.chkHotKeyWindows.TabIndex = 17;
		this.chkHotKeyWindows.Text = StringDecoder.DecodeString("");
		// 
		// chkAutoRemovePriorityGaps
		// 
		this.chkAutoRemovePriorityGaps.BackColor = System.Drawing.Color.Transparent;
		this.chkAutoRemovePriorityGaps.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkAutoRemovePriorityGaps.Location = new System.Drawing.Point(8, 104);
		this.chkAutoRemovePriorityGaps.Name = StringDecoder.DecodeString("7\u001B/.5\u0008?75,?\n(35(3.#\u001D;*)\u00154\n(50?9.\u000E;)1\u001957*6?.?\u00185\"");
		this.chkAutoRemovePriorityGaps.Size = new System.Drawing.Size(288, 20);
		this.chkAutoRemovePriorityGaps.TabIndex = 4;
		this.chkAutoRemovePriorityGaps.Text = StringDecoder.DecodeString("");
		this.chkAutoRemovePriorityGaps.UseMnemonics = true;
		// 
		// chkStrikethroughCompletedItems
		// 
		this.chkStrikethroughCompletedItems.BackColor = System.Drawing.Color.Transparent;
		this.chkStrikethroughCompletedItems.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkStrikethroughCompletedItems.Location = new System.Drawing.Point(176, 8);
		this.chkStrikethroughCompletedItems.Name = StringDecoder.DecodeString("7\t.(31?.2(5/=2\u001957*6?.?>\u0013.?7)\u00185\"");
		this.chkStrikethroughCompletedItems.Size = new System.Drawing.Size(176, 20);
		this.chkStrikethroughCompletedItems.TabIndex = 1;
		this.chkStrikethroughCompletedItems.Text = StringDecoder.DecodeString("");
		this.chkStrikethroughCompletedItems.UseMnemonics = true;
		// 
		// savePage
		// 
		this.savePage.Controls.Add(this.groupBackupBox);
		this.savePage.Controls.Add(this.lblAutoSaveMinutes);
		this.savePage.Controls.Add(this.nudAutoSaveMinutes);
		this.savePage.Controls.Add(this.chkEnableAutoSave);
		this.savePage.Location = new System.Drawing.Point(-10000, -10000);
		this.savePage.Name = StringDecoder.DecodeString("");
		this.savePage.Size = new System.Drawing.Size(468, 389);
		// 
		// groupBackupBox
		// 
		this.groupBackupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.groupBackupBox.BackColorInternal = System.Drawing.Color.Transparent;
		this.groupBackupBox.Controls.Add(this.chkAutomatedBackupState);
		this.groupBackupBox.Controls.Add(this.dailyRotationEditor);
		this.groupBackupBox.Controls.Add(this.lblDailyRotation);
		this.groupBackupBox.Controls.Add(this.lblBackupEntries);
		this.groupBackupBox.Controls.Add(this.autoBackupWarnEditor);
		this.groupBackupBox.Controls.Add(this.lblAutoBackupWarn);
		this.groupBackupBox.Controls.Add(this.UltraBtnBrowseBackupFolder);
		this.groupBackupBox.Controls.Add(this.textDefaultBackupFolder);
		this.groupBackupBox.Controls.Add(this.lblAutomatedBackupLocation);
		this.groupBackupBox.Location = new System.Drawing.Point(8, 16);
		this.groupBackupBox.Name = StringDecoder.DecodeString("7\u001B/.5\u0018;91/*\u00185\"");
		this.groupBackupBox.Size = new System.Drawing.Size(454, 144);
		this.groupBackupBox.TabIndex = 0;
		this.groupBackupBox.Text = StringDecoder.DecodeString("\u001B/.5z\u0018;91/*");
		// 
		// chkAutomatedBackupState
		// 
		this.chkAutomatedBackupState.Location = new System.Drawing.Point(16, 24);
		this.chkAutomatedBackupState.Name = StringDecoder.DecodeString("7\u001F4;86?\u001B/.5\u0018;91/*\u00185\"");
		this.chkAutomatedBackupState.Size = new System.Drawing.Size(136, 20);
		this.chkAutomatedBackupState.TabIndex = 0;
		this.chkAutomatedBackupState.Text = StringDecoder.DecodeString("");
		this.chkAutomatedBackupState.UseMnemonics = true;
		// 
		// dailyRotationEditor
		// 
		this.dailyRotationEditor.a(0d);
		this.dailyRotationEditor.Location = new System.Drawing.Point(288, 112);
		this.dailyRotationEditor.Name = StringDecoder.DecodeString("7\u001E;36#\u00085.;.354\u001F>3.5(");
		this.dailyRotationEditor.Size = new System.Drawing.Size(40, 20);
		this.dailyRotationEditor.TabIndex = 8;
		this.dailyRotationEditor.Text = StringDecoder.DecodeString("j");
		this.dailyRotationEditor.a(0);
		// 
		// lblDailyRotation
		// 
		this.lblDailyRotation.Location = new System.Drawing.Point(208, 112);
		this.lblDailyRotation.Name = StringDecoder.DecodeString("");
		this.lblDailyRotation.Size = new System.Drawing.Size(80, 23);
		this.lblDailyRotation.TabIndex = 7;
		this.lblDailyRotation.Text = StringDecoder.DecodeString("");
		this.lblDailyRotation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblBackupEntries
		// 
		this.lblBackupEntries.Location = new System.Drawing.Point(136, 112);
		this.lblBackupEntries.Name = StringDecoder.DecodeString("");
		this.lblBackupEntries.Size = new System.Drawing.Size(40, 23);
		this.lblBackupEntries.TabIndex = 6;
		this.lblBackupEntries.Text = StringDecoder.DecodeString("?4.(3?)");
		this.lblBackupEntries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// autoBackupWarnEditor
		// 
		this.autoBackupWarnEditor.a(0d);
		this.autoBackupWarnEditor.Location = new System.Drawing.Point(88, 112);
		this.autoBackupWarnEditor.Name = StringDecoder.DecodeString("7\u001B/.5\u0018;91/*\r;(4\u001F>3.5(");
		this.autoBackupWarnEditor.Size = new System.Drawing.Size(40, 20);
		this.autoBackupWarnEditor.TabIndex = 5;
		this.autoBackupWarnEditor.Text = StringDecoder.DecodeString("j");
		this.autoBackupWarnEditor.a(0);
		// 
		// lblAutoBackupWarn
		// 
		this.lblAutoBackupWarn.Location = new System.Drawing.Point(16, 112);
		this.lblAutoBackupWarn.Name = StringDecoder.DecodeString("");
		this.lblAutoBackupWarn.Size = new System.Drawing.Size(72, 23);
		this.lblAutoBackupWarn.TabIndex = 4;
		this.lblAutoBackupWarn.Text = StringDecoder.DecodeString("");
		this.lblAutoBackupWarn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// UltraBtnBrowseBackupFolder
		// 
		this.UltraBtnBrowseBackupFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.UltraBtnBrowseBackupFolder.Location = new System.Drawing.Point(422, 80);
		this.UltraBtnBrowseBackupFolder.Name = StringDecoder.DecodeString("7\u0018;91/*\n;.2\u0018/..54");
		this.UltraBtnBrowseBackupFolder.Size = new System.Drawing.Size(24, 20);
		this.UltraBtnBrowseBackupFolder.TabIndex = 3;
		this.UltraBtnBrowseBackupFolder.Text = StringDecoder.DecodeString("ttt");
		this.UltraBtnBrowseBackupFolder.Click += new System.EventHandler(this.UltraBtnBrowseBackupFolder_Click);
		// 
		// textDefaultBackupFolder
		// 
		this.textDefaultBackupFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.textDefaultBackupFolder.Location = new System.Drawing.Point(16, 80);
		this.textDefaultBackupFolder.Name = StringDecoder.DecodeString("7\u0018;91/*\n;.2\u001F>3.5(");
		this.textDefaultBackupFolder.Size = new System.Drawing.Size(398, 20);
		this.textDefaultBackupFolder.TabIndex = 2;
		this.textDefaultBackupFolder.Text = StringDecoder.DecodeString("");
		// 
		// lblAutomatedBackupLocation
		// 
		this.lblAutomatedBackupLocation.Location = new System.Drawing.Point(16, 56);
		this.lblAutomatedBackupLocation.Name = StringDecoder.DecodeString("");
		this.lblAutomatedBackupLocation.Size = new System.Drawing.Size(216, 23);
		this.lblAutomatedBackupLocation.TabIndex = 1;
		this.lblAutomatedBackupLocation.Text = StringDecoder.DecodeString("");
		this.lblAutomatedBackupLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblAutoSaveMinutes
		// 
		this.lblAutoSaveMinutes.BackColor = System.Drawing.Color.Transparent;
		this.lblAutoSaveMinutes.Location = new System.Drawing.Point(256, 176);
		this.lblAutoSaveMinutes.Name = StringDecoder.DecodeString("");
		this.lblAutoSaveMinutes.Size = new System.Drawing.Size(72, 23);
		this.lblAutoSaveMinutes.TabIndex = 3;
		this.lblAutoSaveMinutes.Text = StringDecoder.DecodeString("734/.?)");
		this.lblAutoSaveMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudAutoSaveMinutes
		// 
		this.nudAutoSaveMinutes.Location = new System.Drawing.Point(200, 176);
		this.nudAutoSaveMinutes.Maximum = new decimal(new int[] {
		60,
		0,
		0,
		0});
		this.nudAutoSaveMinutes.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.nudAutoSaveMinutes.Name = StringDecoder.DecodeString("7\u001B/.5);,?\u001734/.?)\u001F>3.5(");
		this.nudAutoSaveMinutes.Size = new System.Drawing.Size(48, 20);
		this.nudAutoSaveMinutes.TabIndex = 2;
		this.nudAutoSaveMinutes.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		// 
		// chkEnableAutoSave
		// 
		this.chkEnableAutoSave.BackColor = System.Drawing.Color.Transparent;
		this.chkEnableAutoSave.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkEnableAutoSave.Location = new System.Drawing.Point(8, 176);
		this.chkEnableAutoSave.Name = StringDecoder.DecodeString("7\u001F4;86?\u001B/.5\t;,?\u00185\"");
		this.chkEnableAutoSave.Size = new System.Drawing.Size(200, 20);
		this.chkEnableAutoSave.TabIndex = 1;
		this.chkEnableAutoSave.Text = StringDecoder.DecodeString("");
		this.chkEnableAutoSave.UseMnemonics = true;
		// 
		// displayPage
		// 
		this.displayPage.Controls.Add(this.chkSupportPrintInColor);
		this.displayPage.Controls.Add(this.fastLoadLayoutCombo);
		this.displayPage.Controls.Add(this.lblFastLoadLayout);
		this.displayPage.Controls.Add(this.chkMinimizeToTrayOnClose);
		this.displayPage.Controls.Add(this.chkDisplayOption);
		this.displayPage.Controls.Add(this.groupPriorities);
		this.displayPage.Controls.Add(this.chkStartInOverviewTab);
		this.displayPage.Controls.Add(this.chkUseWindowsThemeColors);
		this.displayPage.Location = new System.Drawing.Point(-10000, -10000);
		this.displayPage.Name = StringDecoder.DecodeString("");
		this.displayPage.Size = new System.Drawing.Size(468, 389);
		// 
		// chkSupportPrintInColor
		// 
		this.chkSupportPrintInColor.BackColor = System.Drawing.Color.Transparent;
		this.chkSupportPrintInColor.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkSupportPrintInColor.Location = new System.Drawing.Point(8, 328);
		this.chkSupportPrintInColor.Name = StringDecoder.DecodeString("7\t/**5(.\n(34.\u00134\u0019565(\u00185\"");
		this.chkSupportPrintInColor.Size = new System.Drawing.Size(128, 20);
		this.chkSupportPrintInColor.TabIndex = 7;
		this.chkSupportPrintInColor.Text = StringDecoder.DecodeString("");
		this.chkSupportPrintInColor.UseMnemonics = true;
		// 
		// fastLoadLayoutCombo
		// 
		this.fastLoadLayoutCombo.SetAutoSuggest(true);
		this.fastLoadLayoutCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		valueListItem1.DataValue = 0;
		valueListItem1.DisplayText = StringDecoder.DecodeString("\u001454?");
		valueListItem2.DataValue = 1;
		valueListItem2.DisplayText = StringDecoder.DecodeString("");
		valueListItem3.DataValue = 2;
		valueListItem3.DisplayText = StringDecoder.DecodeString("");
		valueListItem4.DataValue = 3;
		valueListItem4.DisplayText = StringDecoder.DecodeString("");
		this.fastLoadLayoutCombo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
		valueListItem1,
		valueListItem2,
		valueListItem3,
		valueListItem4});
		this.fastLoadLayoutCombo.Location = new System.Drawing.Point(96, 264);
		this.fastLoadLayoutCombo.Name = StringDecoder.DecodeString("7\u001C;).\u00165;>\u0016;#5/.\u00195785");
		this.fastLoadLayoutCombo.Size = new System.Drawing.Size(328, 21);
		this.fastLoadLayoutCombo.TabIndex = 5;
		// 
		// lblFastLoadLayout
		// 
		this.lblFastLoadLayout.BackColor = System.Drawing.Color.Transparent;
		this.lblFastLoadLayout.Location = new System.Drawing.Point(8, 264);
		this.lblFastLoadLayout.Name = StringDecoder.DecodeString("");
		this.lblFastLoadLayout.Size = new System.Drawing.Size(88, 23);
		this.lblFastLoadLayout.TabIndex = 4;
		this.lblFastLoadLayout.Text = StringDecoder.DecodeString("");
		this.lblFastLoadLayout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkMinimizeToTrayOnClose
		// 
		this.chkMinimizeToTrayOnClose.BackColor = System.Drawing.Color.Transparent;
		this.chkMinimizeToTrayOnClose.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkMinimizeToTrayOnClose.Location = new System.Drawing.Point(8, 232);
		this.chkMinimizeToTrayOnClose.Name = StringDecoder.DecodeString("7\u001734373 ?\u000E5\u000E(;#\u00154\u001965)?\u00185\"");
		this.chkMinimizeToTrayOnClose.Size = new System.Drawing.Size(200, 20);
		this.chkMinimizeToTrayOnClose.TabIndex = 3;
		this.chkMinimizeToTrayOnClose.Text = StringDecoder.DecodeString("");
		this.chkMinimizeToTrayOnClose.UseMnemonics = true;
		// 
		// chkDisplayOption
		// 
		this.chkDisplayOption.BackColor = System.Drawing.Color.Transparent;
		this.chkDisplayOption.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDisplayOption.Location = new System.Drawing.Point(8, 200);
		this.chkDisplayOption.Name = StringDecoder.DecodeString("");
		this.chkDisplayOption.Size = new System.Drawing.Size(176, 20);
		this.chkDisplayOption.TabIndex = 1;
		this.chkDisplayOption.Text = StringDecoder.DecodeString("");
		this.chkDisplayOption.UseMnemonics = true;
		// 
		// groupPriorities
		// 
		this.groupPriorities.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.groupPriorities.BackColorInternal = System.Drawing.Color.Transparent;
		this.groupPriorities.Controls.Add(this.chkUseLowestAncestorPriorityForColoring);
		this.groupPriorities.Controls.Add(this.lblPriorityA);
		this.groupPriorities.Controls.Add(this.lblPriorityC);
		this.groupPriorities.Controls.Add(this.colorPickerPriorityC);
		this.groupPriorities.Controls.Add(this.colorPickerPriorityA);
		this.groupPriorities.Controls.Add(this.lblPriorityB);
		this.groupPriorities.Controls.Add(this.lblPriorityD);
		this.groupPriorities.Controls.Add(this.colorPickerPriorityB);
		this.groupPriorities.Controls.Add(this.colorPickerPriorityD);
		this.groupPriorities.Location = new System.Drawing.Point(8, 8);
		this.groupPriorities.Name = StringDecoder.DecodeString("7\n(35(3.3?)\u001D(5/*\u00185\"");
		this.groupPriorities.Size = new System.Drawing.Size(454, 184);
		this.groupPriorities.TabIndex = 0;
		this.groupPriorities.Text = StringDecoder.DecodeString("\n(35(3.3?)");
		// 
		// chkUseLowestAncestorPriorityForColoring
		// 
		this.chkUseLowestAncestorPriorityForColoring.Location = new System.Drawing.Point(8, 152);
		this.chkUseLowestAncestorPriorityForColoring.Name = StringDecoder.DecodeString("7\u000F)?\u00165-?).\u001B49?).5(\n(35(3.#\u001C5(\u0019565(34=\u00185\"");
		this.chkUseLowestAncestorPriorityForColoring.Size = new System.Drawing.Size(240, 20);
		this.chkUseLowestAncestorPriorityForColoring.TabIndex = 8;
		this.chkUseLowestAncestorPriorityForColoring.Text = StringDecoder.DecodeString("");
		this.chkUseLowestAncestorPriorityForColoring.UseMnemonics = true;
		// 
		// lblPriorityA
		// 
		this.lblPriorityA.BackColor = System.Drawing.Color.Transparent;
		this.lblPriorityA.Location = new System.Drawing.Point(8, 24);
		this.lblPriorityA.Name = StringDecoder.DecodeString("");
		this.lblPriorityA.Size = new System.Drawing.Size(88, 23);
		this.lblPriorityA.TabIndex = 0;
		this.lblPriorityA.Text = StringDecoder.DecodeString("");
		this.lblPriorityA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblPriorityC
		// 
		this.lblPriorityC.BackColor = System.Drawing.Color.Transparent;
		this.lblPriorityC.Location = new System.Drawing.Point(8, 88);
		this.lblPriorityC.Name = StringDecoder.DecodeString("");
		this.lblPriorityC.Size = new System.Drawing.Size(88, 23);
		this.lblPriorityC.TabIndex = 4;
		this.lblPriorityC.Text = StringDecoder.DecodeString("");
		this.lblPriorityC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// colorPickerPriorityC
		// 
		this.colorPickerPriorityC.Color = System.Drawing.Color.Empty;
		this.colorPickerPriorityC.Location = new System.Drawing.Point(104, 88);
		this.colorPickerPriorityC.Name = StringDecoder.DecodeString("7\u0019)\u0019565(\n391?(");
		this.colorPickerPriorityC.TabIndex = 5;
		// 
		// colorPickerPriorityA
		// 
		this.colorPickerPriorityA.Color = System.Drawing.Color.Empty;
		this.colorPickerPriorityA.DefaultColor = System.Drawing.Color.Blue;
		this.colorPickerPriorityA.Location = new System.Drawing.Point(104, 24);
		this.colorPickerPriorityA.Name = StringDecoder.DecodeString("7\u001B)\u0019565(\n391?(");
		this.colorPickerPriorityA.TabIndex = 1;
		// 
		// lblPriorityB
		// 
		this.lblPriorityB.BackColor = System.Drawing.Color.Transparent;
		this.lblPriorityB.Location = new System.Drawing.Point(8, 56);
		this.lblPriorityB.Name = StringDecoder.DecodeString("");
		this.lblPriorityB.Size = new System.Drawing.Size(88, 23);
		this.lblPriorityB.TabIndex = 2;
		this.lblPriorityB.Text = StringDecoder.DecodeString("");
		this.lblPriorityB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblPriorityD
		// 
		this.lblPriorityD.BackColor = System.Drawing.Color.Transparent;
		this.lblPriorityD.Location = new System.Drawing.Point(8, 120);
		this.lblPriorityD.Name = StringDecoder.DecodeString("");
		this.lblPriorityD.Size = new System.Drawing.Size(88, 23);
		this.lblPriorityD.TabIndex = 6;
		this.lblPriorityD.Text = StringDecoder.DecodeString("");
		this.lblPriorityD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// colorPickerPriorityB
		// 
		this.colorPickerPriorityB.Color = System.Drawing.Color.Empty;
		this.colorPickerPriorityB.Location = new System.Drawing.Point(104, 56);
		this.colorPickerPriorityB.Name = StringDecoder.DecodeString("7\u0018)\u0019565(\n391?(");
		this.colorPickerPriorityB.TabIndex = 3;
		// 
		// colorPickerPriorityD
		// 
		this.colorPickerPriorityD.Color = System.Drawing.Color.Empty;
		this.colorPickerPriorityD.Location = new System.Drawing.Point(104, 120);
		this.colorPickerPriorityD.Name = StringDecoder.DecodeString("7\u001E)\u0019565(\n391?(");
		this.colorPickerPriorityD.TabIndex = 7;
		// 
		// chkStartInOverviewTab
		// 
		this.chkStartInOverviewTab.BackColor = System.Drawing.Color.Transparent;
		this.chkStartInOverviewTab.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkStartInOverviewTab.Location = new System.Drawing.Point(8, 296);
		this.chkStartInOverviewTab.Name = StringDecoder.DecodeString("7\t.;(.\u00134\u0015,?(,3?-\u000E;8\u00185\"");
		this.chkStartInOverviewTab.Size = new System.Drawing.Size(280, 20);
		this.chkStartInOverviewTab.TabIndex = 6;
		this.chkStartInOverviewTab.Text = StringDecoder.DecodeString("");
		this.chkStartInOverviewTab.UseMnemonics = true;
		// 
		// chkUseWindowsThemeColors
		// 
		this.chkUseWindowsThemeColors.BackColor = System.Drawing.Color.Transparent;
		this.chkUseWindowsThemeColors.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkUseWindowsThemeColors.Location = new System.Drawing.Point(216, 200);
		this.chkUseWindowsThemeColors.Name = StringDecoder.DecodeString("7\u000F)?\r34>5-)\u000E2?7?\u0019565()");
		this.chkUseWindowsThemeColors.Size = new System.Drawing.Size(176, 20);
		this.chkUseWindowsThemeColors.TabIndex = 2;
		this.chkUseWindowsThemeColors.Text = StringDecoder.DecodeString("");
		this.chkUseWindowsThemeColors.UseMnemonics = true;
		// 
		// gridsPage
		// 
		this.gridsPage.Controls.Add(this.nudGridIndentationLevel);
		this.gridsPage.Controls.Add(this.lblGridIndentationLevel);
		this.gridsPage.Controls.Add(this.gridPrintFontSizeEditor);
		this.gridsPage.Controls.Add(this.chkBoldItemsWithChildren);
		this.gridsPage.Controls.Add(this.gridScreenFontEditor);
		this.gridsPage.Controls.Add(this.chkGridScreenFont);
		this.gridsPage.Controls.Add(this.chkGridPrintFont);
		this.gridsPage.Controls.Add(this.gridPrintFontEditor);
		this.gridsPage.Controls.Add(this.lblGridPrintFontSize);
		this.gridsPage.Controls.Add(this.colorPickerGridBackground);
		this.gridsPage.Controls.Add(this.lblGridBackgroundColor);
		this.gridsPage.Controls.Add(this.gridScreenFontSizeEditor);
		this.gridsPage.Controls.Add(this.lblGridScreenFontSize);
		this.gridsPage.Controls.Add(this.lblGridRowContrast);
		this.gridsPage.Controls.Add(this.nudGridRowContrast);
		this.gridsPage.Controls.Add(this.chkUseGridGradientBackgrounds);
		this.gridsPage.Location = new System.Drawing.Point(-10000, -10000);
		this.gridsPage.Name = StringDecoder.DecodeString("");
		this.gridsPage.Size = new System.Drawing.Size(468, 389);
		// 
		// nudGridIndentationLevel
		// 
		this.nudGridIndentationLevel.Location = new System.Drawing.Point(144, 144);
		this.nudGridIndentationLevel.Maximum = new decimal(new int[] {
		5,
		0,
		0,
		0});
		this.nudGridIndentationLevel.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.nudGridIndentationLevel.Name = StringDecoder.DecodeString("7\u001D(3>\u00134>?4.;.354\u0016?,?6\u001F>3.5(");
		this.nudGridIndentationLevel.Size = new System.Drawing.Size(48, 20);
		this.nudGridIndentationLevel.TabIndex = 13;
		this.nudGridIndentationLevel.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		// 
		// lblGridIndentationLevel
		// 
		this.lblGridIndentationLevel.BackColor = System.Drawing.Color.Transparent;
		this.lblGridIndentationLevel.Location = new System.Drawing.Point(8, 144);
		this.lblGridIndentationLevel.Name = StringDecoder.DecodeString("");
		this.lblGridIndentationLevel.Size = new System.Drawing.Size(136, 23);
		this.lblGridIndentationLevel.TabIndex = 12;
		this.lblGridIndentationLevel.Text = StringDecoder.DecodeString("");
		this.lblGridIndentationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// gridPrintFontSizeEditor
		// 
		this.gridPrintFontSizeEditor.SetAutoSuggest(true);
		valueListItem5.DataValue = StringDecoder.DecodeString("b");
		valueListItem5.DisplayText = StringDecoder.DecodeString("b");
		valueListItem6.DataValue = StringDecoder.DecodeString("c");
		valueListItem7.DataValue = StringDecoder.DecodeString("kj");
		valueListItem8.DataValue = StringDecoder.DecodeString("kk");
		valueListItem9.DataValue = StringDecoder.DecodeString("kh");
		valueListItem10.DataValue = StringDecoder.DecodeString("kn");
		valueListItem11.DataValue = StringDecoder.DecodeString("kb");
		this.gridPrintFontSizeEditor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
		valueListItem5,
		valueListItem6,
		valueListItem7,
		valueListItem8,
		valueListItem9,
		valueListItem10,
		valueListItem11});
		this.gridPrintFontSizeEditor.Location = new System.Drawing.Point(360, 48);
		this.gridPrintFontSizeEditor.Name = StringDecoder.DecodeString("7\u001D(3>\n(34.\u001C54.\t3 ?\u001F>3.5(");
		this.gridPrintFontSizeEditor.Size = new System.Drawing.Size(64, 21);
		this.gridPrintFontSizeEditor.TabIndex = 7;
		this.gridPrintFontSizeEditor.Text = StringDecoder.DecodeString("b");
		// 
		// chkBoldItemsWithChildren
		// 
		this.chkBoldItemsWithChildren.BackColor = System.Drawing.Color.Transparent;
		this.chkBoldItemsWithChildren.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkBoldItemsWithChildren.Location = new System.Drawing.Point(8, 184);
		this.chkBoldItemsWithChildren.Name = StringDecoder.DecodeString("7\u001856>\u0013.?7)\r3.2\u0019236>(?4\u00185\"");
		this.chkBoldItemsWithChildren.Size = new System.Drawing.Size(160, 20);
		this.chkBoldItemsWithChildren.TabIndex = 14;
		this.chkBoldItemsWithChildren.Text = StringDecoder.DecodeString("");
		this.chkBoldItemsWithChildren.UseMnemonics = true;
		// 
		// gridScreenFontEditor
		// 
		this.gridScreenFontEditor.Location = new System.Drawing.Point(144, 8);
		this.gridScreenFontEditor.Name = StringDecoder.DecodeString("7\u001D(3>\t9(??4\u001C54.\u001F>3.5(");
		this.gridScreenFontEditor.TabIndex = 1;
		// 
		// chkGridScreenFont
		// 
		this.chkGridScreenFont.BackColor = System.Drawing.Color.Transparent;
		this.chkGridScreenFont.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkGridScreenFont.Location = new System.Drawing.Point(8, 8);
		this.chkGridScreenFont.Name = StringDecoder.DecodeString("7\u001D(3>\t9(??4\u001C54.\u00185\"");
		this.chkGridScreenFont.Size = new System.Drawing.Size(112, 20);
		this.chkGridScreenFont.TabIndex = 0;
		this.chkGridScreenFont.Text = StringDecoder.DecodeString("");
		this.chkGridScreenFont.UseMnemonics = true;
		// 
		// chkGridPrintFont
		// 
		this.chkGridPrintFont.BackColor = System.Drawing.Color.Transparent;
		this.chkGridPrintFont.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkGridPrintFont.Location = new System.Drawing.Point(8, 48);
		this.chkGridPrintFont.Name = StringDecoder.DecodeString("7\u001D(3>\n(34.\u001C54.\u00185\"");
		this.chkGridPrintFont.Size = new System.Drawing.Size(112, 20);
		this.chkGridPrintFont.TabIndex = 4;
		this.chkGridPrintFont.Text = StringDecoder.DecodeString("");
		this.chkGridPrintFont.UseMnemonics = true;
		// 
		// gridPrintFontEditor
		// 
		this.gridPrintFontEditor.Location = new System.Drawing.Point(144, 48);
		this.gridPrintFontEditor.Name = StringDecoder.DecodeString("7\u001D(3>\n(34.\u001C54.\u001F>3.5(");
		this.gridPrintFontEditor.TabIndex = 5;
		// 
		// lblGridPrintFontSize
		// 
		this.lblGridPrintFontSize.BackColor = System.Drawing.Color.Transparent;
		this.lblGridPrintFontSize.Location = new System.Drawing.Point(296, 48);
		this.lblGridPrintFontSize.Name = StringDecoder.DecodeString("");
		this.lblGridPrintFontSize.Size = new System.Drawing.Size(72, 23);
		this.lblGridPrintFontSize.TabIndex = 6;
		this.lblGridPrintFontSize.Text = StringDecoder.DecodeString("\t3 ?zr*534.)s`");
		this.lblGridPrintFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// colorPickerGridBackground
		// 
		this.colorPickerGridBackground.Color = System.Drawing.Color.Empty;
		this.colorPickerGridBackground.DefaultColor = System.Drawing.Color.Blue;
		this.colorPickerGridBackground.Location = new System.Drawing.Point(144, 80);
		this.colorPickerGridBackground.Name = StringDecoder.DecodeString("7\u001D(3>\u0018;91=(5/4>\u0019565(\n391?(");
		this.colorPickerGridBackground.TabIndex = 9;
		// 
		// lblGridBackgroundColor
		// 
		this.lblGridBackgroundColor.BackColor = System.Drawing.Color.Transparent;
		this.lblGridBackgroundColor.Location = new System.Drawing.Point(8, 80);
		this.lblGridBackgroundColor.Name = StringDecoder.DecodeString("");
		this.lblGridBackgroundColor.Size = new System.Drawing.Size(128, 23);
		this.lblGridBackgroundColor.TabIndex = 8;
		this.lblGridBackgroundColor.Text = StringDecoder.DecodeString("");
		this.lblGridBackgroundColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// gridScreenFontSizeEditor
		// 
		this.gridScreenFontSizeEditor.SetAutoSuggest(true);
		valueListItem12.DataValue = StringDecoder.DecodeString("b");
		valueListItem12.DisplayText = StringDecoder.DecodeString("b");
		valueListItem13.DataValue = StringDecoder.DecodeString("c");
		valueListItem14.DataValue = StringDecoder.DecodeString("kj");
		valueListItem15.DataValue = StringDecoder.DecodeString("kk");
		valueListItem16.DataValue = StringDecoder.DecodeString("kh");
		valueListItem17.DataValue = StringDecoder.DecodeString("kn");
		valueListItem18.DataValue = StringDecoder.DecodeString("kb");
		this.gridScreenFontSizeEditor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
		valueListItem12,
		valueListItem13,
		valueListItem14,
		valueListItem15,
		valueListItem16,
		valueListItem17,
		valueListItem18});
		this.gridScreenFontSizeEditor.Location = new System.Drawing.Point(360, 8);
		this.gridScreenFontSizeEditor.Name = StringDecoder.DecodeString("7\u001D(3>\t9(??4\u001C54.\t3 ?\u001F>3.5(");
		this.gridScreenFontSizeEditor.Size = new System.Drawing.Size(64, 21);
		this.gridScreenFontSizeEditor.TabIndex = 3;
		this.gridScreenFontSizeEditor.Text = StringDecoder.DecodeString("b");
		// 
		// lblGridScreenFontSize
		// 
		this.lblGridScreenFontSize.BackColor = System.Drawing.Color.Transparent;
		this.lblGridScreenFontSize.Location = new System.Drawing.Point(296, 8);
		this.lblGridScreenFontSize.Name = StringDecoder.DecodeString("");
		this.lblGridScreenFontSize.Size = new System.Drawing.Size(72, 23);
		this.lblGridScreenFontSize.TabIndex = 2;
		this.lblGridScreenFontSize.Text = StringDecoder.DecodeString("\t3 ?zr*534.)s`");
		this.lblGridScreenFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblGridRowContrast
		// 
		this.lblGridRowContrast.BackColor = System.Drawing.Color.Transparent;
		this.lblGridRowContrast.Location = new System.Drawing.Point(8, 112);
		this.lblGridRowContrast.Name = StringDecoder.DecodeString("");
		this.lblGridRowContrast.Size = new System.Drawing.Size(112, 23);
		this.lblGridRowContrast.TabIndex = 10;
		this.lblGridRowContrast.Text = StringDecoder.DecodeString("");
		this.lblGridRowContrast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nudGridRowContrast
		// 
		this.nudGridRowContrast.Location = new System.Drawing.Point(144, 112);
		this.nudGridRowContrast.Maximum = new decimal(new int[] {
		5,
		0,
		0,
		0});
		this.nudGridRowContrast.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.nudGridRowContrast.Name = StringDecoder.DecodeString("7\u001D(3>\u00085-\u001954.(;).\u001F>3.5(");
		this.nudGridRowContrast.Size = new System.Drawing.Size(48, 20);
		this.nudGridRowContrast.TabIndex = 11;
		this.nudGridRowContrast.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		// 
		// chkUseGridGradientBackgrounds
		// 
		this.chkUseGridGradientBackgrounds.BackColor = System.Drawing.Color.Transparent;
		this.chkUseGridGradientBackgrounds.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkUseGridGradientBackgrounds.Location = new System.Drawing.Point(8, 216);
		this.chkUseGridGradientBackgrounds.Name = StringDecoder.DecodeString("7\u000F)?\u001D(3>\u001D(;>3?4.\u0018;91=(5/4>)");
		this.chkUseGridGradientBackgrounds.Size = new System.Drawing.Size(280, 20);
		this.chkUseGridGradientBackgrounds.TabIndex = 15;
		this.chkUseGridGradientBackgrounds.Text = StringDecoder.DecodeString("");
		this.chkUseGridGradientBackgrounds.UseMnemonics = true;
		// 
		// schedulingPage
		// 
		this.schedulingPage.Controls.Add(this.chkPerformDateSchedulingOnReschedule);
		this.schedulingPage.Controls.Add(this.chkAlwaysUseLeadTimeScheduling);
		this.schedulingPage.Location = new System.Drawing.Point(-10000, -10000);
		this.schedulingPage.Name = StringDecoder.DecodeString("");
		this.schedulingPage.Size = new System.Drawing.Size(468, 389);
		// 
		// chkPerformDateSchedulingOnReschedule
		// 
		this.chkPerformDateSchedulingOnReschedule.BackColor = System.Drawing.Color.Transparent;
		this.chkPerformDateSchedulingOnReschedule.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkPerformDateSchedulingOnReschedule.Location = new System.Drawing.Point(8, 8);
		this.chkPerformDateSchedulingOnReschedule.Name = StringDecoder.DecodeString("7\n?(<5(7\u001E;.?\t92?>/634=\u00154\u0008?)92?>/6?\u00185\"");
		this.chkPerformDateSchedulingOnReschedule.Size = new System.Drawing.Size(288, 20);
		this.chkPerformDateSchedulingOnReschedule.TabIndex = 0;
		this.chkPerformDateSchedulingOnReschedule.Text = StringDecoder.DecodeString("");
		this.chkPerformDateSchedulingOnReschedule.UseMnemonics = true;
		// 
		// chkAlwaysUseLeadTimeScheduling
		// 
		this.chkAlwaysUseLeadTimeScheduling.BackColor = System.Drawing.Color.Transparent;
		this.chkAlwaysUseLeadTimeScheduling.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkAlwaysUseLeadTimeScheduling.Location = new System.Drawing.Point(8, 40);
		this.chkAlwaysUseLeadTimeScheduling.Name = StringDecoder.DecodeString("7\u001B6-;#)\u000F)?\u0016?;>\u000E37?\t92?>/634=\u00185\"");
		this.chkAlwaysUseLeadTimeScheduling.Size = new System.Drawing.Size(352, 20);
		this.chkAlwaysUseLeadTimeScheduling.TabIndex = 1;
		this.chkAlwaysUseLeadTimeScheduling.Text = StringDecoder.DecodeString("");
		this.chkAlwaysUseLeadTimeScheduling.UseMnemonics = true;
		// 
		// calendarPage
		// 
		this.calendarPage.Controls.Add(this.calendarStartDayEditor);
		this.calendarPage.Controls.Add(this.lblCalendarStartDay);
		this.calendarPage.Controls.Add(this.chkDisplayAppointmentRemindersForm);
		this.calendarPage.Controls.Add(this.chkConfirmTaskCompletion);
		this.calendarPage.Controls.Add(this.chkCompleteAssociatedTask);
		this.calendarPage.Controls.Add(this.uceTimeWindowRefreshValue);
		this.calendarPage.Controls.Add(this.chkWindowRefreshOnStart);
		this.calendarPage.Controls.Add(this.calendarStartTimePicker);
		this.calendarPage.Controls.Add(this.lblCalendarStartTime);
		this.calendarPage.Controls.Add(this.chkActivateReminderForm);
		this.calendarPage.Controls.Add(this.chkUseProjectBlockSizeForTaskBlocks);
		this.calendarPage.Location = new System.Drawing.Point(-10000, -10000);
		this.calendarPage.Name = StringDecoder.DecodeString("");
		this.calendarPage.Size = new System.Drawing.Size(468, 389);
		// 
		// calendarStartDayEditor
		// 
		this.calendarStartDayEditor.SetAutoSuggest(true);
		this.calendarStartDayEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		valueListItem19.DataValue = -1;
		valueListItem19.DisplayText = StringDecoder.DecodeString("\u000E5>;#");
		valueListItem20.DataValue = 0;
		valueListItem20.DisplayText = StringDecoder.DecodeString("\t/4>;#");
		valueListItem21.DataValue = 1;
		valueListItem21.DisplayText = StringDecoder.DecodeString("\u001754>;#");
		valueListItem22.DataValue = 2;
		valueListItem22.DisplayText = StringDecoder.DecodeString("\u000E/?)>;#");
		valueListItem23.DataValue = 3;
		valueListItem23.DisplayText = StringDecoder.DecodeString("\r?>4?)>;#");
		valueListItem24.DataValue = 4;
		valueListItem24.DisplayText = StringDecoder.DecodeString("\u000E2/()>;#");
		valueListItem25.DataValue = 5;
		valueListItem25.DisplayText = StringDecoder.DecodeString("\u001C(3>;#");
		valueListItem26.DataValue = 6;
		valueListItem26.DisplayText = StringDecoder.DecodeString("\t;./(>;#");
		this.calendarStartDayEditor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
		valueListItem19,
		valueListItem20,
		valueListItem21,
		valueListItem22,
		valueListItem23,
		valueListItem24,
		valueListItem25,
		valueListItem26});
		this.calendarStartDayEditor.Location = new System.Drawing.Point(112, 168);
		this.calendarStartDayEditor.Name = StringDecoder.DecodeString("7\u0019;6?4>;(\t.;(.\u001E;#\u001F>3.5(");
		this.calendarStartDayEditor.TabIndex = 9;
		// 
		// lblCalendarStartDay
		// 
		this.lblCalendarStartDay.BackColor = System.Drawing.Color.Transparent;
		this.lblCalendarStartDay.Location = new System.Drawing.Point(8, 168);
		this.lblCalendarStartDay.Name = StringDecoder.DecodeString("");
		this.lblCalendarStartDay.Size = new System.Drawing.Size(104, 23);
		this.lblCalendarStartDay.TabIndex = 8;
		this.lblCalendarStartDay.Text = StringDecoder.DecodeString("\u0019;6?4>;(z\t.;(.z\u001E;#`");
		this.lblCalendarStartDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkDisplayAppointmentRemindersForm
		// 
		this.chkDisplayAppointmentRemindersForm.BackColor = System.Drawing.Color.Transparent;
		this.chkDisplayAppointmentRemindersForm.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDisplayAppointmentRemindersForm.Location = new System.Drawing.Point(8, 104);
		this.chkDisplayAppointmentRemindersForm.Name = StringDecoder.DecodeString("7\u001E3)*6;#\u001B**534.7?4.\u0008?734>?()\u001C5(7\u00185\"");
		this.chkDisplayAppointmentRemindersForm.Size = new System.Drawing.Size(200, 20);
		this.chkDisplayAppointmentRemindersForm.TabIndex = 6;
		this.chkDisplayAppointmentRemindersForm.Text = StringDecoder.DecodeString("");
		// 
		// chkConfirmTaskCompletion
		// 
		this.chkConfirmTaskCompletion.BackColor = System.Drawing.Color.Transparent;
		this.chkConfirmTaskCompletion.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkConfirmTaskCompletion.Location = new System.Drawing.Point(336, 72);
		this.chkConfirmTaskCompletion.Name = StringDecoder.DecodeString("7\u001954<3(7\u000E;)1\u001957*6?.354\r2?4\u001B**534.7?4.\u0013)\u001957*6?.?>\u00185\"");
		this.chkConfirmTaskCompletion.Size = new System.Drawing.Size(80, 20);
		this.chkConfirmTaskCompletion.TabIndex = 5;
		this.chkConfirmTaskCompletion.Text = StringDecoder.DecodeString("");
		this.chkConfirmTaskCompletion.UseMnemonics = true;
		// 
		// chkCompleteAssociatedTask
		// 
		this.chkCompleteAssociatedTask.BackColor = System.Drawing.Color.Transparent;
		this.chkCompleteAssociatedTask.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkCompleteAssociatedTask.Location = new System.Drawing.Point(8, 72);
		this.chkCompleteAssociatedTask.Name = StringDecoder.DecodeString("7\u001957*6?.?\u001B))593;.?>\u000E;)1\r2?4\u001957*6?.34=\u001B**534.7?4.\u00185\"");
		this.chkCompleteAssociatedTask.Size = new System.Drawing.Size(320, 20);
		this.chkCompleteAssociatedTask.TabIndex = 4;
		this.chkCompleteAssociatedTask.Text = StringDecoder.DecodeString("");
		this.chkCompleteAssociatedTask.UseMnemonics = true;
		// 
		// uceTimeWindowRefreshValue
		// 
		this.uceTimeWindowRefreshValue.SetAutoSuggest(true);
		this.uceTimeWindowRefreshValue.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		valueListItem27.DataValue = 0;
		valueListItem27.DisplayText = StringDecoder.DecodeString("jz734/.?)");
		valueListItem28.DataValue = 5;
		valueListItem28.DisplayText = StringDecoder.DecodeString("oz734/.?)");
		valueListItem29.DataValue = 10;
		valueListItem29.DisplayText = StringDecoder.DecodeString("kjz734/.?)");
		valueListItem30.DataValue = 15;
		valueListItem30.DisplayText = StringDecoder.DecodeString("koz734/.?)");
		valueListItem31.DataValue = 30;
		valueListItem31.DisplayText = StringDecoder.DecodeString("ijz734/.?)");
		valueListItem32.DataValue = 60;
		valueListItem32.DisplayText = StringDecoder.DecodeString("kz25/(");
		valueListItem33.DataValue = 120;
		valueListItem33.DisplayText = StringDecoder.DecodeString("hz25/()");
		this.uceTimeWindowRefreshValue.Items.AddRange(new Infragistics.Win.ValueListItem[] {
		valueListItem27,
		valueListItem28,
		valueListItem29,
		valueListItem30,
		valueListItem31,
		valueListItem32,
		valueListItem33});
		this.uceTimeWindowRefreshValue.Location = new System.Drawing.Point(128, 40);
		this.uceTimeWindowRefreshValue.Name = StringDecoder.DecodeString("7\u001E?<;/6.\u0019;6?4>;(\u0008?734>?(\u000E37?\u001F>3.5(");
		this.uceTimeWindowRefreshValue.Size = new System.Drawing.Size(136, 21);
		this.uceTimeWindowRefreshValue.TabIndex = 3;
		// 
		// chkWindowRefreshOnStart
		// 
		this.chkWindowRefreshOnStart.BackColor = System.Drawing.Color.Transparent;
		this.chkWindowRefreshOnStart.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkWindowRefreshOnStart.Location = new System.Drawing.Point(8, 40);
		this.chkWindowRefreshOnStart.Name = StringDecoder.DecodeString("7\u001E?<;/6.\u0019;6?4>;(\u0008?734>?(\u00185\"");
		this.chkWindowRefreshOnStart.TabIndex = 2;
		this.chkWindowRefreshOnStart.Text = StringDecoder.DecodeString("|\u001E?<;/6.z\u0008?734>?(`");
		this.chkWindowRefreshOnStart.UseMnemonics = true;
		this.chkWindowRefreshOnStart.CheckedChanged += new System.EventHandler(this.chkWindowRefreshOnStart_CheckedChanged);
		// 
		// calendarStartTimePicker
		// 
		this.calendarStartTimePicker.a(true);
		this.calendarStartTimePicker.Location = new System.Drawing.Point(128, 8);
		this.calendarStartTimePicker.Name = StringDecoder.DecodeString("7\u0019;6?4>;(\t.;(.\u000E37?\n391?(");
		this.calendarStartTimePicker.Size = new System.Drawing.Size(136, 21);
		this.calendarStartTimePicker.TabIndex = 1;
		// 
		// lblCalendarStartTime
		// 
		this.lblCalendarStartTime.BackColor = System.Drawing.Color.Transparent;
		this.lblCalendarStartTime.Location = new System.Drawing.Point(8, 8);
		this.lblCalendarStartTime.Name = StringDecoder.DecodeString("");
		this.lblCalendarStartTime.Size = new System.Drawing.Size(112, 23);
		this.lblCalendarStartTime.TabIndex = 0;
		this.lblCalendarStartTime.Text = StringDecoder.DecodeString("");
		this.lblCalendarStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkActivateReminderForm
		// 
		this.chkActivateReminderForm.BackColor = System.Drawing.Color.Transparent;
		this.chkActivateReminderForm.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkActivateReminderForm.Location = new System.Drawing.Point(8, 136);
		this.chkActivateReminderForm.Name = StringDecoder.DecodeString("7\u001B9.3,;.?\u0008?734>?(\u001C5(7\u00185\"");
		this.chkActivateReminderForm.Size = new System.Drawing.Size(256, 20);
		this.chkActivateReminderForm.TabIndex = 7;
		this.chkActivateReminderForm.Text = StringDecoder.DecodeString("");
		// 
		// chkUseProjectBlockSizeForTaskBlocks
		// 
		this.chkUseProjectBlockSizeForTaskBlocks.BackColor = System.Drawing.Color.Transparent;
		this.chkUseProjectBlockSizeForTaskBlocks.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkUseProjectBlockSizeForTaskBlocks.Location = new System.Drawing.Point(8, 208);
		this.chkUseProjectBlockSizeForTaskBlocks.Name = StringDecoder.DecodeString("7\u000F)?\n(50?9.\u00186591\t3 ?\u001C5(\u000E;)1\u00186591)");
		this.chkUseProjectBlockSizeForTaskBlocks.Size = new System.Drawing.Size(288, 20);
		this.chkUseProjectBlockSizeForTaskBlocks.TabIndex = 10;
		this.chkUseProjectBlockSizeForTaskBlocks.Text = StringDecoder.DecodeString("");
		this.chkUseProjectBlockSizeForTaskBlocks.UseMnemonics = true;
		// 
		// nextActionsPage
		// 
		this.nextActionsPage.Controls.Add(this.chkNextActionsUsePredecessors);
		this.nextActionsPage.Controls.Add(this.chkNextActionsHideResultAreas);
		this.nextActionsPage.Controls.Add(this.chkNextActionsHideDPriority);
		this.nextActionsPage.Controls.Add(this.chkNextActionsOnlyItemsWithTasks);
		this.nextActionsPage.Location = new System.Drawing.Point(-10000, -10000);
		this.nextActionsPage.Name = StringDecoder.DecodeString("");
		this.nextActionsPage.Size = new System.Drawing.Size(468, 389);
		// 
		// chkNextActionsUsePredecessors
		// 
		this.chkNextActionsUsePredecessors.BackColor = System.Drawing.Color.Transparent;
		this.chkNextActionsUsePredecessors.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkNextActionsUsePredecessors.Location = new System.Drawing.Point(8, 8);
		this.chkNextActionsUsePredecessors.Name = StringDecoder.DecodeString("7\u000F)?\u000E;)1\n(?>?9?))5(\u001C5(\u0014?\".\u001B9.354\u001546#\u00163).\u00185\"");
		this.chkNextActionsUsePredecessors.Size = new System.Drawing.Size(272, 20);
		this.chkNextActionsUsePredecessors.TabIndex = 0;
		this.chkNextActionsUsePredecessors.Text = StringDecoder.DecodeString("");
		this.chkNextActionsUsePredecessors.UseMnemonics = true;
		// 
		// chkNextActionsHideResultAreas
		// 
		this.chkNextActionsHideResultAreas.BackColor = System.Drawing.Color.Transparent;
		this.chkNextActionsHideResultAreas.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkNextActionsHideResultAreas.Location = new System.Drawing.Point(8, 32);
		this.chkNextActionsHideResultAreas.Name = StringDecoder.DecodeString("7\u0014?\".\u001B9.354)\u00123>?\u0008?)/6.\u001B(?;)\u00185\"");
		this.chkNextActionsHideResultAreas.Size = new System.Drawing.Size(272, 20);
		this.chkNextActionsHideResultAreas.TabIndex = 1;
		this.chkNextActionsHideResultAreas.Text = StringDecoder.DecodeString("");
		this.chkNextActionsHideResultAreas.UseMnemonics = true;
		// 
		// chkNextActionsHideDPriority
		// 
		this.chkNextActionsHideDPriority.BackColor = System.Drawing.Color.Transparent;
		this.chkNextActionsHideDPriority.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkNextActionsHideDPriority.Location = new System.Drawing.Point(8, 56);
		this.chkNextActionsHideDPriority.Name = StringDecoder.DecodeString("7\u0014?\".\u001B9.354)\u00123>?\u001E\n(35(3.#\u0013.?7)\u00185\"");
		this.chkNextActionsHideDPriority.Size = new System.Drawing.Size(272, 20);
		this.chkNextActionsHideDPriority.TabIndex = 2;
		this.chkNextActionsHideDPriority.Text = StringDecoder.DecodeString("");
		this.chkNextActionsHideDPriority.UseMnemonics = true;
		// 
		// chkNextActionsOnlyItemsWithTasks
		// 
		this.chkNextActionsOnlyItemsWithTasks.BackColor = System.Drawing.Color.Transparent;
		this.chkNextActionsOnlyItemsWithTasks.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkNextActionsOnlyItemsWithTasks.Location = new System.Drawing.Point(8, 80);
		this.chkNextActionsOnlyItemsWithTasks.Name = StringDecoder.DecodeString("7\u0014?\".\u001B9.354\u001C36.?(\u0015/.634?\u001546#\u0013.?7)\r3.2\u000E;)1)\u00185\"");
		this.chkNextActionsOnlyItemsWithTasks.Size = new System.Drawing.Size(272, 20);
		this.chkNextActionsOnlyItemsWithTasks.TabIndex = 3;
		this.chkNextActionsOnlyItemsWithTasks.Text = StringDecoder.DecodeString("");
		this.chkNextActionsOnlyItemsWithTasks.UseMnemonics = true;
		// 
		// deferredPage
		// 
		this.deferredPage.Controls.Add(this.lblDeferTaskStartDateDays);
		this.deferredPage.Controls.Add(this.deferTaskStartDateDaysEditor);
		this.deferredPage.Controls.Add(this.chkDeferTaskStartDate);
		this.deferredPage.Controls.Add(this.chkDeferPostponed);
		this.deferredPage.Controls.Add(this.lblDeferStatuses);
		this.deferredPage.Controls.Add(this.deferItemPriorityEditor);
		this.deferredPage.Controls.Add(this.lblDeferItemPriority);
		this.deferredPage.Controls.Add(this.chkDeferProposed);
		this.deferredPage.Controls.Add(this.chkDeferDelegated);
		this.deferredPage.Controls.Add(this.chkDeferWaiting);
		this.deferredPage.Controls.Add(this.chkDeferTaskDeferredDate);
		this.deferredPage.Controls.Add(this.deferTaskDeferredDateDaysEditor);
		this.deferredPage.Controls.Add(this.lblDeferTaskDeferredDateDays);
		this.deferredPage.Controls.Add(this.chkDeferProjectStartDate);
		this.deferredPage.Controls.Add(this.deferProjectStartDateDaysEditor);
		this.deferredPage.Controls.Add(this.lblDeferProjectStartDateDays);
		this.deferredPage.Controls.Add(this.lblDeferItemDeadlineDays);
		this.deferredPage.Controls.Add(this.deferItemDeadlineDaysEditor);
		this.deferredPage.Controls.Add(this.lblDeferItemDeadlineDaysSuffix);
		this.deferredPage.Controls.Add(this.chkDeferAutoDeferRecurring);
		this.deferredPage.Location = new System.Drawing.Point(1, 23);
		this.deferredPage.Name = StringDecoder.DecodeString("");
		this.deferredPage.Size = new System.Drawing.Size(468, 389);
		// 
		// lblDeferTaskStartDateDays
		// 
		this.lblDeferTaskStartDateDays.BackColor = System.Drawing.Color.Transparent;
		this.lblDeferTaskStartDateDays.Location = new System.Drawing.Point(248, 120);
		this.lblDeferTaskStartDateDays.Name = StringDecoder.DecodeString("");
		this.lblDeferTaskStartDateDays.Size = new System.Drawing.Size(136, 23);
		this.lblDeferTaskStartDateDays.TabIndex = 9;
		this.lblDeferTaskStartDateDays.Text = StringDecoder.DecodeString("");
		this.lblDeferTaskStartDateDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// deferTaskStartDateDaysEditor
		// 
		this.deferTaskStartDateDaysEditor.a(1d);
		this.deferTaskStartDateDaysEditor.Location = new System.Drawing.Point(200, 120);
		this.deferTaskStartDateDaysEditor.Name = StringDecoder.DecodeString("7\u001E?<?(\u000E;)1\t.;(.\u001E;.?\u001E;#)\u001F>3.5(");
		this.deferTaskStartDateDaysEditor.Size = new System.Drawing.Size(40, 20);
		this.deferTaskStartDateDaysEditor.TabIndex = 8;
		this.deferTaskStartDateDaysEditor.Text = StringDecoder.DecodeString("k");
		this.deferTaskStartDateDaysEditor.a(1);
		// 
		// chkDeferTaskStartDate
		// 
		this.chkDeferTaskStartDate.BackColor = System.Drawing.Color.Transparent;
		this.chkDeferTaskStartDate.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeferTaskStartDate.Location = new System.Drawing.Point(8, 120);
		this.chkDeferTaskStartDate.Name = StringDecoder.DecodeString("7\u001E?<?(\u000E;)1\t.;(.\u001E;.?\u00185\"");
		this.chkDeferTaskStartDate.Size = new System.Drawing.Size(184, 20);
		this.chkDeferTaskStartDate.TabIndex = 7;
		this.chkDeferTaskStartDate.Text = StringDecoder.DecodeString("");
		this.chkDeferTaskStartDate.UseMnemonics = true;
		// 
		// chkDeferPostponed
		// 
		this.chkDeferPostponed.BackColor = System.Drawing.Color.Transparent;
		this.chkDeferPostponed.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeferPostponed.Location = new System.Drawing.Point(8, 80);
		this.chkDeferPostponed.Name = StringDecoder.DecodeString("7\u001E?<?(\n5).*54?>\t.;./)\u00185\"");
		this.chkDeferPostponed.Size = new System.Drawing.Size(80, 20);
		this.chkDeferPostponed.TabIndex = 3;
		this.chkDeferPostponed.Text = StringDecoder.DecodeString("|\n5).*54?>");
		this.chkDeferPostponed.UseMnemonics = true;
		// 
		// lblDeferStatuses
		// 
		this.lblDeferStatuses.BackColor = System.Drawing.Color.Transparent;
		this.lblDeferStatuses.Location = new System.Drawing.Point(8, 48);
		this.lblDeferStatuses.Name = StringDecoder.DecodeString("");
		this.lblDeferStatuses.Size = new System.Drawing.Size(224, 23);
		this.lblDeferStatuses.TabIndex = 2;
		this.lblDeferStatuses.Text = StringDecoder.DecodeString("");
		// 
		// deferItemPriorityEditor
		// 
		this.deferItemPriorityEditor.Location = new System.Drawing.Point(208, 16);
		this.deferItemPriorityEditor.Name = StringDecoder.DecodeString("7\u001E?<?(\u0013.?7\n(35(3.#\u001F>3.5(");
		this.deferItemPriorityEditor.Size = new System.Drawing.Size(72, 20);
		this.deferItemPriorityEditor.TabIndex = 1;
		this.deferItemPriorityEditor.Text = StringDecoder.DecodeString("");
		// 
		// lblDeferItemPriority
		// 
		this.lblDeferItemPriority.BackColor = System.Drawing.Color.Transparent;
		this.lblDeferItemPriority.Location = new System.Drawing.Point(8, 16);
		this.lblDeferItemPriority.Name = StringDecoder.DecodeString("");
		this.lblDeferItemPriority.Size = new System.Drawing.Size(200, 23);
		this.lblDeferItemPriority.TabIndex = 0;
		this.lblDeferItemPriority.Text = StringDecoder.DecodeString("");
		this.lblDeferItemPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkDeferProposed
		// 
		this.chkDeferProposed.BackColor = System.Drawing.Color.Transparent;
		this.chkDeferProposed.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeferProposed.Location = new System.Drawing.Point(104, 80);
		this.chkDeferProposed.Name = StringDecoder.DecodeString("7\u001E?<?(\n(5*5)?>\u00185\"");
		this.chkDeferProposed.Size = new System.Drawing.Size(80, 20);
		this.chkDeferProposed.TabIndex = 4;
		this.chkDeferProposed.Text = StringDecoder.DecodeString("\n(|5*5)?>");
		this.chkDeferProposed.UseMnemonics = true;
		// 
		// chkDeferDelegated
		// 
		this.chkDeferDelegated.BackColor = System.Drawing.Color.Transparent;
		this.chkDeferDelegated.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeferDelegated.Location = new System.Drawing.Point(200, 80);
		this.chkDeferDelegated.Name = StringDecoder.DecodeString("7\u001E?<?(\u001E?6?=;.?>\u00185\"");
		this.chkDeferDelegated.Size = new System.Drawing.Size(80, 20);
		this.chkDeferDelegated.TabIndex = 5;
		this.chkDeferDelegated.Text = StringDecoder.DecodeString("|\u001E?6?=;.?>");
		this.chkDeferDelegated.UseMnemonics = true;
		// 
		// chkDeferWaiting
		// 
		this.chkDeferWaiting.BackColor = System.Drawing.Color.Transparent;
		this.chkDeferWaiting.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeferWaiting.Location = new System.Drawing.Point(296, 80);
		this.chkDeferWaiting.Name = StringDecoder.DecodeString("7\u001E?<?(\r;3.34=\u00185\"");
		this.chkDeferWaiting.Size = new System.Drawing.Size(168, 20);
		this.chkDeferWaiting.TabIndex = 6;
		this.chkDeferWaiting.Text = StringDecoder.DecodeString("");
		this.chkDeferWaiting.UseMnemonics = true;
		// 
		// chkDeferTaskDeferredDate
		// 
		this.chkDeferTaskDeferredDate.BackColor = System.Drawing.Color.Transparent;
		this.chkDeferTaskDeferredDate.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeferTaskDeferredDate.Location = new System.Drawing.Point(8, 152);
		this.chkDeferTaskDeferredDate.Name = StringDecoder.DecodeString("7\u001E?<?(\u000E;)1\u001E?<?((?>\u001E;.?\u00185\"");
		this.chkDeferTaskDeferredDate.Size = new System.Drawing.Size(184, 20);
		this.chkDeferTaskDeferredDate.TabIndex = 10;
		this.chkDeferTaskDeferredDate.Text = StringDecoder.DecodeString("");
		this.chkDeferTaskDeferredDate.UseMnemonics = true;
		// 
		// deferTaskDeferredDateDaysEditor
		// 
		this.deferTaskDeferredDateDaysEditor.a(1d);
		this.deferTaskDeferredDateDaysEditor.Location = new System.Drawing.Point(200, 152);
		this.deferTaskDeferredDateDaysEditor.Name = StringDecoder.DecodeString("7\u001E?<?(\u000E;)1\u001E?<?((?>\u001E;.?\u001E;#)\u001F>3.5(");
		this.deferTaskDeferredDateDaysEditor.Size = new System.Drawing.Size(40, 20);
		this.deferTaskDeferredDateDaysEditor.TabIndex = 11;
		this.deferTaskDeferredDateDaysEditor.Text = StringDecoder.DecodeString("k");
		this.deferTaskDeferredDateDaysEditor.a(1);
		// 
		// lblDeferTaskDeferredDateDays
		// 
		this.lblDeferTaskDeferredDateDays.BackColor = System.Drawing.Color.Transparent;
		this.lblDeferTaskDeferredDateDays.Location = new System.Drawing.Point(248, 152);
		this.lblDeferTaskDeferredDateDays.Name = StringDecoder.DecodeString("");
		this.lblDeferTaskDeferredDateDays.Size = new System.Drawing.Size(136, 23);
		this.lblDeferTaskDeferredDateDays.TabIndex = 12;
		this.lblDeferTaskDeferredDateDays.Text = StringDecoder.DecodeString("");
		this.lblDeferTaskDeferredDateDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkDeferProjectStartDate
		// 
		this.chkDeferProjectStartDate.BackColor = System.Drawing.Color.Transparent;
		this.chkDeferProjectStartDate.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeferProjectStartDate.Location = new System.Drawing.Point(8, 184);
		this.chkDeferProjectStartDate.Name = StringDecoder.DecodeString("7\u001E?<?(\n(50?9.\t.;(.\u001E;.?\u00185\"");
		this.chkDeferProjectStartDate.Size = new System.Drawing.Size(184, 20);
		this.chkDeferProjectStartDate.TabIndex = 13;
		this.chkDeferProjectStartDate.Text = StringDecoder.DecodeString("");
		this.chkDeferProjectStartDate.UseMnemonics = true;
		// 
		// deferProjectStartDateDaysEditor
		// 
		this.deferProjectStartDateDaysEditor.a(1d);
		this.deferProjectStartDateDaysEditor.Location = new System.Drawing.Point(200, 184);
		this.deferProjectStartDateDaysEditor.Name = StringDecoder.DecodeString("7\u001E?<?(\n(50?9.\t.;(.\u001E;.?\u001E;#)\u001F>3.5(");
		this.deferProjectStartDateDaysEditor.Size = new System.Drawing.Size(40, 20);
		this.deferProjectStartDateDaysEditor.TabIndex = 14;
		this.deferProjectStartDateDaysEditor.Text = StringDecoder.DecodeString("k");
		this.deferProjectStartDateDaysEditor.a(1);
		// 
		// lblDeferProjectStartDateDays
		// 
		this.lblDeferProjectStartDateDays.BackColor = System.Drawing.Color.Transparent;
		this.lblDeferProjectStartDateDays.Location = new System.Drawing.Point(248, 184);
		this.lblDeferProjectStartDateDays.Name = StringDecoder.DecodeString("");
		this.lblDeferProjectStartDateDays.Size = new System.Drawing.Size(136, 23);
		this.lblDeferProjectStartDateDays.TabIndex = 15;
		this.lblDeferProjectStartDateDays.Text = StringDecoder.DecodeString("");
		this.lblDeferProjectStartDateDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblDeferItemDeadlineDays
		// 
		this.lblDeferItemDeadlineDays.BackColor = System.Drawing.Color.Transparent;
		this.lblDeferItemDeadlineDays.Location = new System.Drawing.Point(8, 232);
		this.lblDeferItemDeadlineDays.Name = StringDecoder.DecodeString("");
		this.lblDeferItemDeadlineDays.Size = new System.Drawing.Size(184, 23);
		this.lblDeferItemDeadlineDays.TabIndex = 16;
		this.lblDeferItemDeadlineDays.Text = StringDecoder.DecodeString("");
		this.lblDeferItemDeadlineDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// deferItemDeadlineDaysEditor
		// 
		this.deferItemDeadlineDaysEditor.a(0d);
		this.deferItemDeadlineDaysEditor.Location = new System.Drawing.Point(200, 232);
		this.deferItemDeadlineDaysEditor.Name = StringDecoder.DecodeString("7\u001E?<?(\u0013.?7\u001E?;>634?\u001E;#)\u001F>3.5(");
		this.deferItemDeadlineDaysEditor.Size = new System.Drawing.Size(40, 20);
		this.deferItemDeadlineDaysEditor.TabIndex = 17;
		this.deferItemDeadlineDaysEditor.Text = StringDecoder.DecodeString("j");
		this.deferItemDeadlineDaysEditor.a(0);
		// 
		// lblDeferItemDeadlineDaysSuffix
		// 
		this.lblDeferItemDeadlineDaysSuffix.BackColor = System.Drawing.Color.Transparent;
		this.lblDeferItemDeadlineDaysSuffix.Location = new System.Drawing.Point(248, 232);
		this.lblDeferItemDeadlineDaysSuffix.Name = StringDecoder.DecodeString("");
		this.lblDeferItemDeadlineDaysSuffix.Size = new System.Drawing.Size(136, 23);
		this.lblDeferItemDeadlineDaysSuffix.TabIndex = 18;
		this.lblDeferItemDeadlineDaysSuffix.Text = StringDecoder.DecodeString("");
		this.lblDeferItemDeadlineDaysSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// utvTopTabs
		// 
		this.utvTopTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.utvTopTabs.Controls.Add(this.utspTopTabs);
		this.utvTopTabs.Controls.Add(this.generalPage);
		this.utvTopTabs.Controls.Add(this.displayPage);
		this.utvTopTabs.Controls.Add(this.gridsPage);
		this.utvTopTabs.Controls.Add(this.schedulingPage);
		this.utvTopTabs.Controls.Add(this.calendarPage);
		this.utvTopTabs.Controls.Add(this.savePage);
		this.utvTopTabs.Controls.Add(this.nextActionsPage);
		this.utvTopTabs.Controls.Add(this.deferredPage);
		this.utvTopTabs.Location = new System.Drawing.Point(8, 8);
		this.utvTopTabs.Name = StringDecoder.DecodeString("7\u000E;8\u001954.(56");
		this.utvTopTabs.SharedControlsPage = this.utspTopTabs;
		this.utvTopTabs.Size = new System.Drawing.Size(472, 415);
		this.utvTopTabs.TabIndex = 0;
		ultraTab1.Key = StringDecoder.DecodeString("");
		ultraTab1.TabPage = this.generalPage;
		ultraTab1.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		ultraTab2.Key = StringDecoder.DecodeString("\t;,?\u000E;8");
		ultraTab2.TabPage = this.savePage;
		ultraTab2.Text = StringDecoder.DecodeString("\t;,?");
		ultraTab3.Key = StringDecoder.DecodeString("\u001E3)*6;#\u000E;8");
		ultraTab3.TabPage = this.displayPage;
		ultraTab3.Text = StringDecoder.DecodeString("\u001E3)*6;#");
		ultraTab4.Key = StringDecoder.DecodeString("\u001D(3>)z\u000E;8");
		ultraTab4.TabPage = this.gridsPage;
		ultraTab4.Text = StringDecoder.DecodeString("\u001D(3>)");
		ultraTab5.Key = StringDecoder.DecodeString("\t92?>/634=");
		ultraTab5.TabPage = this.schedulingPage;
		ultraTab5.Text = StringDecoder.DecodeString("\t92?>/634=");
		ultraTab6.Key = StringDecoder.DecodeString("\u0019;6?4>;(\u000E;8");
		ultraTab6.TabPage = this.calendarPage;
		ultraTab6.Text = StringDecoder.DecodeString("\u0019;6?4>;(");
		ultraTab7.Key = StringDecoder.DecodeString("\u0014?\".\u001B9.354)\u000E;8");
		ultraTab7.TabPage = this.nextActionsPage;
		ultraTab7.Text = StringDecoder.DecodeString("\u0014?\".z\u001B9.354)");
		ultraTab8.Key = StringDecoder.DecodeString("\u001E?<?((?>\u000E;8");
		ultraTab8.TabPage = this.deferredPage;
		ultraTab8.Text = StringDecoder.DecodeString("\u001E?<?((?>");
		this.utvTopTabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
		ultraTab1,
		ultraTab2,
		ultraTab3,
		ultraTab4,
		ultraTab5,
		ultraTab6,
		ultraTab7,
		ultraTab8});
		// 
		// utspTopTabs
		// 
		this.utspTopTabs.Location = new System.Drawing.Point(-10000, -10000);
		this.utspTopTabs.Name = StringDecoder.DecodeString("7\t2;(?>\u001954.(56)\n;=?");
		this.utspTopTabs.Size = new System.Drawing.Size(468, 389);
		// 
		// UltraOKButton
		// 
		this.UltraOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.UltraOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.UltraOKButton.Location = new System.Drawing.Point(224, 431);
		this.UltraOKButton.Name = StringDecoder.DecodeString("");
		this.UltraOKButton.TabIndex = 1;
		this.UltraOKButton.Text = StringDecoder.DecodeString("|\u0015\u0011");
		this.UltraOKButton.Click += new System.EventHandler(this.UltraOKButton_Click);
		// 
		// UltraCancelButton
		// 
		this.UltraCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.UltraCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.UltraCancelButton.Location = new System.Drawing.Point(312, 431);
		this.UltraCancelButton.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
		this.UltraCancelButton.TabIndex = 2;
		this.UltraCancelButton.Text = StringDecoder.DecodeString("\u0019;49?6");
		// 
		// helpButton
		// 
		this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.helpButton.Location = new System.Drawing.Point(400, 431);
		this.helpButton.Name = StringDecoder.DecodeString("7\u0012?6*\u0018/..54");
		this.helpButton.TabIndex = 3;
		this.helpButton.Text = StringDecoder.DecodeString("\u0012?6*");
		this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
		this.helpButton.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.helpButton_HelpRequested);
		// 
		// chkDeferAutoDeferRecurring
		// 
		this.chkDeferAutoDeferRecurring.BackColor = System.Drawing.Color.Transparent;
		this.chkDeferAutoDeferRecurring.BackColorInternal = System.Drawing.Color.Transparent;
		this.chkDeferAutoDeferRecurring.Location = new System.Drawing.Point(8, 264);
		this.chkDeferAutoDeferRecurring.Name = StringDecoder.DecodeString("7\u001E?<?(\u001B/.5\u001E?<?(\u0008?9/((34=\u00185\"");
		this.chkDeferAutoDeferRecurring.Size = new System.Drawing.Size(264, 20);
		this.chkDeferAutoDeferRecurring.TabIndex = 19;
		this.chkDeferAutoDeferRecurring.Text = StringDecoder.DecodeString("");
		this.chkDeferAutoDeferRecurring.UseMnemonics = true;
		// 
		// OptionsForm
		// 
		this.AcceptButton = this.UltraOKButton;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.UltraCancelButton;
		this.ClientSize = new System.Drawing.Size(482, 460);
		this.Controls.Add(this.helpButton);
		this.Controls.Add(this.UltraCancelButton);
		this.Controls.Add(this.utvTopTabs);
		this.Controls.Add(this.UltraOKButton);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.DecodeString("\u001B923?,?\u0015*.354)\u001E3;65=");
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringDecoder.DecodeString("\u0015*.354)");
		this.generalPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.taskReminderTimePicker)).EndInit();
		this.savePage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.groupBackupBox)).EndInit();
		this.groupBackupBox.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.nudAutoSaveMinutes)).EndInit();
		this.displayPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.fastLoadLayoutCombo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.groupPriorities)).EndInit();
		this.groupPriorities.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.colorPickerPriorityC)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerPriorityA)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerPriorityB)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerPriorityD)).EndInit();
		this.gridsPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.nudGridIndentationLevel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridPrintFontSizeEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridScreenFontEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridPrintFontEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.colorPickerGridBackground)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridScreenFontSizeEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nudGridRowContrast)).EndInit();
		this.schedulingPage.ResumeLayout(false);
		this.calendarPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.calendarStartDayEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.uceTimeWindowRefreshValue)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.calendarStartTimePicker)).EndInit();
		this.nextActionsPage.ResumeLayout(false);
		this.deferredPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.utvTopTabs)).EndInit();
		this.utvTopTabs.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion

	private void UltraBtnBrowseBackupFolder_Click(object sender, System.EventArgs e)
	{
		// Read before the dialog opens so the browser can start at the current folder.
		string currentFN = textDefaultBackupFolder.Text;

		using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
		{
			fbd.Description = StringDecoder.DecodeString("");
			fbd.ShowNewFolderButton = true;

			// An empty box leaves SelectedPath at the dialog's default.
			if (currentFN.Length > 0)
			{
				fbd.SelectedPath = currentFN;
			}

			// Only OK replaces the text; on Cancel the typed path is kept.
			if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				textDefaultBackupFolder.Text = fbd.SelectedPath;
			}
		}
	}

	private void chkWindowRefreshOnStart_CheckedChanged(object sender, System.EventArgs e)
	{
		// Keeps the refresh drop-down usable only while its check box is ticked.
		if (chkWindowRefreshOnStart.Checked) 
		{
			uceTimeWindowRefreshValue.Enabled = true;
			return;
		} 
		uceTimeWindowRefreshValue.Enabled = false;
	}

	private void goalProgressReviewSettingsButton_Click(object sender, System.EventArgs e)
	{
		// Opens on the stored settings object. The dialog's result is not used here, and the using
		// block disposes the dialog when it closes.
		using (WeekStartDialog dialog = new WeekStartDialog(cfgSetObject))
		{
			DialogHelper.ShowDialog(dialog, null);
		}
	}

	private void masterContextListButton_Click(object sender, System.EventArgs e)
	{
		using (SelectionDialog dialog = new SelectionDialog())
		{
			// The dialog gets the working list, and the list changes only after OK: it is cleared
			// and refilled from the dialog's result. Cancel leaves it untouched.
			dialog.a(masterContextList);
			if (DialogHelper.ShowDialog(dialog, null) == System.Windows.Forms.DialogResult.OK)
			{
				masterContextList.Clear();
				masterContextList.AddRange(dialog.b());
			}
		}
	}

	private void resultAreaCategoriesButton_Click(object sender, System.EventArgs e)
	{
		// Also opens on cfgSetObject; the result is ignored.
		using (CacheSettingsDialog dialog = new CacheSettingsDialog(cfgSetObject))
		{
			DialogHelper.ShowDialog(dialog, null);
		}
	}

	private void defaultPriorityEditor_Leave(object sender, System.EventArgs e)
	{
		// Round-trips the typed text through ParsePriority and GetPriorityLabel, so whatever the
		// user typed is replaced by the label of the parsed priority once focus leaves the box.
		defaultPriorityEditor.Text = RecordBase.GetPriorityLabel(RecordBase.ParsePriority(defaultPriorityEditor.Text), false);
	}

	private void chkGeneralOption_CheckedChanged(object sender, System.EventArgs e)
	{
	}
}
