/*
 * Assigns every command a fixed numeric identifier. The long underlying type lets values carry bit
 * 32 (0x100000000), which is above the int range. Most menu or area blocks start at an explicit
 * base, and each later member is its predecessor plus one, so a member's value depends on its
 * position in that chain. Some blocks, such as Window, Help and the whole interoperability block,
 * give every member an explicit value instead, so their declaration order has no effect on the
 * numbers. Members with bit 32 set share low 32 bits with some non-interop members, and that bit
 * alone keeps those pairs distinct.
 */
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Dalriza.Achieve;

namespace Dalriza.Achieve
{
	#region Commands Enumeration

	/// <summary>
	/// Indicates commands supported by Achieve.
	/// </summary>
	/// <remarks>
	/// Member names and values should never be changed, as existing user keyboards would be invalidated
	/// as would references in the documentation.  When new command values are added to the enumeration,
	/// all currently used member values should be specified.
	/// </remarks>
	public enum Commands : long
	{
		#region File Menu

		/// <summary>
		/// Opens the selected items as a Form or Screen.
		/// </summary>
		FileOpenSelectedItems = 0x0000000000000001,

		/// <summary>
		/// Creates a new appointment.
		/// </summary>
		FileNewAppointment = 0x0000000000000002,

		/// <summary>
		/// Creates a new calendar event.
		/// </summary>
		FileNewCalendarEvent = 0x0000000000000003,

		/// <summary>
		/// Opens the current view in a print preview window.
		/// </summary>
		FileViewReport = 0x0000000000000004,

		/// <summary>
		/// Deletes or sets password associated with currently open document.
		/// </summary>
		FileSetPassword = 0x0000000000000005,

		/// <summary>
		/// Creates a new task.
		/// </summary>
		FileNewTask = 0x0000000000000006,

		/// <summary>
		/// Creates a new project.
		/// </summary>
		FileNewProject = 0x0000000000000007,

		/// <summary>
		/// Lauches a dialog for exporting to Microsoft Excel.
		/// </summary>
		FileExportToExcel = 0x0000000000000008,

		/// <summary>
		/// Create a new result area.
		/// </summary>
		FileNewResultArea = 0x0000000000000009,

		/// <summary>
		/// Create a new wish.
		/// </summary>
		FileNewWish = 0x000000000000000A,

		/// <summary>
		/// Create a new dream.
		/// </summary>
		FileNewDream = 0x000000000000000B,

		/// <summary>
		/// Create a new goal.
		/// </summary>
		FileNewGoal = 0x000000000000000C,

		/// <summary>
		/// Create a new file item.
		/// </summary>
		FileNewFileItem = 0x000000000000000D,

		/// <summary>
		/// Create a new resource.
		/// </summary>
		FileNewResource = 0x000000000000000E,

		/// <summary>
		/// Create a new note item.
		/// </summary>
		FileNewNote = 0x000000000000000F,

		/// <summary>
		/// Create a new contact.
		/// </summary>
		FileNewContact = 0x0000000000000010,

		/// <summary>
		/// Create a new item according to the active view created item type.
		/// </summary>
		FileNewItem = 0x0000000000000011,

		/// <summary>
		/// Recent file list
		/// </summary>
		FileRecentFileList = 0x0000000000000012,

		/// <summary>
		/// Create a new metric.
		/// </summary>
		FileNewMetric = 0x0000000000000013,

		/// <summary>
		/// Lock the application immediately.
		/// </summary>
		FileLock = 0x0000000000000014,

		/// <summary>
		/// Open sample data file.
		/// </summary>
		FileOpenSampleDataFile = 0x0000000000000015,

		/// <summary>
		/// Create a new project from a template project.
		/// </summary>
		FileNewProjectFromTemplate = 0x0000000000000016,

		/// <summary>
		/// Generates and opens an Xml Dump for the application data.
		/// </summary>
		FileXMLDump = 0x0000000000000017,

		#endregion

		#region Edit menu

		/// <summary>
		/// EditAdvancedFind is 0x1F4 = 500. It is the only Edit entry outside the interoperability
		/// block; Undo, Copy and the other edit commands below carry bit 32.
		/// </summary>
		EditAdvancedFind = 0x00000000000001F4,

		#endregion

		#region View menu

		/// <summary>
		/// A base point from which commands are defined which specify which default view to show.
		/// </summary>
		/// <remarks>Also the ViewPicker command ID.</remarks>
		ViewPicker = 0x00000000000003E8,

