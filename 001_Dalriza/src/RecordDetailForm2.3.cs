/*
 * A tabbed detail form for a single record, selected by the id passed to the constructor. The
 * constructor builds the controls, sets a filter on that id, registers the main table and then
 * runs the shared initialization. InitializeFormControls maps ten embedded pages to tab indices 0
 * to 9. Commands go first to a router shared by every instance of this form and fall back to the
 * base form. The nested OwnerFormBase lets each embedded page reach this form and its record
 * through InformationForm.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Command;
using Dalriza.Record;

public class RecordDetailForm2 : DependentInformationForm
{
	#region Class Members
	/// <summary>
	/// Static, so one router serves all instances; it is keyed on this form type and handles the
	/// methods marked with CommandId.
	/// </summary>
	private static readonly CommandRouter commandRouter = new CommandRouter(typeof(RecordDetailForm2), null, null);
	#endregion
	#region Form Variables
	private System.ComponentModel.IContainer components;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
	private System.Windows.Forms.Panel fillPanel;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
	private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
	// Tab pages
	private PhoneBase mainInfoTabPage;
	private PhoneBase baselineTabPage;
	private PhoneBase purposeTabPage;
	private PhoneBase visionTabPage;
	private PhoneBase resultsTabPage;
	private PhoneBase strategyTabPage;
	private PhoneBase resourcesTabPage;
	private PhoneBase contactsTabPage;
	private PhoneBase recordTabPage;
	private PhoneBase summaryTabPage;
	// Embedded Forms
	private MainInfoPanel mainInfoPanel;
	private BaselineGridPage baselineGridPage;
	private PurposePage purposePage;
	private VisionStatementEditor visionStatementEditor;
	private ResultGridPage resultGridPage;
	private StrategyPage strategyPage;
	private ProjectResourceEditor projectResourceEditor;
	private RecordGridForm contactsGridForm;
	private ProjectRecordPage projectRecordPage;
	private SummaryPanel summaryPanel;
	#endregion
	#region Form Constructors
	/// <summary>
	/// InitializeComponent runs first so every embedded page exists before the criteria, table
	/// registration and CommonInitialization run.
	/// </summary>
	public RecordDetailForm2(FormContext context, object recordId)
		: base(context)
	{
		InitializeComponent();

		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), recordId);
		DetailRecordCriteria = criteria;
		RegisterMainRecordTable(((DataSetBase)context.GetDatabase()).GetMainTable().GetTableName(), recordId);
		RequiresDatabaseClone = true;
		CommonInitialization();
	}
	#endregion
	#region Command Routing
	/// <summary>
	/// When the router does not handle a command, it passes to the base form.
	/// </summary>
	protected override bool RouteFormCommand(CustomerProfilePage command, CommandHandleCode handleCode, object cargo)
	{
		bool result = commandRouter.Route(this, command, handleCode, cargo);

		if (!result)
		{
			result = base.RouteFormCommand(command, handleCode, cargo);
		}

		return result;
	}

	public override long GetCommandContextId()
	{
		return 2000;
	}

	/// <summary>
	/// Acts only when a tool is attached and details are not enabled; it then marks the command
	/// handled so no other handler changes the tool's state.
	/// </summary>
	[CommandId(1503)]
	protected void UpdateMenuItemState(ContactDiscussionBase state)
	{
		if (state.GetTool() != null && !state.IsDetailsEnabled())
		{
			state.SetHandled(true);
			// Enabled depends on the current record as returned by HasMasterForm.
			state.GetTool().Enabled = Document.jqv(HasMasterForm());
		}
	}
	#endregion
	#region Form Overrides
	protected override void InitializeFormControls()
	{
		// Menus are added before the tabs are registered, and the base call comes last, after the
		// active tab is set.
		AddStandardMenus(true, -1, true, true, false, true);

		// Indices 0 to 9 follow the order in which InitializeComponent adds the tab pages to
		// tabStrip.
		RegisterTab(0, mainInfoPanel);
		RegisterTab(1, baselineGridPage);
		RegisterTab(2, purposePage);
		RegisterTab(3, visionStatementEditor);
		RegisterTab(4, resultGridPage);
		RegisterTab(5, strategyPage);
		RegisterTab(6, projectResourceEditor);
		RegisterTab(7, contactsGridForm);
		RegisterTab(8, projectRecordPage);
		RegisterTab(9, summaryPanel);

		SetActiveTab(mainInfoPanel);

		base.InitializeFormControls();
	}

	protected override void UpdateCaption()
	{
		string currentCaption = CurrentCaption;
		string caption = null;
		caption = string.Concat(mainInfoPanel.GetCaption(), StringDecoder.DecodeString(""));
		// Text is set only when the caption has changed.
		if (currentCaption != caption)
		{
			this.Text = caption;
		}
		base.UpdateCaption();
	}

	public string GetTabCaption()
	{
		return mainInfoPanel.GetCaption();
	}
	#endregion
	#region Base Form Properties
	protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
	{
		get { return toolbarsManager; }
	}

	protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar
	{
		get { return statusBar; }
	}

	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
	{
		get { return tabStrip; }
	}

	protected override int ApplicationFormId
	{
		get { return 20; }
	}

	/// <summary>
	/// The cast lets a null Record through, but throws if Record holds any type other than
	/// Project3.
	/// </summary>
	protected Project3 HasMasterForm()
	{
		return (Project3)Record;
	}

	protected void SetCurrentRecord(Project3 project)
	{
		Record = project;
	}
	#endregion
	#region Dispose
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	#endregion
	#region Layout
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		UltraToolbar mainMenuToolbar = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		PopupMenuTool menuToolInBar = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
		UltraToolbar firstToolbar = new UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		UltraToolbar secondToolbar = new UltraToolbar(StringDecoder.DecodeString("\u001C5(7;.\u000E5568;("));
		PopupMenuTool menuTool = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
		ButtonTool buttonToolInMenu = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
		ButtonTool buttonTool = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.fillPanel = new System.Windows.Forms.Panel();
		this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.mainInfoTabPage = new PhoneBase();
		this.mainInfoPanel = new MainInfoPanel();
		this.baselineTabPage = new PhoneBase();
		this.baselineGridPage = new BaselineGridPage();
		this.purposeTabPage = new PhoneBase();
		this.purposePage = new PurposePage();
		this.visionTabPage = new PhoneBase();
		this.visionStatementEditor = new VisionStatementEditor();
		this.resultsTabPage = new PhoneBase();
		this.resultGridPage = new ResultGridPage();
		this.strategyTabPage = new PhoneBase();
		this.strategyPage = new StrategyPage();
		this.resourcesTabPage = new PhoneBase();
		this.projectResourceEditor = new ProjectResourceEditor();
		this.contactsTabPage = new PhoneBase();
		this.contactsGridForm = new RecordGridForm();
		this.recordTabPage = new PhoneBase();
		this.projectRecordPage = new ProjectRecordPage();
		this.summaryTabPage = new PhoneBase();
		this.summaryPanel = new SummaryPanel();
		this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
		this.fillPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit();
		this.tabStrip.SuspendLayout();
		this.mainInfoTabPage.SuspendLayout();
		this.baselineTabPage.SuspendLayout();
		this.purposeTabPage.SuspendLayout();
		this.visionTabPage.SuspendLayout();
		this.resultsTabPage.SuspendLayout();
		this.strategyTabPage.SuspendLayout();
		this.resourcesTabPage.SuspendLayout();
		this.contactsTabPage.SuspendLayout();
		this.recordTabPage.SuspendLayout();
		this.summaryTabPage.SuspendLayout();
		this.SuspendLayout();
		//
		// toolbarsManager
		//
		this.toolbarsManager.DesignerFlags = 1;
		this.toolbarsManager.DockWithinContainer = this;
		this.toolbarsManager.ShowFullMenusDelay = 500;
		mainMenuToolbar.DockedColumn = 0;
		mainMenuToolbar.DockedRow = 0;
		mainMenuToolbar.IsMainMenuBar = true;
		mainMenuToolbar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		mainMenuToolbar.Tools.AddRange(new ToolBase[] { menuToolInBar });
		firstToolbar.DockedColumn = 0;
		firstToolbar.DockedRow = 1;
		firstToolbar.Text = StringDecoder.DecodeString("\t.;4>;(>z\u000E5568;(");
		secondToolbar.DockedColumn = 1;
		secondToolbar.DockedRow = 1;
		secondToolbar.Text = StringDecoder.DecodeString("");
		this.toolbarsManager.Toolbars.AddRange(new UltraToolbar[] { mainMenuToolbar, firstToolbar, secondToolbar });
		menuTool.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
		menuTool.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		menuTool.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		menuTool.Tools.AddRange(new ToolBase[] { buttonToolInMenu });
		buttonTool.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		this.toolbarsManager.Tools.AddRange(new ToolBase[] { menuTool, buttonTool });
		//
		// fillPanel
		//
		this.fillPanel.Controls.Add(this.tabStrip);
		this.fillPanel.Cursor = System.Windows.Forms.Cursors.Default;
		this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.fillPanel.Location = new System.Drawing.Point(0, 71);
		this.fillPanel.Name = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		this.fillPanel.Size = new System.Drawing.Size(688, 397);
		this.fillPanel.TabIndex = 0;
		//
		// tabStrip
		//
		this.tabStrip.AutoSetFocusOnClick = true;
		this.tabStrip.Controls.Add(this.mainInfoTabPage);
		this.tabStrip.Controls.Add(this.baselineTabPage);
		this.tabStrip.Controls.Add(this.purposeTabPage);
		this.tabStrip.Controls.Add(this.visionTabPage);
		this.tabStrip.Controls.Add(this.resultsTabPage);
		this.tabStrip.Controls.Add(this.strategyTabPage);
		this.tabStrip.Controls.Add(this.resourcesTabPage);
		this.tabStrip.Controls.Add(this.contactsTabPage);
		this.tabStrip.Controls.Add(this.recordTabPage);
		this.tabStrip.Controls.Add(this.summaryTabPage);
		this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabStrip.Location = new System.Drawing.Point(0, 0);
		this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.tabStrip.Renderer = tabStripRenderer;
		this.tabStrip.Size = new System.Drawing.Size(688, 397);
		this.tabStrip.TabIndex = 0;
		//
		// mainInfoTabPage
		//
		this.mainInfoTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.mainInfoTabPage.Controls.Add(this.mainInfoPanel);
		this.mainInfoTabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
		this.mainInfoTabPage.Location = new System.Drawing.Point(0, 22);
		this.mainInfoTabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		this.mainInfoTabPage.Size = new System.Drawing.Size(688, 375);
		this.mainInfoTabPage.TabIndex = 0;
		this.mainInfoTabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		//
		// mainInfoPanel
		//
		this.mainInfoPanel.IsDetailsEnabled(true);
		this.mainInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainInfoPanel.InformationForm = null;
		this.mainInfoPanel.Location = new System.Drawing.Point(0, 0);
		this.mainInfoPanel.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		this.mainInfoPanel.Size = new System.Drawing.Size(688, 375);
		this.mainInfoPanel.TabIndex = 1;
		//
		// baselineTabPage
		//
		this.baselineTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.baselineTabPage.Controls.Add(this.baselineGridPage);
		this.baselineTabPage.Key = StringDecoder.DecodeString("\t.;1?256>?()\n;=?");
		this.baselineTabPage.Location = new System.Drawing.Point(388, 131);
		this.baselineTabPage.Name = StringDecoder.DecodeString("7\t.;1?256>?()\u000E;8\t.(3*\n;=?");
		this.baselineTabPage.Size = new System.Drawing.Size(648, 278);
		this.baselineTabPage.TabIndex = 1;
		this.baselineTabPage.Text = StringDecoder.DecodeString("\t.;1?256>?()");
		//
		// baselineGridPage
		//
		this.baselineGridPage.IsDetailsEnabled(true);
		this.baselineGridPage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.baselineGridPage.InformationForm = null;
		this.baselineGridPage.Location = new System.Drawing.Point(0, 0);
		this.baselineGridPage.Name = StringDecoder.DecodeString("7\t.;1?256>?()\n;=?");
		this.baselineGridPage.Size = new System.Drawing.Size(648, 278);
		this.baselineGridPage.TabIndex = 2;
		//
		// purposeTabPage
		//
		this.purposeTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.purposeTabPage.Controls.Add(this.purposePage);
		this.purposeTabPage.Key = StringDecoder.DecodeString("\u001580?9.3,?)\n;=?");
		this.purposeTabPage.Location = new System.Drawing.Point(388, 131);
		this.purposeTabPage.Name = StringDecoder.DecodeString("7\u001580?9.3,?)\u000E;8\t.(3*\n;=?");
		this.purposeTabPage.Size = new System.Drawing.Size(648, 278);
		this.purposeTabPage.TabIndex = 2;
		this.purposeTabPage.Text = StringDecoder.DecodeString("\u001580?9.3,?)");
		//
		// purposePage
		//
		this.purposePage.IsDetailsEnabled(true);
		this.purposePage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.purposePage.InformationForm = null;
		this.purposePage.Location = new System.Drawing.Point(0, 0);
		this.purposePage.Name = StringDecoder.DecodeString("7\u001580?9.3,?)\n;=?");
		this.purposePage.Size = new System.Drawing.Size(648, 278);
		this.purposePage.TabIndex = 3;
		//
		// visionTabPage
		//
		this.visionTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.visionTabPage.Controls.Add(this.visionStatementEditor);
		this.visionTabPage.Key = StringDecoder.DecodeString("\u000C3)354\n;=?");
		this.visionTabPage.Location = new System.Drawing.Point(388, 131);
		this.visionTabPage.Name = StringDecoder.DecodeString("7\u000C3)354\u000E;8\t.(3*\n;=?");
		this.visionTabPage.Size = new System.Drawing.Size(648, 278);
		this.visionTabPage.TabIndex = 3;
		this.visionTabPage.Text = StringDecoder.DecodeString("\u000C3)354");
		//
		// visionStatementEditor
		//
		this.visionStatementEditor.IsDetailsEnabled(true);
		this.visionStatementEditor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.visionStatementEditor.InformationForm = null;
		this.visionStatementEditor.Location = new System.Drawing.Point(0, 0);
		this.visionStatementEditor.Name = StringDecoder.DecodeString("7\u000C3)354\n;=?");
		this.visionStatementEditor.Size = new System.Drawing.Size(648, 278);
		this.visionStatementEditor.TabIndex = 5;
		//
		// resultsTabPage
		//
		this.resultsTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.resultsTabPage.Controls.Add(this.resultGridPage);
		this.resultsTabPage.Key = StringDecoder.DecodeString("\u00083)1)\n;=?");
		this.resultsTabPage.Location = new System.Drawing.Point(388, 131);
		this.resultsTabPage.Name = StringDecoder.DecodeString("7\u00083)1)\u000E;8\t.(3*\n;=?");
		this.resultsTabPage.Size = new System.Drawing.Size(648, 278);
		this.resultsTabPage.TabIndex = 4;
		this.resultsTabPage.Text = StringDecoder.DecodeString("\u00083)1)");
		//
		// resultGridPage
		//
		this.resultGridPage.IsDetailsEnabled(true);
		this.resultGridPage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.resultGridPage.InformationForm = null;
		this.resultGridPage.Location = new System.Drawing.Point(0, 0);
		this.resultGridPage.Name = StringDecoder.DecodeString("7\u00083)1)\n;=?");
		this.resultGridPage.Size = new System.Drawing.Size(648, 278);
		this.resultGridPage.TabIndex = 6;
		//
		// strategyTabPage
		//
		this.strategyTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.strategyTabPage.Controls.Add(this.strategyPage);
		this.strategyTabPage.Key = StringDecoder.DecodeString("\t.(;.?=#\n;=?");
		this.strategyTabPage.Location = new System.Drawing.Point(388, 131);
		this.strategyTabPage.Name = StringDecoder.DecodeString("7\t.(;.?=#\u000E;8\t.(3*\n;=?");
		this.strategyTabPage.Size = new System.Drawing.Size(648, 278);
		this.strategyTabPage.TabIndex = 5;
		this.strategyTabPage.Text = StringDecoder.DecodeString("\t.(;.?=#");
		//
		// strategyPage
		//
		this.strategyPage.IsDetailsEnabled(true);
		this.strategyPage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.strategyPage.InformationForm = null;
		this.strategyPage.Location = new System.Drawing.Point(0, 0);
		this.strategyPage.Name = StringDecoder.DecodeString("7\t.(;.?=#\n;=?");
		this.strategyPage.Size = new System.Drawing.Size(648, 278);
		this.strategyPage.TabIndex = 4;
		//
		// resourcesTabPage
		//
		this.resourcesTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.resourcesTabPage.Controls.Add(this.projectResourceEditor);
		this.resourcesTabPage.Key = StringDecoder.DecodeString("\u000E?;7\n;=?");
		this.resourcesTabPage.Location = new System.Drawing.Point(388, 131);
		this.resourcesTabPage.Name = StringDecoder.DecodeString("7\u000E?;7\u000E;8\t.(3*\n;=?");
		this.resourcesTabPage.Size = new System.Drawing.Size(648, 278);
		this.resourcesTabPage.TabIndex = 6;
		this.resourcesTabPage.Text = StringDecoder.DecodeString("\u000E?;7");
		//
		// projectResourceEditor
		//
		this.projectResourceEditor.IsDetailsEnabled(true);
		this.projectResourceEditor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.projectResourceEditor.InformationForm = null;
		this.projectResourceEditor.Location = new System.Drawing.Point(0, 0);
		this.projectResourceEditor.Name = StringDecoder.DecodeString("7\u000E?;7\n;=?");
		this.projectResourceEditor.Size = new System.Drawing.Size(648, 278);
		this.projectResourceEditor.TabIndex = 7;
		//
		// contactsTabPage
		//
		this.contactsTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.contactsTabPage.Controls.Add(this.contactsGridForm);
		this.contactsTabPage.Key = StringDecoder.DecodeString("\u001954.;9.)\n;=?");
		this.contactsTabPage.Location = new System.Drawing.Point(388, 131);
		this.contactsTabPage.Name = StringDecoder.DecodeString("7\u001954.;9.)\u000E;8\t.(3*\n;=?");
		this.contactsTabPage.Size = new System.Drawing.Size(648, 278);
		this.contactsTabPage.TabIndex = 7;
		this.contactsTabPage.Text = StringDecoder.DecodeString("\u001954.;9.)");
		//
		// contactsGridForm
		//
		this.contactsGridForm.IsDetailsEnabled(true);
		this.contactsGridForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contactsGridForm.InformationForm = null;
		this.contactsGridForm.Location = new System.Drawing.Point(0, 0);
		this.contactsGridForm.Name = StringDecoder.DecodeString("7\u001954.;9.)\n;=?");
		this.contactsGridForm.Size = new System.Drawing.Size(648, 278);
		this.contactsGridForm.TabIndex = 10;
		//
		// recordTabPage
		//
		this.recordTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.recordTabPage.Controls.Add(this.projectRecordPage);
		this.recordTabPage.Key = StringDecoder.DecodeString("\u0013))/?)\n;=?");
		this.recordTabPage.Location = new System.Drawing.Point(388, 131);
		this.recordTabPage.Name = StringDecoder.DecodeString("7\u0013))/?)\u000E;8\t.(3*\n;=?");
		this.recordTabPage.Size = new System.Drawing.Size(648, 278);
		this.recordTabPage.TabIndex = 8;
		this.recordTabPage.Text = StringDecoder.DecodeString("\u0013))/?)");
		//
		// projectRecordPage
		//
		this.projectRecordPage.IsDetailsEnabled(true);
		this.projectRecordPage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.projectRecordPage.InformationForm = null;
		this.projectRecordPage.Location = new System.Drawing.Point(0, 0);
		this.projectRecordPage.Name = StringDecoder.DecodeString("7\u0013))/?)\n;=?");
		this.projectRecordPage.Size = new System.Drawing.Size(648, 278);
		this.projectRecordPage.TabIndex = 8;
		//
		// summaryTabPage
		//
		this.summaryTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.summaryTabPage.Controls.Add(this.summaryPanel);
		this.summaryTabPage.Key = StringDecoder.DecodeString("\u001E?.;36)\n;=?");
		this.summaryTabPage.Location = new System.Drawing.Point(388, 131);
		this.summaryTabPage.Name = StringDecoder.DecodeString("7\u001E?.;36)\u000E;8\t.(3*\n;=?");
		this.summaryTabPage.Size = new System.Drawing.Size(648, 278);
		this.summaryTabPage.TabIndex = 9;
		this.summaryTabPage.Text = StringDecoder.DecodeString("\u001E?.;36)");
		//
		// summaryPanel
		//
		this.summaryPanel.IsDetailsEnabled(true);
		this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.summaryPanel.InformationForm = null;
		this.summaryPanel.Location = new System.Drawing.Point(0, 0);
		this.summaryPanel.Name = StringDecoder.DecodeString("7\u001E?.;36)\n;=?");
		this.summaryPanel.Size = new System.Drawing.Size(648, 278);
		this.summaryPanel.TabIndex = 9;
		//
		// leftDockArea
		//
		this.leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.leftDockArea.Location = new System.Drawing.Point(0, 71);
		this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.leftDockArea.Size = new System.Drawing.Size(0, 397);
		this.leftDockArea.ToolbarsManager = this.toolbarsManager;
		//
		// rightDockArea
		//
		this.rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.rightDockArea.Location = new System.Drawing.Point(688, 71);
		this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.rightDockArea.Size = new System.Drawing.Size(0, 397);
		this.rightDockArea.ToolbarsManager = this.toolbarsManager;
		//
		// topDockArea
		//
		this.topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.topDockArea.Location = new System.Drawing.Point(0, 0);
		this.topDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.topDockArea.Size = new System.Drawing.Size(688, 71);
		this.topDockArea.ToolbarsManager = this.toolbarsManager;
		//
		// bottomDockArea
		//
		this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location = new System.Drawing.Point(0, 468);
		this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size = new System.Drawing.Size(688, 0);
		this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
		//
		// statusBar
		//
		this.statusBar.Location = new System.Drawing.Point(0, 468);
		this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this.statusBar.Size = new System.Drawing.Size(688, 23);
		this.statusBar.TabIndex = 5;
		this.statusBar.Text = StringDecoder.DecodeString("");
		//
		// RecordDetailForm2
		//
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(688, 491);
		this.Controls.Add(this.fillPanel);
		this.Controls.Add(this.leftDockArea);
		this.Controls.Add(this.rightDockArea);
		this.Controls.Add(this.topDockArea);
		this.Controls.Add(this.bottomDockArea);
		this.Controls.Add(this.statusBar);
		this.MinimumSize = new System.Drawing.Size(696, 528);
		this.Name = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7");
		this.Text = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7");
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
		this.fillPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.tabStrip)).EndInit();
		this.tabStrip.ResumeLayout(false);
		this.mainInfoTabPage.ResumeLayout(false);
		this.baselineTabPage.ResumeLayout(false);
		this.purposeTabPage.ResumeLayout(false);
		this.visionTabPage.ResumeLayout(false);
		this.resultsTabPage.ResumeLayout(false);
		this.strategyTabPage.ResumeLayout(false);
		this.resourcesTabPage.ResumeLayout(false);
		this.contactsTabPage.ResumeLayout(false);
		this.recordTabPage.ResumeLayout(false);
		this.summaryTabPage.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion
	#region Embedded Form Base
	/// <summary>
	/// A base for pages hosted in this form; InformationForm must refer to a RecordDetailForm2
	/// before either accessor is called.
	/// </summary>
	public class OwnerFormBase : DetailRecordControl
	{
		public OwnerFormBase()
		{
		}

		protected RecordDetailForm2 IsDetailsEnabled()
		{
			return (RecordDetailForm2)InformationForm;
		}

		protected Project3 GetInformationForm()
		{
			// InitializeComponent sets InformationForm to null on every page, so this throws until
			// InformationForm has been assigned.
			return (Project3)IsDetailsEnabled().Record;
		}
	}
	#endregion
}
