/*
 * Shows and edits one GoalDream record on a form with seven tabs, a two-row toolbar area and a
 * status bar. The constructor first builds the layout in InitializeComponent. It then sets a
 * selection filter keyed on the starting record, registers the dreams table for that record and
 * asks for a cloned database before calling CommonInitialization. InitializeFormControls adds the
 * standard menus, registers each tab control under keys 0 to 6 and activates the first tab.
 * Commands go first to a static handler built from this type and fall back to the base form only
 * when that handler declines.
 */
using System.ComponentModel;
using System.Drawing;
using Dalriza.Record;
using System.Windows.Forms;
using System.Media;
using Dalriza.Command;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using TXTextControl;

public class MainForm : DependentInformationForm
	{
	#region Class Definitions

	/// <summary>
	/// Typed base for controls hosted on this form: it casts the host form to MainForm and the
	/// host's Record to GoalDream. While InformationForm is null, as the designer leaves the tab
	/// controls, GetMainForm returns null and GetRecord throws a NullReferenceException.
	/// </summary>
	public class MainFormPart : DetailRecordControl
		{
		protected MainForm GetMainForm
			{
			// The explicit cast throws InvalidCastException if the control is hosted by any form
			// other than a MainForm.
			get { return (MainForm) InformationForm; }
			}

		protected GoalDream GetRecord
			{
			// Reads the record through the form's own GetRecord rather than a copy, so it always
			// reflects the form's current Record.
			get { return (GoalDream) GetMainForm.Record; }
			}
		}

	#endregion
	#region Fields
	/// <summary>
	/// One handler shared by every MainForm instance; the static constructor assigns it before the
	/// first instance exists.
	/// </summary>
	private static AttributeCommandHandler Behavior;

	/// <summary>
	/// Owns toolbarsManager, which is created with this container, so disposing the container in
	/// Dispose also disposes the manager.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	private UltraToolbarsManager toolbarsManager;
	private System.Windows.Forms.Panel mainPanel;
	/// <summary>
	/// The seven tab controls are each placed on one page and registered in InitializeFormControls
	/// under keys 0 to 6, in field order.
	/// </summary>
	private DreamGoalForm PrimaryTab;
	private ExperienceDetailsControl SecondaryTab;
	private ThirdTabForm ThirdTab;
	private FourthTabForm FourthTab;
	private DreamStrategyForm FifthTab;
	private RecordGridControl SixthTab;
	private DreamMetricsForm SeventhTab;
	private UltraToolbarsDockArea LeftDockArea;
	private UltraToolbarsDockArea RightDockArea;
	private UltraToolbarsDockArea TopDockArea;
	private UltraToolbarsDockArea BottomDockArea;
	private UltraStatusBar statusBar;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage PrimaryTabPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage SecondaryTabPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage ThirdTabPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage FourthTabPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage FifthTabPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage SixthTabPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage SeventhTabPage;
	#endregion
	#region Static Members
	/// <summary>
	/// Runs once per process. It builds the command table from the MainForm type and passes null
	/// for both the MethodInvokeHandler and the AttributeCommandHandler arguments.
	/// </summary>
	static MainForm ()
		{
		Behavior = new AttributeCommandHandler(typeof (MainForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
		}
	#endregion
	#region Constructors

	/// <summary>
	/// The order matters: the designer controls must exist before anything registers them, and the
	/// criteria and main table must be set before CommonInitialization runs. isAdd is passed
	/// straight to the base form.
	/// </summary>
	public MainForm (ViewContext FormParent,
	                 object StartingRecord, bool isAdd = false)
		: base (FormParent, isAdd)
		{
		InitializeComponent ();
		RecordSelectCriteria criteria = new RecordSelectCriteria (true);
		// Adds one filter from two decoded string arguments, with StartingRecord as the compared
		// value.
		criteria.AddFilter (StringDecoder.DecodeString ("\u001E(?;7\u0013>"), StringDecoder.DecodeString ("g"), StartingRecord);
		DetailRecordCriteria = criteria;
		// Casts FormParent.Database to DataSetBase, so a parent whose database is of another type
		// fails here with InvalidCastException.
		RegisterMainRecordTable (((DataSetBase) FormParent.Database).TableOf (DataSetBase.RecordType.DreamsTable), StartingRecord);
		RequiresDatabaseClone = true;
		CommonInitialization ();
		}

	#endregion

	#region Command Routing
	/// <summary>
	/// Attribute-declared commands on MainForm take priority. The base form sees a command only
	/// when Behavior.Handle returns false, so the same command is never handled by both.
	/// </summary>
	public override bool RouteCommand (CommandArgs Command, CommandHandleCode HandleCode, object Parameter)
		{
		bool Handled = Behavior.Handle (this, Command, HandleCode, Parameter);
		if (!Handled)
			Handled = base.RouteCommand (Command, HandleCode, Parameter);
		return Handled;
		}
	#endregion

	#region Initialization Methods
	protected override void InitializeFormControls ()
		{
		// The flag and index arguments are passed as they stand; their effect lies in the base
		// form's AddStandardMenus.
		AddStandardMenus (false, -1, true, true, false, true);

		// Keys 0 to 6 follow the order in which the pages are added to tabStrip and their page
		// TabIndex values 0 to 6. Reordering one list without the other pairs keys with the wrong
		// pages.
		RegisterTab (0L, PrimaryTab);
		RegisterTab (1L, SecondaryTab);
		RegisterTab (2L, ThirdTab);
		RegisterTab (3L, FourthTab);
		RegisterTab (4L, FifthTab);
		RegisterTab (5L, SixthTab);
		RegisterTab (6L, SeventhTab);

		// Sets the starting tab before the base initialization runs.
		SetActiveTab (PrimaryTab);
		
		base.InitializeFormControls ();
		}
	#endregion

	#region Operational Methods
	/// <summary>
	/// Builds "record name - document name". For example, Name "Run a marathon" and DocumentName
	/// "Plans" give "Run a marathon - Plans". A null Name formats as empty and gives " - Plans".
	/// Text is assigned only when the new caption differs from CurrentCaption, but the base
	/// UpdateCaption runs either way.
	/// </summary>
	protected override void UpdateCaption ()
		{
		string OldCaption = CurrentCaption;
		string NewCaption = string.Format ("{0} - {1}", GetRecord.Name, Document.DocumentName);
		if (OldCaption != NewCaption)
			this.Text = NewCaption;
		base.UpdateCaption ();
		}
	#endregion

	#region Cleanup methods
	/// <summary>
	/// Disposes the designer container only on explicit disposal, not from a finalizer, and always
	/// passes the call on to the base form.
	/// </summary>
	protected override void Dispose (bool disposing)
		{
		if (disposing && components!=null)
			{
			components.Dispose ();
			}
		base.Dispose (disposing);
		}
	#endregion

	#region Accessor Methods
	/// <summary>
	/// Returns the record's Name whichever tab is active.
	/// </summary>
	public string ActiveTabName
		{
		get { return GetRecord.Name; }
		}

	protected override UltraToolbarsManager ToolbarsManager
		{
		get { return toolbarsManager; }
		}

	protected override UltraStatusBar StatusBar
		{
		get { return statusBar; }
		}

	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
		{
		get { return tabStrip; }
		}

	/// <summary>
	/// Constant 60 for every instance of this form.
	/// </summary>
	protected override int ApplicationFormId
		{
		get { return 60; }
		}

	protected GoalDream GetRecord
		{
		// Throws InvalidCastException if Record holds anything other than a GoalDream, and it
		// affects every caller, including MainFormPart.GetRecord and UpdateCaption.
		get { return (GoalDream) Record; }
		}

	/// <summary>
	/// Typed setter that keeps Record a GoalDream, so GetRecord's cast holds.
	/// </summary>
	protected void SetRecord (GoalDream value)
		{
		Record = value;
		}
	#endregion

	#region Designer Generated Code

    /// <summary>
    /// Designer layout. Each BeginInit and SuspendLayout here is paired with an EndInit or
    /// ResumeLayout(false) at the end, so properties can be set without repeated layout passes.
    /// </summary>
    private void InitializeComponent ()
    {
        //
        // Required for Windows Form Designer support
        //
        components = new System.ComponentModel.Container ();

        // The two toolbars get decoded keys, and the same decoded strings become their Text
        // further down.
        UltraToolbar MainMenuBar = new UltraToolbar (StringDecoder.DecodeString ("\u0017;34\u0017?4/"));
        UltraToolbar RecordButtonsToolbar = new UltraToolbar (StringDecoder.DecodeString ("\t.;4>;(>\u000E5568;("));

        ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        // Passing components registers the manager with the container that Dispose releases.
        this.toolbarsManager = new UltraToolbarsManager (this.components);
        this.mainPanel = new System.Windows.Forms.Panel ();
        this.PrimaryTab = new DreamGoalForm ();
        this.SeventhTab = new DreamMetricsForm ();
        this.SixthTab = new RecordGridControl ();
        this.FifthTab = new DreamStrategyForm ();
        this.FourthTab = new FourthTabForm ();
        this.ThirdTab = new ThirdTabForm ();
        this.SecondaryTab = new ExperienceDetailsControl ();
        this.LeftDockArea = new UltraToolbarsDockArea ();
        this.RightDockArea = new UltraToolbarsDockArea ();
        this.TopDockArea = new UltraToolbarsDockArea ();
        this.BottomDockArea = new UltraToolbarsDockArea ();
        this.statusBar = new UltraStatusBar ();
        this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip ();
        this.PrimaryTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage ();
        this.SecondaryTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage ();
        this.ThirdTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage ();
        this.FourthTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage ();
        this.FifthTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage ();
        this.SixthTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage ();
        this.SeventhTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage ();
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit ();
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit ();
        // Layout is suspended on the strip, every page and the form itself; each one is resumed at
        // the end of this method.
        this.tabStrip.SuspendLayout ();
        this.PrimaryTabPage.SuspendLayout ();
        this.SecondaryTabPage.SuspendLayout ();
        this.ThirdTabPage.SuspendLayout ();
        this.FourthTabPage.SuspendLayout ();
        this.FifthTabPage.SuspendLayout ();
        this.SixthTabPage.SuspendLayout ();
        this.SeventhTabPage.SuspendLayout ();
        this.SuspendLayout ();
        // 
        // toolbarsManager
        // 
        this.toolbarsManager.DesignerFlags = 1;
        // Toolbars dock within this form, which holds the four dock areas linked to this manager
        // below.
        this.toolbarsManager.DockWithinContainer = this;
        this.toolbarsManager.ShowFullMenusDelay = 500;
        // The main menu goes in docked row 0 and the record buttons toolbar in row 1, both at
        // column 0.
        MainMenuBar.DockedColumn = 0;
        MainMenuBar.DockedRow = 0;
        MainMenuBar.IsMainMenuBar = true;
        MainMenuBar.Text = StringDecoder.DecodeString ("\u0017;34\u0017?4/");
        RecordButtonsToolbar.DockedColumn = 0;
        RecordButtonsToolbar.DockedRow = 1;
        RecordButtonsToolbar.Text = StringDecoder.DecodeString ("\t.;4>;(>\u000E5568;(");
        this.toolbarsManager.Toolbars.AddRange (new UltraToolbar[] {
        MainMenuBar,
        RecordButtonsToolbar});
        // 
        // mainPanel
        // 
        this.mainPanel.Cursor = System.Windows.Forms.Cursors.Default;
        // The panel fills the space between the 42-pixel top dock area and the 23-pixel status
        // bar: 483 - 42 - 23 = 418, matching its height and its start at y 42.
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point (0, 42);
        this.mainPanel.Name = StringDecoder.DecodeString ("\u001E(?;7\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.mainPanel.Size = new System.Drawing.Size (768, 418);
        this.mainPanel.TabIndex = 0;
        // 
        // PrimaryTab
        // 
        this.PrimaryTab.IsDetailsEnabled = true;
        this.PrimaryTab.Dock = System.Windows.Forms.DockStyle.Fill;
        // Left null here and in each tab below; MainFormPart's accessors depend on it being set
        // before use.
        this.PrimaryTab.InformationForm = null;
        this.PrimaryTab.Location = new System.Drawing.Point (0, 0);
        this.PrimaryTab.Name = StringDecoder.DecodeString ("7\u001D?4?(;6\n;=?");
        // 768x396 matches PrimaryTabPage's size, while the other tabs use 528x300 like their
        // pages; Dock Fill resizes each one to its page anyway.
        this.PrimaryTab.Size = new System.Drawing.Size (768, 396);
        this.PrimaryTab.TabIndex = 1;
        // 
        // SeventhTab
        // 
        ((DetailRecordControl) this.SeventhTab).IsDetailsEnabled = true;
        this.SeventhTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SeventhTab.InformationForm = null;
        this.SeventhTab.Location = new System.Drawing.Point (0, 0);
        this.SeventhTab.Name = StringDecoder.DecodeString ("7\u0017?.(39)\n;=?");
        this.SeventhTab.Size = new System.Drawing.Size (528, 300);
        // Tab controls take TabIndex values 1 to 7, each within its own page.
        this.SeventhTab.TabIndex = 7;
        // 
        // SixthTab
        // 
        this.SixthTab.IsDetailsEnabled = true;
        this.SixthTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SixthTab.InformationForm = null;
        this.SixthTab.Location = new System.Drawing.Point (0, 0);
        this.SixthTab.Name = StringDecoder.DecodeString ("7\u000E?;7\n;=?");
        this.SixthTab.Size = new System.Drawing.Size (528, 300);
        this.SixthTab.TabIndex = 6;
        // 
        // FifthTab
        // 
        this.FifthTab.IsDetailsEnabled = true;
        this.FifthTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FifthTab.InformationForm = null;
        this.FifthTab.Location = new System.Drawing.Point (0, 0);
        this.FifthTab.Name = StringDecoder.DecodeString ("7\u001D5;6)\n;=?");
        this.FifthTab.Size = new System.Drawing.Size (528, 300);
        this.FifthTab.TabIndex = 5;
        // 
        // FourthTab
        // 
        this.FourthTab.IsDetailsEnabled = true;
        this.FourthTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FourthTab.InformationForm = null;
        this.FourthTab.Location = new System.Drawing.Point (0, 0);
        this.FourthTab.Name = StringDecoder.DecodeString ("7\u00137*;9.\n;=?");
        this.FourthTab.Size = new System.Drawing.Size (528, 300);
        this.FourthTab.TabIndex = 4;
        // 
        // ThirdTab
        // 
        this.ThirdTab.IsDetailsEnabled = true;
        this.ThirdTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ThirdTab.InformationForm = null;
        this.ThirdTab.Location = new System.Drawing.Point (0, 0);
        this.ThirdTab.Name = StringDecoder.DecodeString ("7\n(39?\n;=?");
        this.ThirdTab.Size = new System.Drawing.Size (528, 300);
        this.ThirdTab.TabIndex = 3;
        // 
        // SecondaryTab
        // 
        this.SecondaryTab.IsDetailsEnabled = true;
        this.SecondaryTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SecondaryTab.InformationForm = null;
        this.SecondaryTab.Location = new System.Drawing.Point (0, 0);
        this.SecondaryTab.Name = StringDecoder.DecodeString ("7\u000C3)354\n;=?");
        this.SecondaryTab.Size = new System.Drawing.Size (528, 300);
        this.SecondaryTab.TabIndex = 2;
        // 
        // LeftDockArea
        // 
        this.LeftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.LeftDockArea.BackColor = System.Drawing.SystemColors.Control;
        // The left, right and bottom areas start with zero width or height and take space only if
        // a toolbar docks there.
        this.LeftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this.LeftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.LeftDockArea.Location = new System.Drawing.Point (0, 42);
        this.LeftDockArea.Name = StringDecoder.DecodeString ("\u0005\u001E(?;7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.LeftDockArea.Size = new System.Drawing.Size (0, 418);
        this.LeftDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // RightDockArea
        // 
        this.RightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.RightDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.RightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this.RightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.RightDockArea.Location = new System.Drawing.Point (768, 42);
        this.RightDockArea.Name = StringDecoder.DecodeString ("\u0005\u001E(?;7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.RightDockArea.Size = new System.Drawing.Size (0, 418);
        this.RightDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // TopDockArea
        // 
        this.TopDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.TopDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.TopDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this.TopDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.TopDockArea.Location = new System.Drawing.Point (0, 0);
        this.TopDockArea.Name = "m_TopIndicatorMargin";
        // The top area is 42 pixels tall, holding the two toolbar rows, and every Fill control
        // starts at y 42 below it.
        this.TopDockArea.Size = new System.Drawing.Size (768, 42);
        this.TopDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // BottomDockArea
        // 
        this.BottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.BottomDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.BottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this.BottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        // Placed at y 460, the same line as the status bar, since it has zero height.
        this.BottomDockArea.Location = new System.Drawing.Point (0, 460);
        this.BottomDockArea.Name = StringDecoder.DecodeString ("\u0005\u001E(?;7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.BottomDockArea.Size = new System.Drawing.Size (768, 0);
        this.BottomDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // statusBar
        // 
        this.statusBar.Location = new System.Drawing.Point (0, 460);
        // At y 460 and 23 pixels tall, the status bar ends exactly at the 483-pixel client height.
        this.statusBar.Name = StringDecoder.DecodeString ("7\t.;./)\u0018;(");
        this.statusBar.Size = new System.Drawing.Size (768, 23);
        this.statusBar.TabIndex = 5;
        this.statusBar.Text = "StatusBar";
        // 
        // tabStrip
        // 
        this.tabStrip.AutoSetFocusOnClick = true;
        // Pages are added in key order 0 to 6, matching the RegisterTab calls in
        // InitializeFormControls.
        this.tabStrip.Controls.Add (this.PrimaryTabPage);
        this.tabStrip.Controls.Add (this.SecondaryTabPage);
        this.tabStrip.Controls.Add (this.ThirdTabPage);
        this.tabStrip.Controls.Add (this.FourthTabPage);
        this.tabStrip.Controls.Add (this.FifthTabPage);
        this.tabStrip.Controls.Add (this.SixthTabPage);
        this.tabStrip.Controls.Add (this.SeventhTabPage);
        this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabStrip.Location = new System.Drawing.Point (0, 42);
        this.tabStrip.Name = StringDecoder.DecodeString ("7\u000E;8\t.(3*");
        // A renderer instance used only by this tab strip, created at the top of this method.
        this.tabStrip.Renderer = visualStudio2005ToolWindowTabStripRenderer1;
        // Same 768x418 area as mainPanel, since both fill the space left by the dock areas.
        this.tabStrip.Size = new System.Drawing.Size (768, 418);
        this.tabStrip.TabIndex = 0;
        // 
        // PrimaryTabPage
        // 
        this.PrimaryTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.PrimaryTabPage.Controls.Add (this.PrimaryTab);
        // Each page gets a decoded Key and Text, with a separately decoded Name, and Key is what
        // distinguishes the pages inside the strip.
        this.PrimaryTabPage.Key = StringDecoder.DecodeString ("\u001D?4?(;6\n;=?");
        // 22 + 396 = 418, so this page fills the strip below its 22-pixel tab row.
        this.PrimaryTabPage.Location = new System.Drawing.Point (0, 22);
        this.PrimaryTabPage.Name = StringDecoder.DecodeString ("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this.PrimaryTabPage.Size = new System.Drawing.Size (768, 396);
        this.PrimaryTabPage.TabIndex = 0;
        this.PrimaryTabPage.Text = StringDecoder.DecodeString ("\u001D?4?(;6");
        // 
        // SecondaryTabPage
        // 
        this.SecondaryTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.SecondaryTabPage.Controls.Add (this.SecondaryTab);
        this.SecondaryTabPage.Key = StringDecoder.DecodeString ("\u000C3)354\n;=?");
        // The remaining pages keep designer offsets of (120, 70) and size 528x300, unlike the
        // first page.
        this.SecondaryTabPage.Location = new System.Drawing.Point (120, 70);
        this.SecondaryTabPage.Name = StringDecoder.DecodeString ("7\u000C3)354\u000E;8\t.(3*\n;=?");
        this.SecondaryTabPage.Size = new System.Drawing.Size (528, 300);
        this.SecondaryTabPage.TabIndex = 1;
        this.SecondaryTabPage.Text = StringDecoder.DecodeString ("\u000C3)354");
        // 
        // ThirdTabPage
        // 
        this.ThirdTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.ThirdTabPage.Controls.Add (this.ThirdTab);
        this.ThirdTabPage.Key = StringDecoder.DecodeString ("\n(39?\n;=?");
        this.ThirdTabPage.Location = new System.Drawing.Point (120, 70);
        this.ThirdTabPage.Name = StringDecoder.DecodeString ("7\n(39?\u000E;8\t.(3*\n;=?");
        this.ThirdTabPage.Size = new System.Drawing.Size (528, 300);
        this.ThirdTabPage.TabIndex = 2;
        this.ThirdTabPage.Text = StringDecoder.DecodeString ("\n(39?");
        // 
        // FourthTabPage
        // 
        this.FourthTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.FourthTabPage.Controls.Add (this.FourthTab);
        this.FourthTabPage.Key = StringDecoder.DecodeString ("\u00137*;9.)\n;=?");
        this.FourthTabPage.Location = new System.Drawing.Point (120, 70);
        this.FourthTabPage.Name = StringDecoder.DecodeString ("7\u00137*;9.)\u000E;8\t.(3*\n;=?");
        this.FourthTabPage.Size = new System.Drawing.Size (528, 300);
        this.FourthTabPage.TabIndex = 3;
        this.FourthTabPage.Text = StringDecoder.DecodeString ("\u00137*;9.)");
        // 
        // FifthTabPage
        // 
        this.FifthTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.FifthTabPage.Controls.Add (this.FifthTab);
        this.FifthTabPage.Key = StringDecoder.DecodeString ("\u001D5;6)\n;=?");
        this.FifthTabPage.Location = new System.Drawing.Point (120, 70);
        this.FifthTabPage.Name = StringDecoder.DecodeString ("7\u001D5;6)\u000E;8\t.(3*\n;=?");
        this.FifthTabPage.Size = new System.Drawing.Size (528, 300);
        this.FifthTabPage.TabIndex = 4;
        this.FifthTabPage.Text = StringDecoder.DecodeString ("\u001D5;6)");
        // 
        // SixthTabPage
        // 
        this.SixthTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.SixthTabPage.Controls.Add (this.SixthTab);
        this.SixthTabPage.Key = StringDecoder.DecodeString ("\u000E?;7\n;=?");
        this.SixthTabPage.Location = new System.Drawing.Point (120, 70);
        this.SixthTabPage.Name = StringDecoder.DecodeString ("7\u000E?;7\u000E;8\t.(3*\n;=?");
        this.SixthTabPage.Size = new System.Drawing.Size (528, 300);
        this.SixthTabPage.TabIndex = 5;
        this.SixthTabPage.Text = StringDecoder.DecodeString ("\u000E?;7");
        // 
        // SeventhTabPage
        // 
        this.SeventhTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.SeventhTabPage.Controls.Add (this.SeventhTab);
        this.SeventhTabPage.Key = StringDecoder.DecodeString ("\u0017?.(39)\n;=?");
        this.SeventhTabPage.Location = new System.Drawing.Point (120, 70);
        this.SeventhTabPage.Name = StringDecoder.DecodeString ("7\u0017?.(39)\u000E;8\t.(3*\n;=?");
        this.SeventhTabPage.Size = new System.Drawing.Size (528, 300);
        this.SeventhTabPage.TabIndex = 6;
        this.SeventhTabPage.Text = StringDecoder.DecodeString ("\u0017?.(39)");
        // 
        // MainForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size (5, 13);
        // 768 wide by 483 tall, equal to 42 for the top dock area, 418 for the fill area and 23
        // for the status bar.
        this.ClientSize = new System.Drawing.Size (768, 483);
        // Windows Forms docks the last-added controls first, so the dock areas are laid out before
        // the Fill controls. tabStrip, added first, sits in front of mainPanel in z-order, and
        // both fill what remains.
        this.Controls.Add (this.tabStrip);
        this.Controls.Add (this.mainPanel);
        this.Controls.Add (this.LeftDockArea);
        this.Controls.Add (this.RightDockArea);
        this.Controls.Add (this.TopDockArea);
        this.Controls.Add (this.BottomDockArea);
        this.Controls.Add (this.statusBar);
        // Minimum client-area limit; the form cannot be shrunk below 536x424.
        this.MinimumSize = new System.Drawing.Size (536, 424);
        this.Name = StringDecoder.DecodeString ("\u001E(?;7\u00134<5(7;.354\u001C5(7");
        // Initial caption only; UpdateCaption replaces it with "record name - document name" once
        // it differs.
        this.Text = StringDecoder.DecodeString ("\u001E(?;7\u00134<5(7;.354\u001C5(7");
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit ();
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).EndInit ();
        // Resumes without forcing an immediate layout; pending layout happens on the next layout
        // pass.
        this.tabStrip.ResumeLayout (false);
        this.PrimaryTabPage.ResumeLayout (false);
        this.SecondaryTabPage.ResumeLayout (false);
        this.ThirdTabPage.ResumeLayout (false);
        this.FourthTabPage.ResumeLayout (false);
        this.FifthTabPage.ResumeLayout (false);
        this.SixthTabPage.ResumeLayout (false);
        this.SeventhTabPage.ResumeLayout (false);
        this.ResumeLayout (false);

    }


	#endregion
	}