		/// <summary>
		/// From here on, each View member is the one before plus 1: ViewSelectSpecificView is 1001
		/// and View1Day is 1002. Inserting a member inside this chain would renumber every member
		/// after it, so a new member can only go at the end of a chain without changing existing
		/// values.
		/// </summary>
		ViewSelectSpecificView = ViewPicker + 1,
		View1Day = ViewSelectSpecificView + 1,
		View3Days = View1Day + 1,
		View5Days = View3Days + 1,
		View7Days = View5Days + 1,
		View10Days = View7Days + 1,
		ViewGoToToday = View10Days + 1,
		ViewGoToDate = ViewGoToToday + 1,
		ViewWorkweekMode = ViewGoToDate + 1,
		ViewMonthCalendars = ViewWorkweekMode + 1,
		ViewRemindersForm = ViewMonthCalendars + 1,
		ViewTaskActiveTasks = ViewRemindersForm + 1,
		ViewTaskScheduleTasks = ViewTaskActiveTasks + 1,
		ViewTaskEstimateTasks = ViewTaskScheduleTasks + 1,
		ViewTaskBudgetTasks = ViewTaskEstimateTasks + 1,
		ViewTaskCompletedTasks = ViewTaskBudgetTasks + 1,
		ViewTaskAllTasks = ViewTaskCompletedTasks + 1,
		/// <summary>
		/// View20Days follows ViewTaskAllTasks, so its value is 1018, far from View10Days at 1006.
		/// Position in the chain decides the number, not the kind of view.
		/// </summary>
		View20Days = ViewTaskAllTasks + 1,
		ViewFitToWindow = View20Days + 1,
		ViewTaskActiveTaskDetails = ViewFitToWindow + 1,
		ViewTaskActiveTaskScheduleDetails = ViewTaskActiveTaskDetails + 1,
		ViewProjectActiveProjects = ViewTaskActiveTaskScheduleDetails + 1,
		ViewProjectActiveProjectPlace = ViewProjectActiveProjects + 1,
		ViewProjectActiveProjectDescription = ViewProjectActiveProjectPlace + 1,
		ViewProjectActiveProjectSchedule = ViewProjectActiveProjectDescription + 1,
		ViewProjectActiveProjectDelegation = ViewProjectActiveProjectSchedule + 1,
		ViewProjectCompletedProjects = ViewProjectActiveProjectDelegation + 1,
		ViewProjectAllProjects = ViewProjectCompletedProjects + 1,
		ViewCustomizeCurrentView = ViewProjectAllProjects + 1,
		ViewProjectExplorer = ViewCustomizeCurrentView + 1,
		ViewZoomIn = ViewProjectExplorer + 1,
		ViewZoomOut = ViewZoomIn + 1,
		ViewClearZoom = ViewZoomOut + 1,
		ViewToggleFilterRow = ViewClearZoom + 1,
		ViewNextActionsOnly = ViewToggleFilterRow + 1,
		ViewZoomToItem = ViewNextActionsOnly + 1,
		ViewViewsAndFilters = ViewZoomToItem + 1,

		/// <summary>
		/// The nine filter shortcuts are consecutive from 1038 to 1046, so ViewFilterShortcutN
		/// equals ViewViewsAndFilters + N.
		/// </summary>
		ViewFilterShortcut1 = ViewViewsAndFilters + 1,
		ViewFilterShortcut2 = ViewFilterShortcut1 + 1,
		ViewFilterShortcut3 = ViewFilterShortcut2 + 1,
		ViewFilterShortcut4 = ViewFilterShortcut3 + 1,
		ViewFilterShortcut5 = ViewFilterShortcut4 + 1,
		ViewFilterShortcut6 = ViewFilterShortcut5 + 1,
		ViewFilterShortcut7 = ViewFilterShortcut6 + 1,
		ViewFilterShortcut8 = ViewFilterShortcut7 + 1,
		ViewFilterShortcut9 = ViewFilterShortcut8 + 1,
		/// <summary>
		/// ViewViewsAndFiltersFavorites is 1047, the last value of the chain that starts at
		/// ViewPicker.
		/// </summary>
		ViewViewsAndFiltersFavorites = ViewFilterShortcut9 + 1,

