using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Common.Win32;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The designer part of the main window: its components (toolbar, tab and dock managers, tray
/// icon, image lists), the fields the window works with, its common initialization and the
/// handlers of its commands.
/// </summary>
public partial class MainForm2
{
	private System.ComponentModel.IContainer components;
	private UltraToolbarsManager toolbarsManager;
	private UltraToolbarsDockArea topDockArea;
	private UltraTabbedMdiManager tabbedMdiManager;
	// The main window docks no pane itself; the windows with dockable panes create their own dock
	// managers, so this one stays empty.
	private UltraDockManager dockManager;
	private NotifyIcon notifyIcon;
	private ContextMenu notifyMenu;
	private ImageList imageList;
	private ImageList notificationImageList;

	private ViewContext model;
	private ViewContext.ViewSettings stateManager;
	private HotKey primaryHotKey;
	private HotKey secondaryHotKey;
	private bool hideFormsBecauseMinimized;
	private bool closing;
	private FormWindowState lastWindowState;
	private Form activePanel;
	private Form panel;
	private int layoutOffset;

	private static AttributeCommandHandler modelTypeRegistry;
	private static int primaryHotKeyId;
	private static int secondaryHotKeyId;
	private static ArrayList openChildren;

	/// <summary>
	/// Attaches the model, builds the components, listens to the data and settings, registers the
	/// hot keys and the window.
	/// </summary>
	private void CommonInitialization(ViewContext context)
	{
		SetModel(context);
		InitializeComponent();
		if (model != null)
		{
			model.GetDataStore().AddDataChangedHandler(new EventHandler(OnToolbarRefresh));
			model.AddSettingsChangedHandler(new EventHandler(UpdateHotKeys));
			stateManager = model.GetSettings();
			stateManager.AddDataChangedHandler(new EventHandler(CloseMatchingChildren));
			// The reminders of the data file are watched from the start.
			model.GetReminderManager();
			GetDocument();
		}
		RegisterHotKeys();
		UpdateCommandStates();
		GetClonedDatabase();
		RegisterInstance(this);
	}

	/// <summary>
	/// Removes the window from the list of open windows.
	/// </summary>
	protected static void UnregisterInstance(MainForm2 form)
	{
		openChildren.Remove(form);
	}

	/// <summary>
	/// The main windows open.
	/// </summary>
	public static int GetInstanceCount()
	{
		return openChildren.Count;
	}

	protected override AttributeCommandHandler CommandHandler
	{
		get { return modelTypeRegistry; }
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		toolbarsManager = new UltraToolbarsManager(components);
		topDockArea = new UltraToolbarsDockArea();
		tabbedMdiManager = new UltraTabbedMdiManager();
		notifyIcon = new NotifyIcon(components);
		notifyMenu = new ContextMenu();
		imageList = new ImageList(components);
		notificationImageList = new ImageList(components);

		((System.ComponentModel.ISupportInitialize) toolbarsManager).BeginInit();
		SuspendLayout();

		// The menu bar: a menu of the windows, of the window layouts and of the program.
		UltraToolbar menuBar = new UltraToolbar("MainMenu");
		menuBar.IsMainMenuBar = true;
		PopupMenuTool fileMenu = AddMenu("FileMenu", "&File");
		PopupMenuTool newMenu = AddMenu("FileNewMenu", "&New");
		AddCommand(newMenu, Commands.FileNew, "&Data File");
		AddCommand(newMenu, Commands.FileNewProject, "&Project");
		AddCommand(newMenu, Commands.FileNewTask, "&Task");
		AddCommand(newMenu, Commands.FileNewAppointment, "&Appointment");
		AddCommand(newMenu, Commands.FileNewCalendarEvent, "&Event");
		AddCommand(newMenu, Commands.FileNewContact, "&Contact");
		AddCommand(newMenu, Commands.FileNewResource, "&Resource");
		AddCommand(newMenu, Commands.FileNewFileItem, "&File Item");
		AddCommand(newMenu, Commands.FileNewNote, "&Note");
		AddCommand(newMenu, Commands.FileNewResultArea, "Result A&rea");
		AddCommand(newMenu, Commands.FileNewWish, "&Wish");
		AddCommand(newMenu, Commands.FileNewDream, "&Dream");
		AddCommand(newMenu, Commands.FileNewGoal, "&Goal");
		AddCommand(newMenu, Commands.FileNewMetric, "&Metric");
		fileMenu.Tools.AddTool(newMenu.Key);
		AddCommand(fileMenu, Commands.FileOpen, "&Open...");
		AddCommand(fileMenu, Commands.FileSave, "&Save");
		AddCommand(fileMenu, Commands.FileSaveAs, "Save &As...");
		AddCommand(fileMenu, Commands.ToolsQuickTaskEntry, "&Quick Task Entry");
		AddCommand(fileMenu, Commands.FilePrintPreview, "Print Pre&view");
		AddCommand(fileMenu, Commands.FilePrint, "&Print...");
		AddRecentFileTools(fileMenu);
		AddCommand(fileMenu, Commands.FileExit, "E&xit");
		PopupMenuTool viewMenu = AddMenu("ViewMenu", "&View");
		AddCommand(viewMenu, Commands.ViewGotoHomeOverview, "&Home");
		AddCommand(viewMenu, Commands.ViewGotoMasterOutline, "&Master Outline");
		AddCommand(viewMenu, Commands.ViewGotoProjects, "&Projects");
		AddCommand(viewMenu, Commands.ViewGotoTasks, "&Tasks");
		AddCommand(viewMenu, Commands.ViewGotoWeeklySchedule, "&Week Schedule");
		AddCommand(viewMenu, Commands.ViewGotoTimeCharts, "Time &Charts");
		AddCommand(viewMenu, Commands.ViewRemindersForm, "Re&minders");
		AddCommand(viewMenu, Commands.ViewGotoResultAreas, "&Result Areas");
		AddCommand(viewMenu, Commands.ViewGotoWishList, "W&ish List");
		AddCommand(viewMenu, Commands.ViewGotoGoals, "&Goals");
		AddCommand(viewMenu, Commands.ViewGotoContacts, "C&ontacts");
		AddCommand(viewMenu, Commands.ViewGotoResources, "R&esources");
		AddCommand(viewMenu, Commands.ViewGotoFileOrganizer, "&File Organizer");
		AddCommand(viewMenu, Commands.ViewGotoNotes, "&Notes");
		AddCommand(viewMenu, Commands.ViewGotoMetrics, "Metri&cs");
		AddCommand(viewMenu, Commands.ViewGotoTaskChooser, "Task Choose&r");
		AddCommand(viewMenu, Commands.ViewGotoLifePlan, "&Life Plan");
		// The week schedule's day counts and today.
		AddCommand(viewMenu, Commands.View1Day, "&1 Day");
		AddCommand(viewMenu, Commands.View3Days, "&3 Days");
		AddCommand(viewMenu, Commands.View5Days, "&5 Days");
		AddCommand(viewMenu, Commands.View7Days, "&7 Days");
		AddCommand(viewMenu, Commands.View10Days, "1&0 Days");
		AddCommand(viewMenu, Commands.View20Days, "&20 Days");
		AddCommand(viewMenu, Commands.ViewGoToToday, "To&day");
		// The master outline's commands that its own toolbar holds no tool for (they go to the active window's view).
		PopupMenuTool actionsMenu = AddMenu("ActionsMenu", "&Actions");
		AddCommand(actionsMenu, Commands.ActionsIndent, "&Indent");
		AddCommand(actionsMenu, Commands.ActionsOutdent, "&Outdent");
		AddCommand(actionsMenu, Commands.ActionsMoveUp, "Move &Up");
		AddCommand(actionsMenu, Commands.ActionsMoveDown, "Move &Down");
		PopupMenuTool expandMenu = AddMenu("ActionsExpandToLevelMenu", "&Expand To Level");
		for (Commands level = Commands.ActionsExpandToLevel1; level <= Commands.ActionsExpandToLevel9; level++)
			AddCommand(expandMenu, level, "&" + (level - Commands.ActionsExpandToLevel1 + 1));
		actionsMenu.Tools.AddTool(expandMenu.Key);
		AddCommand(actionsMenu, Commands.ActionsScheduleBlock, "&Schedule Block");
		AddCommand(actionsMenu, Commands.ActionsSetRecurrence, "Set &Recurrence...");
		// The selected appointment of the week schedule.
		PopupMenuTool appointmentMenu = AddMenu("AppointmentMenu", "A&ppointment");
		PopupMenuTool showTimeAsMenu = AddMenu("AppointmentShowTimeAsMenu", "&Show Time As");
		AddCommand(showTimeAsMenu, Commands.AppointmentShowTimeAsFree, "&Free");
		AddCommand(showTimeAsMenu, Commands.AppointmentShowTimeAsBusy, "&Busy");
		AddCommand(showTimeAsMenu, Commands.AppointmentShowTimeAsTentative, "&Tentative");
		AddCommand(showTimeAsMenu, Commands.AppointmentShowTimeAsOutOfOffice, "&Out of Office");
		appointmentMenu.Tools.AddTool(showTimeAsMenu.Key);
		PopupMenuTool windowMenu = AddMenu("WindowMenu", "&Window");
		AddStateCommand(windowMenu, Commands.WindowLayout1, "Layout &1");
		AddStateCommand(windowMenu, Commands.WindowLayout2, "Layout &2");
		AddStateCommand(windowMenu, Commands.WindowLayout3, "Layout &3");
		AddStateCommand(windowMenu, Commands.WindowLayout4, "Layout &4");
		AddStateCommand(windowMenu, Commands.WindowToggleMaximize, "&Maximize");
		PopupMenuTool toolsMenu = AddMenu("ToolsMenu", "&Tools");
		AddCommand(toolsMenu, Commands.EditAdvancedFind, "Advanced &Find...");
		AddCommand(toolsMenu, Commands.ToolsWeeklyPlanningWizard, "&Weekly Planning Wizard...");
		AddCommand(toolsMenu, Commands.ToolsDailyPlanningWizard, "&Daily Planning Wizard...");
		AddCommand(toolsMenu, Commands.ToolsProjectCaptureWizard, "&Project Capture Wizard...");
		AddCommand(toolsMenu, Commands.ToolsGettingStartedWizard, "&Getting Started Wizard...");
		AddCommand(toolsMenu, Commands.ToolsWishBrainstormingWizard, "W&ish Brainstorming Wizard...");
		AddCommand(toolsMenu, Commands.ToolsGoalProgress, "Goal P&rogress...");
		AddCommand(toolsMenu, Commands.ToolsOutlookSynchronization, "&Mail Client Synchronization...");
		AddCommand(toolsMenu, Commands.ToolsActiveSync, "&Handheld Synchronization...");
		AddCommand(toolsMenu, Commands.ToolsOptions, "&Options...");
		PopupMenuTool helpMenu = AddMenu("HelpMenu", "&Help");
		AddCommand(helpMenu, Commands.HelpHelp, "&Help");
		AddCommand(helpMenu, Commands.HelpContents, "&Contents");
		AddCommand(helpMenu, Commands.HelpSendFeedback, "Send &Feedback...");
		AddCommand(helpMenu, Commands.HelpBuyItNow, "&Buy It Now");
		menuBar.Tools.AddRange(new ToolBase[] { fileMenu, viewMenu, actionsMenu, appointmentMenu, toolsMenu, windowMenu, helpMenu });
		toolbarsManager.Toolbars.AddRange(new UltraToolbar[] { menuBar });
		toolbarsManager.DockWithinContainer = this;
		topDockArea.DockedPosition = DockedPosition.Top;
		topDockArea.Dock = DockStyle.Top;
		topDockArea.ToolbarsManager = toolbarsManager;

		tabbedMdiManager.MdiParent = this;

		// The tray icon: shows the window again, opens quick task entry, ends the program.
		notifyMenu.MenuItems.Add("&Open", new EventHandler(OnShowSettings));
		notifyMenu.MenuItems.Add("&Quick Task Entry", new EventHandler(OnLayoutRefresh));
		notifyMenu.MenuItems.Add("E&xit", new EventHandler(OnExitRequested));
		notifyIcon.ContextMenu = notifyMenu;
		notifyIcon.Icon = SystemIcons.Application;
		notifyIcon.Visible = false;
		notifyIcon.DoubleClick += new EventHandler(OnShowSettings);

		// The images of the grid cells' notifications: attachment, recurrence, notes, e-mail, goal,
		// dream.
		notificationImageList.ImageSize = new Size(16, 16);
		Color[] marks = new Color[] { Color.SteelBlue, Color.DarkOrange, Color.Goldenrod, Color.SeaGreen, Color.Firebrick, Color.MediumPurple };
		foreach (Color mark in marks)
			notificationImageList.Images.Add(CreateMark(mark));
		imageList.ImageSize = new Size(16, 16);
		imageList.Images.Add(SystemIcons.Application.ToBitmap());

		Controls.Add(topDockArea);
		ClientSize = new Size(1024, 740);
		Icon = SystemIcons.Application;
		Name = "MainForm2";
		Text = Application.ProductName;
		WindowState = FormWindowState.Maximized;
		((System.ComponentModel.ISupportInitialize) toolbarsManager).EndInit();
		ResumeLayout(false);
	}

	private PopupMenuTool AddMenu(string key, string caption)
	{
		PopupMenuTool menu = new PopupMenuTool(key);
		menu.SharedProps.Caption = caption;
		toolbarsManager.Tools.Add(menu);
		return menu;
	}

	/// <summary>
	/// A tool of the command: its key is the command's name, which ToolbarTranslator turns back
	/// into the command's id.
	/// </summary>
	private void AddCommand(PopupMenuTool menu, Commands id, string caption)
	{
		ButtonTool tool = new ButtonTool(id.ToString());
		tool.SharedProps.Caption = caption;
		toolbarsManager.Tools.Add(tool);
		menu.Tools.AddTool(tool.Key);
	}

	/// <summary>
	/// A checked-or-not tool of the command (its update handler sets the state).
	/// </summary>
	private void AddStateCommand(PopupMenuTool menu, Commands id, string caption)
	{
		StateButtonTool tool = new StateButtonTool(id.ToString(), "");
		tool.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
		tool.SharedProps.Caption = caption;
		toolbarsManager.Tools.Add(tool);
		menu.Tools.AddTool(tool.Key);
	}

	private static Bitmap CreateMark(Color color)
	{
		Bitmap bitmap = new Bitmap(16, 16);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		using (Brush brush = new SolidBrush(color))
			graphics.FillEllipse(brush, 3, 3, 10, 10);
		return bitmap;
	}

	#region Command handlers

	[Execute((long) Commands.ViewGotoProjects)]
	[Execute((long) Commands.ViewGotoTasks)]
	[Execute((long) Commands.ViewGotoWeeklySchedule)]
	[Execute((long) Commands.ViewGotoResultAreas)]
	[Execute((long) Commands.ViewGotoWishList)]
	[Execute((long) Commands.ViewGotoGoals)]
	[Execute((long) Commands.ViewGotoContacts)]
	[Execute((long) Commands.ViewGotoResources)]
	[Execute((long) Commands.ViewGotoTimeCharts)]
	[Execute((long) Commands.ViewGotoFileOrganizer)]
	[Execute((long) Commands.ViewGotoNotes)]
	[Execute((long) Commands.ViewGotoMetrics)]
	[Execute((long) Commands.ViewGotoTaskChooser)]
	[Execute((long) Commands.ViewGotoMasterOutline)]
	[Execute((long) Commands.ViewGotoLifePlan)]
	[Execute((long) Commands.ViewGotoHomeOverview)]
	protected void ViewGoto(CommandArgs args)
	{
		DisplayViewContainer((int) GetViewContainerId((Commands) args.Id));
	}

	/// <summary>
	/// The window a ViewGoto command opens.
	/// </summary>
	public static DocumentViewContainerId GetViewContainerId(Commands id)
	{
		switch (id)
		{
			case Commands.ViewGotoProjects: return DocumentViewContainerId.Projects;
			case Commands.ViewGotoTasks: return DocumentViewContainerId.Tasks;
			case Commands.ViewGotoWeeklySchedule: return DocumentViewContainerId.WeekSchedule;
			case Commands.ViewGotoResultAreas: return DocumentViewContainerId.ResultAreas;
			case Commands.ViewGotoWishList: return DocumentViewContainerId.WishList;
			case Commands.ViewGotoGoals: return DocumentViewContainerId.Goals;
			case Commands.ViewGotoContacts: return DocumentViewContainerId.Contacts;
			case Commands.ViewGotoResources: return DocumentViewContainerId.Resources;
			case Commands.ViewGotoTimeCharts: return DocumentViewContainerId.TimeCharts;
			case Commands.ViewGotoFileOrganizer: return DocumentViewContainerId.FileOrganizer;
			case Commands.ViewGotoNotes: return DocumentViewContainerId.Notes;
			case Commands.ViewGotoMetrics: return DocumentViewContainerId.Metrics;
			case Commands.ViewGotoTaskChooser: return DocumentViewContainerId.TaskChooser;
			case Commands.ViewGotoMasterOutline: return DocumentViewContainerId.MasterOutline;
			case Commands.ViewGotoLifePlan: return DocumentViewContainerId.LifePlan;
			case Commands.ViewGotoHomeOverview: return DocumentViewContainerId.HomeOverview;
		}
		throw new ArgumentOutOfRangeException("id");
	}

	[Execute((long) Commands.WindowLayout1)]
	[Execute((long) Commands.WindowLayout2)]
	[Execute((long) Commands.WindowLayout3)]
	[Execute((long) Commands.WindowLayout4)]
	protected void WindowLayout(CommandArgs args)
	{
		SwitchLayout((int) (args.Id - (long) Commands.WindowLayout1));
	}

	public int GetLayout()
	{
		return layoutOffset;
	}

	[Execute((long) Commands.WindowToggleMaximize)]
	protected void WindowToggleMaximize(CommandArgs args)
	{
		Form child = ActiveMdiChild;
		if (child != null)
			child.WindowState = child.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
	}

	[Execute((long) Commands.ToolsQuickTaskEntry)]
	protected void ToolsQuickTaskEntry(CommandArgs args)
	{
		GetDetailRecordCriteria();
	}

	/// <summary>The Options dialog: it shows the model's settings, and OK writes them back.</summary>
	[Execute((long) Commands.ToolsOptions)]
	protected void ToolsOptions(CommandArgs args)
	{
		using (OptionsForm form = new OptionsForm())
		{
			form.LoadSettings(GetModel());
			DialogHelper.ShowDialog(form, this);
		}
	}

	[Execute((long) Commands.FileExit)]
	protected void FileExit(CommandArgs args)
	{
		if (SaveChangesFirst())
			Close(true);
	}

	// The planning wizards: each opens on the data of the main window's model.
	[Execute((long) Commands.ToolsWeeklyPlanningWizard)]
	protected void ToolsWeeklyPlanningWizard(CommandArgs args)
	{
		// The week planned starts on Monday, as the week schedule's does.
		new TimesheetForm(GetModel(), DateTime.Today, DayOfWeek.Monday).Show();
	}

	[Execute((long) Commands.ToolsDailyPlanningWizard)]
	protected void ToolsDailyPlanningWizard(CommandArgs args)
	{
		new DateRangeForm(GetModel(), this, DateTime.Today, DateTime.Today).Show();
	}

	[Execute((long) Commands.ToolsProjectCaptureWizard)]
	protected void ToolsProjectCaptureWizard(CommandArgs args)
	{
		// The wizard captures the tasks of the project chosen in the projects window (none chosen: the model's current project).
		ToolbarHostForm2 projects = ActiveMdiChild as ToolbarHostForm2;
		RecordGridChildView view = projects != null ? projects.GetView() as RecordGridChildView : null;
		GridRecord project = view != null ? view.GetGrid().GetSelectedRecord(false) : null;
		new CloneDatabaseForm(GetModel(), project != null ? project.RecordId : null).Show();
	}

	[Execute((long) Commands.ToolsGettingStartedWizard)]
	protected void ToolsGettingStartedWizard(CommandArgs args)
	{
		new WizardForm(GetModel(), null, this).Show();
	}

	private SearchResultsForm findForm;

	/// <summary>
	/// The advanced find: one window, shown again (with the focus on the text to find) when it is
	/// open already; its results are shown and opened through this window.
	/// </summary>
	[Execute((long) Commands.EditAdvancedFind)]
	protected void EditAdvancedFind(CommandArgs args)
	{
		if (findForm == null || findForm.IsDisposed)
		{
			findForm = new SearchResultsForm();
			findForm.SetContext(GetModel(), this);
			findForm.Show();
		}
		findForm.FocusSearch();
	}

	#endregion
}