		/// <summary>
		/// The Goto block restarts at 0x4E2 = 1250, so no View member uses the values from 1048 to
		/// 1249.
		/// </summary>
		ViewGotoResultAreas = 0x00000000000004E2,
		ViewGotoWishList = ViewGotoResultAreas + 1,
		/// <summary>
		/// Because of the +2, ViewGotoGoals is 1253, and no member has the value 1252.
		/// </summary>
		ViewGotoGoals = ViewGotoWishList + 2,
		ViewGotoProjects = ViewGotoGoals + 1,
		ViewGotoTasks = ViewGotoProjects + 1,
		ViewGotoWeeklySchedule = ViewGotoTasks + 1,
		ViewGotoTimeCharts = ViewGotoWeeklySchedule + 1,
		ViewGotoContacts = ViewGotoTimeCharts + 1,
		ViewGotoResources = ViewGotoContacts + 1,
		ViewGotoFileOrganizer = ViewGotoResources + 1,
		ViewGotoNotes = ViewGotoFileOrganizer + 1,
		ViewGotoMetrics = ViewGotoNotes + 1,
		ViewGotoTaskChooser = ViewGotoMetrics + 1,
		ViewGotoMasterOutline = ViewGotoTaskChooser + 1,
		ViewGotoLifePlan = ViewGotoMasterOutline + 1,
		/// <summary>
		/// ViewGotoHomeOverview ends this chain at 1266, below the project-actions base of 1500.
		/// </summary>
		ViewGotoHomeOverview = ViewGotoLifePlan + 1,

		#endregion

		#region Tools menu

		/// <summary>
		/// Tools commands start at 0xBB8 = 3000 and run through ToolsQuickTaskEntry at 3016.
		/// </summary>
		ToolsWishBrainstormingWizard = 0x0000000000000BB8,
		ToolsWeeklyPlanningWizard = ToolsWishBrainstormingWizard + 1,
		ToolsDailyPlanningWizard = ToolsWeeklyPlanningWizard + 1,
		ToolsOutlookSynchronization = ToolsDailyPlanningWizard + 1,
		ToolsProjectCaptureWizard = ToolsOutlookSynchronization + 1,
		ToolsGettingStartedWizard = ToolsProjectCaptureWizard + 1,
		ToolsChangeWorkingTime = ToolsGettingStartedWizard + 1,
		ToolsProjectBlockSchedulingOptions = ToolsChangeWorkingTime + 1,
		ToolsOptions = ToolsProjectBlockSchedulingOptions + 1,
		ToolsActiveSync = ToolsOptions + 1,
		ToolsGoalProgress = ToolsActiveSync + 1,
		ToolsThoughtMaster = ToolsGoalProgress + 1,
		ToolsMotivationImages = ToolsThoughtMaster + 1,
		ToolsNewTaskOrganizer = ToolsMotivationImages + 1,
		ToolsNextActionCaptureWizard = ToolsNewTaskOrganizer + 1,
		ToolsRenameContexts = ToolsNextActionCaptureWizard + 1,
		ToolsQuickTaskEntry = ToolsRenameContexts + 1,

		#endregion

		#region Actions menu

		/// <summary>
		/// Actions commands start at 0xFA0 = 4000. ActionsSetRecurrence is base + 2 = 4002, so 4001
		/// is unused, and the chain ends at ActionsDefer = 4007.
		/// </summary>
		ActionsReschedule = 0x0000000000000FA0,
		ActionsSetRecurrence = ActionsReschedule + 2,
		ActionsSkipRecurrence = ActionsSetRecurrence + 1,
		ActionsScheduleBlock = ActionsSkipRecurrence + 1,
		ActionsViewInOutline = ActionsScheduleBlock + 1,
		ActionsSetContext = ActionsViewInOutline + 1,
		ActionsLinkTasks = ActionsSetContext + 1,
		ActionsDefer = ActionsLinkTasks + 1,

		#endregion

		#region Task Actions menu

		/// <summary>
		/// Task actions start at 0xFEB = 4075 and run through TaskActionsViewProject at 4085.
		/// </summary>
		TaskActionsOpenProject = 0x0000000000000FEB,
		TaskActionsRecordWorkExpenses = TaskActionsOpenProject + 1,
		TaskActionsCompleteTask = TaskActionsRecordWorkExpenses + 1,
		TaskActionsMoveToProject = TaskActionsCompleteTask + 1,
		TaskActionsEstimation = TaskActionsMoveToProject + 1,
		TaskActionsConvertToProject = TaskActionsEstimation + 1,
		TaskActionsGroup = TaskActionsConvertToProject + 1,
		TaskActionsViewEmail = TaskActionsGroup + 1,
		TaskActionsChangeProject = TaskActionsViewEmail + 1,
		TaskActionsViewAttachments = TaskActionsChangeProject + 1,
		TaskActionsViewProject = TaskActionsViewAttachments + 1,

		#endregion

		#region Project actions menu

		/// <summary>
		/// Project actions start at 0x5DC = 1500, between the View and Tools ranges, and run to
		/// ProjectActionsViewAttachments at 1505.
		/// </summary>
		ProjectActionsCompleteProject = 0x00000000000005DC,
		ProjectActionsViewTasks = ProjectActionsCompleteProject + 1,
		ProjectActionsConvertToTask = ProjectActionsViewTasks + 1,
		ProjectActionsViewEmail = ProjectActionsConvertToTask + 1,
		ProjectActionsMoveProject = ProjectActionsViewEmail + 1,
		ProjectActionsViewAttachments = ProjectActionsMoveProject + 1,

		#endregion

		#region Outline Actions menu

		/// <summary>
		/// The outline chain starts at 0x11AD = 4525 and has 17 members, ending at
		/// OutlineActionsMoveItem = 4541.
		/// </summary>
		OutlineActionsComplete = 0x00000000000011AD,
		OutlineActionsViewItem = OutlineActionsComplete + 1,
		OutlineActionsConvertToProject = OutlineActionsViewItem + 1,
		OutlineActionsConvertToTask = OutlineActionsConvertToProject + 1,
		OutlineActionsViewEmail = OutlineActionsConvertToTask + 1,
		OutlineActionsViewAttachments = OutlineActionsViewEmail + 1,
		OutlineActionsRecordWorkExpenses = OutlineActionsViewAttachments + 1,
		OutlineActionsConvertToGoal = OutlineActionsRecordWorkExpenses + 1,
		OutlineActionsViewTasks = OutlineActionsConvertToGoal + 1,
		/// <summary>
		/// Members without the Actions prefix still continue the same chain:
		/// OutlineCreateResultArea is 4534 and OutlineDeleteRow is 4538.
		/// </summary>
		OutlineCreateResultArea = OutlineActionsViewTasks + 1,
		OutlineCreateProject = OutlineCreateResultArea + 1,
		OutlineCreateTask = OutlineCreateProject + 1,
		OutlineViewCommandsPane = OutlineCreateTask + 1,
		OutlineDeleteRow = OutlineViewCommandsPane + 1,
		OutlineCreateProjectFromTemplate = OutlineDeleteRow + 1,
		OutlineScheduleBlock = OutlineCreateProjectFromTemplate + 1,
		OutlineActionsMoveItem = OutlineScheduleBlock + 1,

		#endregion

		#region Task chooser actions menu

		/// <summary>
		/// Task chooser commands take 0x1117 = 4375 through TaskChooserZoomToBranch at 4378.
		/// </summary>
		TaskChooserRecordWorkExpenses = 0x0000000000001117,
		TaskChooserComplete = TaskChooserRecordWorkExpenses + 1,
		TaskChooserViewTasks = TaskChooserComplete + 1,
		TaskChooserZoomToBranch = TaskChooserViewTasks + 1,

		#endregion

		#region Wish actions menu

		/// <summary>
		/// Wish actions are 0x1036 = 4150 and 4151.
		/// </summary>
		WishActionsConvertToDream = 0x0000000000001036,
		WishActionsConvertToGoal = WishActionsConvertToDream + 1,

		#endregion

		#region Contact actions menu

		/// <summary>
		/// The single contact action is 0x1081 = 4225.
		/// </summary>
		ContactActionsScheduleAppointment = 0x0000000000001081,

		#endregion

		#region Metric actions menu

		/// <summary>
		/// Metric actions take 0x10CC = 4300 through 4302.
		/// </summary>
		MetricActionsAddTrackingEntry = 0x00000000000010CC,
		MetricActionsChangeOwner = MetricActionsAddTrackingEntry + 1,
		MetricActionsViewPerformanceGraph = MetricActionsChangeOwner + 1,

		#endregion

		#region Project information

		/// <summary>
		/// PIChangeTab is 0x2710 = 10000. EditUndo has the same low 32 bits; only bit 32 tells them
		/// apart.
		/// </summary>
		PIChangeTab = 0x0000000000002710,
		PISwitchToGoalForm = PIChangeTab + 1,

		#endregion

		#region Appointment information

		/// <summary>
		/// The appointment chain starts at 0x3A98 = 15000. Members named Appointment* without the
		/// AI prefix continue it, up to AppointmentLabelCustom at 15009.
		/// </summary>
		AIAppointmentRecurrence = 0x0000000000003A98,
		AppointmentIsMVP = AIAppointmentRecurrence + 1,
		AppointmentShowTimeAsFree = AppointmentIsMVP + 1,
		AppointmentShowTimeAsBusy = AppointmentShowTimeAsFree + 1,
		AppointmentShowTimeAsTentative = AppointmentShowTimeAsBusy + 1,
		AppointmentShowTimeAsOutOfOffice = AppointmentShowTimeAsTentative + 1,
		AppointmentDelete = AppointmentShowTimeAsOutOfOffice + 1,
		AppointmentLabelNone = AppointmentDelete + 1,
		AppointmentLabelEdit = AppointmentLabelNone + 1,
		AppointmentLabelCustom = AppointmentLabelEdit + 1,

		#endregion

		#region Wish variations view

		/// <summary>
		/// The extra leading zero does not change the value: 0x4E20 = 20000. The chain runs to
		/// AppointmentDeleteRange at 20011.
		/// </summary>
		WVTimeScale5Min = 0x00000000000004E20,
		WVTimeScale6Min = WVTimeScale5Min + 1,
		WVTimeScale10Min = WVTimeScale6Min + 1,
		WVTimeScale15Min = WVTimeScale10Min + 1,
		WVTimeScale30Min = WVTimeScale15Min + 1,
		WVTimeScale60Min = WVTimeScale30Min + 1,
		WVSetAppointmentProject = WVTimeScale60Min + 1,
		WVViewAppointmentTasks = WVSetAppointmentProject + 1,
		/// <summary>
		/// The completion commands sit in this chain at 20008 to 20010, not in the appointment
		/// block at 15000.
		/// </summary>
		AppointmentCompletionUnspecified = WVViewAppointmentTasks + 1,
		AppointmentCompleted = AppointmentCompletionUnspecified + 1,
		AppointmentNotCompleted = AppointmentCompleted + 1,
		AppointmentDeleteRange = AppointmentNotCompleted + 1,
		#endregion

		#region TimeChart management ui

		/// <summary>
		/// Time chart commands are 0x61A8 = 25000 and 25001.
		/// </summary>
		TMINewTimeChartArea = 0x00000000000061A8,
		TMIOpenTimeChartArea = TMINewTimeChartArea + 1,

		#endregion

		#region Commands for wizards

		/// <summary>
		/// Wizard navigation takes 0x251C = 9500 through WizardInformationPreviousSubItem at 9505.
		/// </summary>
		WizardInformationNextPage = 0x000000000000251C,
		WizardInformationPreviousPage = WizardInformationNextPage + 1,
		WizardInformationNextItem = WizardInformationPreviousPage + 1,
		WizardInformationPreviousItem = WizardInformationNextItem + 1,
		WizardInformationNextSubItem = WizardInformationPreviousItem + 1,
		WizardInformationPreviousSubItem = WizardInformationNextSubItem + 1,

		#endregion

		#region Project block commands

		/// <summary>
		/// Project block commands take 0x7530 = 30000 to 30002. FormatFont through FormatBold have
		/// the same low 32 bits, separated only by bit 32.
		/// </summary>
		ActionsNewProjectBlock = 0x0000000000007530,
		ActionsIncreaseProjectBlockSize = ActionsNewProjectBlock + 1,
		ActionsDecreaseProjectBlockSize = ActionsIncreaseProjectBlockSize + 1,

		#endregion

		#region Master Outline Commands

		/// <summary>
		/// GIFSwitchToProjectForm is 0x9C41 = 40001, which equals the low part of IFCommitAndClose.
		/// </summary>
		GIFSwitchToProjectForm = 0x0000000000009C41,

		#endregion

		#region Window menu

		/// <summary>
		/// Window values are written out from 0xCB2 = 3250 to 0xCB9 = 3257 instead of chained, so
		/// reordering these lines changes no value.
		/// </summary>
		WindowNextPane = 0x0000000000000CB2,
		WindowNextTab = 0x0000000000000CB3,
		WindowPreviousTab = 0x0000000000000CB4,
		WindowLayout1 = 0x0000000000000CB5,
		WindowLayout2 = 0x0000000000000CB6,
		WindowLayout3 = 0x0000000000000CB7,
		WindowLayout4 = 0x0000000000000CB8,
		WindowToggleMaximize = 0x0000000000000CB9,

		#endregion

		#region Help menu

		/// <summary>
		/// Help values run from 0xDAC = 3500 to 0xDB5 = 3509, each written out explicitly.
		/// </summary>
		HelpSendFeedback = 0x0000000000000DAC,
		HelpShowHelpTips = 0x0000000000000DAD,
		HelpWelcome = 0x0000000000000DAE,
		HelpBuyItNow = 0x0000000000000DAF,
		HelpTellAFriend = 0x0000000000000DB0,
		HelpJoinCommunity = 0x0000000000000DB1,
		HelpTrainingCenter = 0x0000000000000DB2,
		HelpGettingStartedGuide = 0x0000000000000DB3,
		HelpKeyboardReference = 0x0000000000000DB4,
		HelpCheckForUpdates = 0x0000000000000DB5,

		#endregion

		#region Interoperability commands

		// The first command is a bitmask indicating that the command should be
		// handled by the application rather than a specific view.

		// File menu

		FileNew = 0x0000000100000000,
		/// <summary>
		/// The low parts of the File interop commands run from 0 (FileNew) to 8 (FileExit). They
		/// are declared out of numeric order, with FilePageSetup at 5 last, which is harmless
		/// because each value is explicit.
		/// </summary>
		FileOpen = 0x0000000100000001,
		FileClose = 0x0000000100000002,
		FileSave = 0x0000000100000003,
		FileSaveAs = 0x0000000100000004,
		FileExit = 0x0000000100000008,
		FilePrint = 0x0000000100000007,
		FilePrintPreview = 0x0000000100000006,
		FilePageSetup = 0x0000000100000005,

		// Edit menu
		EditUndo = 0x0000000100002710,
		/// <summary>
		/// The Edit interop low parts start at 0x2710 = 10000, the same as PIChangeTab.
		/// EditSelectAll (0x271A) is declared before FindInItem, FindNext and FillDown (0x2717 to
		/// 0x2719).
		/// </summary>
		EditRedo = 0x0000000100002711,
		EditCut = 0x0000000100002712,
		EditCopy = 0x0000000100002713,
		EditPaste = 0x0000000100002714,
		EditClear = 0x0000000100002715,
		EditDelete = 0x0000000100002716,
		EditSelectAll = 0x000000010000271A,
		EditFindInItem = 0x0000000100002717,
		EditFindNext = 0x0000000100002718,
		EditFillDown = 0x0000000100002719,


		// View menu
		ViewNavigateForward = 0x0000000100004E21,
		/// <summary>
		/// ViewNavigateBackward has low part 0x4E20, one below ViewNavigateForward even though it
		/// is declared second. These match the low parts of WVTimeScale5Min and WVTimeScale6Min.
		/// </summary>
		ViewNavigateBackward = 0x0000000100004E20,

		// Format menu
		FormatFont = 0x0000000100007530,
		/// <summary>
		/// Format low parts start at 0x7530 = 30000. FormatBulletsAndNumbering is 0x753E,
		/// IncreaseIndent is 0x753D and DecreaseIndent is 0x754E = 30030, so the list is not
		/// ordered by value.
		/// </summary>
		FormatParagraph = 0x0000000100007531,
		FormatBulletsAndNumbering = 0x000000010000753E,
		FormatBold = 0x0000000100007532,
		FormatUnderline = 0x0000000100007533,
		FormatItalic = 0x0000000100007534,
		FormatStrikethrough = 0x0000000100007535,
		FormatAlignLeft = 0x0000000100007536,
		FormatAlignCenter = 0x0000000100007537,
		FormatAlignRight = 0x0000000100007538,
		FormatAlignFull = 0x0000000100007539,
		FormatBullets = 0x000000010000753A,
		FormatNumbering = 0x000000010000753B,
		FormatIncreaseIndent = 0x000000010000753D,
		FormatDecreaseIndent = 0x000000010000754E,

		/// <summary>
		/// The three selector commands take 0x753C, 0x753F and 0x7540, the gaps between the format
		/// values above.
		/// </summary>
		FormatColorSelector = 0x000000010000753C,
		FormatFontSelector = 0x000000010000753F,
		FormatFontSizeEditor = 0x0000000100007540,

		// Actions menu
		ActionsOutdent = 0x0000000100013881,
		/// <summary>
		/// Interop actions span 0x13881 = 80001 to 0x1389E = 80030 with no repeated value. Indent,
		/// MoveUp, MoveDown and Expand hold the four highest values even though they are declared
		/// near the top.
		/// </summary>
		ActionsIndent = 0x000000010001389B,
		ActionsMoveUp = 0x000000010001389C,
		ActionsMoveDown = 0x000000010001389D,
		ActionsInsertBefore = 0x0000000100013882,
		ActionsInsertAsChild = 0x0000000100013883,
		ActionsInsertTopLevel = 0x0000000100013884,
		ActionsExpandAllGroups = 0x0000000100013885,
		ActionsCollapseAllGroups = 0x0000000100013886,
		ActionsExpandAllChildren = 0x0000000100013887,
		ActionsCollapse = 0x0000000100013888,
		ActionsExpand = 0x000000010001389E,
		ActionsRemovePriorityGaps = 0x0000000100013889,
		ActionsExpandAll = 0x000000010001388A,
		/// <summary>
		/// ExpandToLevelN equals 0x1388A + N, so level 1 follows ActionsExpandAll directly and
		/// level 9 is 0x13893.
		/// </summary>
		ActionsExpandToLevel1 = 0x000000010001388B,
		ActionsExpandToLevel2 = 0x000000010001388C,
		ActionsExpandToLevel3 = 0x000000010001388D,
		ActionsExpandToLevel4 = 0x000000010001388E,
		ActionsExpandToLevel5 = 0x000000010001388F,
		ActionsExpandToLevel6 = 0x0000000100013890,
		ActionsExpandToLevel7 = 0x0000000100013891,
		ActionsExpandToLevel8 = 0x0000000100013892,
		ActionsExpandToLevel9 = 0x0000000100013893,
		ActionsInsertAfter = 0x0000000100013894,
		ActionsReprioritizeUnique = 0x0000000100013895,
		/// <summary>
		/// The pickup command and the four drop variants are consecutive, from 0x13896 to 0x1389A.
		/// </summary>
		ActionsRecordPickup = 0x0000000100013896,
		ActionsRecordDropAsChild = 0x0000000100013897
		, ActionsRecordDropAtSameLevel = 0x0000000100013898,
		ActionsRecordDropCopyAsChild = 0x0000000100013899,
		ActionsRecordDropCopyAtSameLevel = 0x000000010001389A,

		// Item Form commands
		IFCommit = 0x0000000100009C40,
		/// <summary>
		/// The item form commands are 0x9C40 to 0x9C42 and 0x9C44 in the low part; no member has
		/// 0x9C43.
		/// </summary>
		IFCommitAndClose = 0x0000000100009C41,
		IFClose = 0x0000000100009C42,
		IFOpenSelectedItems = 0x0000000100009C44,

		// New Outline Window command (application-level)
		WindowNewApplicationWindow = 0x000000010000EA60,
		// Specific to MDI windows - used to minimize global commands
		WindowNewWindow = 0x000000010000EA61,
		/// <summary>
		/// Low parts here are 0xEA60 = 60000 for WindowNewApplicationWindow, 60001 for
		/// WindowNewWindow and 60002 for WindowMDIWindowList.
		/// </summary>
		WindowMDIWindowList = 0x000000010000EA62,

		// Tools menu
		ToolsCustomizeKeyboard = 0x0000000100015F92,

		// Help menu
		HelpHelp		= 0x000000010000C350,
		/// <summary>
		/// ToolsCustomizeKeyboard above is 0x15F92 = 90002 in the low part. Help interop values run
		/// from 0xC350 = 50000 to HelpRegistration at 50005, which as the last member has no
		/// trailing comma.
		/// </summary>
		HelpContents	= 0x000000010000C351,
		HelpIndex		= 0x000000010000C352,
		HelpSearch		= 0x000000010000C353,
		HelpAbout		= 0x000000010000C354,
		HelpRegistration = 0x000000010000C355

		#endregion
	}

	#endregion
}
