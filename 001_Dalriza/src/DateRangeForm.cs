/*
 * Runs a maximized wizard window for a date range, with two tab pages (goalProjectsPage and
 * summaryContent) under toolbars, a status bar and a tab strip, which the base class reaches
 * through the overridden properties. The constructor builds the controls, then stores both dates
 * and turns off saving on close. InitializeFormControls adds the menus, registers the pages as
 * tabs 0 and 1 and shows the first. Pages derived from the nested host reach this form through
 * their base InformationForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

public class DateRangeForm : WizardForm2
{
    private static readonly AttributeCommandHandler formRegistration;

    private System.ComponentModel.Container components;
    private UltraToolbarsManager toolbarsManager;
    private System.Windows.Forms.Panel clientAreaPanel;
    private UltraToolbarsDockArea dockAreaLeft;
    private UltraToolbarsDockArea dockAreaRight;
    private UltraToolbarsDockArea dockAreaTop;
    private UltraToolbarsDockArea dockAreaBottom;
    private UltraStatusBar statusBar;
    private GoalProjectsForm goalProjectsPage;
    private SummaryTabContent summaryContent;
    private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage goalProjectsTabPage;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage summaryTabPage;
    private DateTime endDate;
    private DateTime startDate;

    public override long GetCommandContextId()
    {
        return 8000L;
    }

    /// <summary>
    /// The dates are stored after CommonInitialization, so anything run inside that call still sees
    /// default dates.
    /// </summary>
    public DateRangeForm(ViewContext context, object owner, DateTime startDate, DateTime endDate)
        : base(context, false)
    {
        this.InitializeComponent();
        RequiresDatabaseClone = false;
        CommonInitialization();
        this.endDate = endDate;
        this.startDate = startDate;
        base.SetSaveOnClose(false);
    }

    /// <summary>
    /// Close always goes ahead: Yes is returned without any check.
    /// </summary>
    protected override DialogResult VerifyClose()
    {
        return DialogResult.Yes;
    }

    /// <summary>
    /// Tab ids 0 and 1 match the order in which the pages were added to the tab strip, and the base
    /// call comes only after both tabs are registered.
    /// </summary>
    protected override void InitializeFormControls()
    {
        AddStandardMenus(false, -1, false, true, false, true);
        AddWizardMenu(2, false, true);
        RegisterTab(0L, goalProjectsPage);
        RegisterTab(1L, summaryContent);
        SetActiveTab(goalProjectsPage);
        base.InitializeFormControls();
    }

    protected override void UpdateCaption()
    {
        // The end date, in the current culture's short date form, fills a slot of the decoded
        // format string; the start date takes no part in the caption.
        string caption = string.Format(StringDecoder.DecodeString(""), TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")), endDate.ToShortDateString());
        this.Text = caption;
    }

    /// <summary>
    /// Returns true with nothing loaded.
    /// </summary>
    protected override bool LoadFormGeneralData()
    {
        return true;
    }

    protected override void SaveFormGeneralData()
    {
        base.SaveFormGeneralData();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Gives the end date passed to the constructor.
    /// </summary>
    public DateTime HasMasterForm
    {
        get { return endDate; }
    }

    public DateTime StartDate
    {
        get { return startDate; }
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

    protected override int ApplicationFormId
    {
        get { return 200; }
    }

    /// <summary>
    /// BeginInit and SuspendLayout at the start are matched by EndInit and ResumeLayout at the end,
    /// so layout runs once, after every property is set.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        UltraToolbar ultraToolbar1 = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        PopupMenuTool popupMenuTool1 = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        UltraToolbar ultraToolbar2 = new UltraToolbar(StringDecoder.DecodeString("\u001954.?\".z\u0017?4/)"));
        PopupMenuTool popupMenuTool2 = new PopupMenuTool(StringDecoder.DecodeString("\u001B**534.7?4.\u001954.?\".\u0017?4/"));
        PopupMenuTool popupMenuTool3 = new PopupMenuTool(StringDecoder.DecodeString("\u001454\u001B**534.7?4.\u001954.?\".\u0017?4/"));
        UltraToolbar ultraToolbar3 = new UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
        ButtonTool buttonTool1 = new ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
        ButtonTool buttonTool2 = new ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
        ButtonTool buttonTool3 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\u001B**534.7?4."));
        ButtonTool buttonTool4 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\u0019;6?4>;(\u001F,?4."));
        StateButtonTool stateButtonTool1 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool2 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool3 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool4 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool5 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool6 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool7 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\u0013)\u0017\u000C\n"), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool8 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u001C(??"), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool9 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u0018/)#"), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool10 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u0015/.\u0015<\u0015<<39?"), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool11 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u000E?4.;.3,?"), StringDecoder.DecodeString(""));
        ButtonTool buttonTool5 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0015*?4\t?6?9.?>\u0013.?7)"));
        ButtonTool buttonTool6 = new ButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\u001E?6?.?"));
        ButtonTool buttonTool7 = new ButtonTool(StringDecoder.DecodeString("\u001F>3.\u000F4>5"));
        ButtonTool buttonTool8 = new ButtonTool(StringDecoder.DecodeString("\u001F>3.\u0008?>5"));
        PopupMenuTool popupMenuTool4 = new PopupMenuTool(StringDecoder.DecodeString("\u001B**534.7?4.\u001954.?\".\u0017?4/"));
        ButtonTool buttonTool9 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0015*?4\t?6?9.?>\u0013.?7)"));
        StateButtonTool stateButtonTool12 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\u0013)\u0017\u000C\n"), StringDecoder.DecodeString(""));
        PopupMenuTool popupMenuTool5 = new PopupMenuTool(StringDecoder.DecodeString("\t25-\u000E37?\u001B)\u0017?4/"));
        ButtonTool buttonTool10 = new ButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\u001E?6?.?"));
        PopupMenuTool popupMenuTool6 = new PopupMenuTool(StringDecoder.DecodeString("\u001454\u001B**534.7?4.\u001954.?\".\u0017?4/"));
        ButtonTool buttonTool11 = new ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591"));
        ButtonTool buttonTool12 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\u001B**534.7?4."));
        ButtonTool buttonTool13 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\u0019;6?4>;(\u001F,?4."));
        ButtonTool buttonTool14 = new ButtonTool(StringDecoder.DecodeString("\u001F>3.\u000F4>5"));
        ButtonTool buttonTool15 = new ButtonTool(StringDecoder.DecodeString("\u001F>3.\u0008?>5"));
        StateButtonTool stateButtonTool13 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool14 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool15 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool16 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool17 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool18 = new StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        PopupMenuTool popupMenuTool7 = new PopupMenuTool(StringDecoder.DecodeString("\t25-\u000E37?\u001B)\u0017?4/"));
        StateButtonTool stateButtonTool19 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u001C(??"), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool20 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u0018/)#"), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool21 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u000E?4.;.3,?"), StringDecoder.DecodeString(""));
        StateButtonTool stateButtonTool22 = new StateButtonTool(StringDecoder.DecodeString("\u001B**534.7?4.\t25-\u000E37?\u001B)\u0015/.\u0015<\u0015<<39?"), StringDecoder.DecodeString(""));
        PopupMenuTool popupMenuTool8 = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        ButtonTool buttonTool16 = new ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591"));
        ButtonTool buttonTool17 = new ButtonTool(StringDecoder.DecodeString("\u001B9.354)\u0014?-\n(50?9.\u00186591"));
        ButtonTool buttonTool18 = new ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DateRangeForm));
        ButtonTool buttonTool19 = new ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        this.toolbarsManager = new UltraToolbarsManager(this.components);
        this.clientAreaPanel = new System.Windows.Forms.Panel();
        this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        this.goalProjectsTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.goalProjectsPage = new GoalProjectsForm();
        this.summaryTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.summaryContent = new SummaryTabContent();
        this.statusBar = new UltraStatusBar();
        this.dockAreaLeft = new UltraToolbarsDockArea();
        this.dockAreaRight = new UltraToolbarsDockArea();
        this.dockAreaTop = new UltraToolbarsDockArea();
        this.dockAreaBottom = new UltraToolbarsDockArea();
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
        this.clientAreaPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit();
        this.tabStrip.SuspendLayout();
        this.goalProjectsTabPage.SuspendLayout();
        this.summaryTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolbarsManager
        // 
        this.toolbarsManager.DesignerFlags = 1;
        this.toolbarsManager.DockWithinContainer = this;
        this.toolbarsManager.DockWithinContainerBaseType = typeof(WizardForm2);
        this.toolbarsManager.ShowFullMenusDelay = 500;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.IsMainMenuBar = true;
        ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
            popupMenuTool1});
        ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        ultraToolbar2.DockedColumn = 0;
        ultraToolbar2.DockedRow = 1;
        ultraToolbar2.NonInheritedTools.AddRange(new ToolBase[] {
            popupMenuTool2,
            popupMenuTool3});
        ultraToolbar2.ShowInToolbarList = false;
        ultraToolbar2.Text = StringDecoder.DecodeString("\u001954.?\".z\u0017?4/)");
        ultraToolbar2.Visible = false;
        ultraToolbar3.DockedColumn = 0;
        ultraToolbar3.DockedRow = 1;
        ultraToolbar3.NonInheritedTools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool2});
        ultraToolbar3.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
        this.toolbarsManager.Toolbars.AddRange(new UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
        buttonTool3.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool3.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        buttonTool3.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool4.SharedProps.Caption = StringDecoder.DecodeString("\u0014?-z\u001B66w\u001E;#z|\u001F,?4.");
        buttonTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        buttonTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0014?-z\u001F,?4.");
        stateButtonTool1.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool1.SharedProps.Caption = StringDecoder.DecodeString("|oz\u001734/.?)");
        stateButtonTool1.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool1.SharedProps.CustomizerCaption = StringDecoder.DecodeString("oz\u001734/.?)");
        stateButtonTool2.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool2.SharedProps.Caption = StringDecoder.DecodeString("|lz\u001734/.?)");
        stateButtonTool2.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool2.SharedProps.CustomizerCaption = StringDecoder.DecodeString("lz\u001734/.?)");
        stateButtonTool3.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool3.SharedProps.Caption = StringDecoder.DecodeString("");
        stateButtonTool3.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool3.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        stateButtonTool4.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool4.SharedProps.Caption = StringDecoder.DecodeString("|koz\u001734/.?)");
        stateButtonTool4.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("koz\u001734/.?)");
        stateButtonTool5.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool5.SharedProps.Caption = StringDecoder.DecodeString("|ijz\u001734/.?)");
        stateButtonTool5.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("ijz\u001734/.?)");
        stateButtonTool6.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool6.SharedProps.Caption = StringDecoder.DecodeString("");
        stateButtonTool6.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool6.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        stateButtonTool7.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool7.SharedProps.Caption = StringDecoder.DecodeString("|\u0017\u000C\n");
        stateButtonTool7.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        stateButtonTool7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000E5==6?z\u0017\u000C\n");
        stateButtonTool8.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool8.SharedProps.Caption = StringDecoder.DecodeString("|\u001C(??");
        stateButtonTool8.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        stateButtonTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\t25-z\u000E37?z\u001B)z\u001C(??");
        stateButtonTool9.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool9.SharedProps.Caption = StringDecoder.DecodeString("|\u0018/)#");
        stateButtonTool9.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        stateButtonTool9.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\t25-z\u000E37?z\u001B)z\u0018/)#");
        stateButtonTool10.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool10.SharedProps.Caption = StringDecoder.DecodeString("|\u0015/.z5<z\u0015<<39?");
        stateButtonTool10.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        stateButtonTool10.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        stateButtonTool11.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool11.SharedProps.Caption = StringDecoder.DecodeString("|\u000E?4.;.3,?");
        stateButtonTool11.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        stateButtonTool11.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool5.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool5.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        buttonTool5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool6.SharedProps.Caption = StringDecoder.DecodeString("|\u001E?6?.?");
        buttonTool6.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        buttonTool6.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool7.SharedProps.Caption = StringDecoder.DecodeString("|\u000F4>5");
        buttonTool7.SharedProps.Category = StringDecoder.DecodeString("\u001F>3.");
        buttonTool7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000F4>5");
        buttonTool8.SharedProps.Caption = StringDecoder.DecodeString("|\u0008?>5");
        buttonTool8.SharedProps.Category = StringDecoder.DecodeString("\u001F>3.");
        buttonTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?>5");
        popupMenuTool4.SharedProps.Caption = StringDecoder.DecodeString("\u001B**534.7?4.\u001954.?\".\u0017?4/");
        popupMenuTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        stateButtonTool12.InstanceProps.IsFirstInGroup = true;
        stateButtonTool12.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        buttonTool10.InstanceProps.IsFirstInGroup = true;
        popupMenuTool4.Tools.AddRange(new ToolBase[] {
            buttonTool9,
            stateButtonTool12,
            popupMenuTool5,
            buttonTool10});
        popupMenuTool6.SharedProps.Caption = StringDecoder.DecodeString("\u001454\u001B**534.7?4.\u001954.?\".\u0017?4/");
        popupMenuTool6.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        buttonTool14.InstanceProps.IsFirstInGroup = true;
        stateButtonTool13.InstanceProps.IsFirstInGroup = true;
        stateButtonTool13.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool14.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool15.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool16.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool17.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool18.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        popupMenuTool6.Tools.AddRange(new ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            stateButtonTool13,
            stateButtonTool14,
            stateButtonTool15,
            stateButtonTool16,
            stateButtonTool17,
            stateButtonTool18});
        popupMenuTool7.SharedProps.Caption = StringDecoder.DecodeString("\t25-z\u000E37?z\u001B)");
        popupMenuTool7.SharedProps.Category = StringDecoder.DecodeString("\u001B**534.7?4.");
        stateButtonTool19.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool20.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool21.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool22.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayToolImage;
        popupMenuTool7.Tools.AddRange(new ToolBase[] {
            stateButtonTool19,
            stateButtonTool20,
            stateButtonTool21,
            stateButtonTool22});
        popupMenuTool8.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        popupMenuTool8.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool8.Tools.AddRange(new ToolBase[] {
            buttonTool16});
        buttonTool17.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool17.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool17.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool17.SharedProps.Visible = false;
        appearance1.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"));
        buttonTool18.SharedProps.AppearancesSmall.Appearance = appearance1;
        buttonTool18.SharedProps.Caption = StringDecoder.DecodeString("|\n(?,3/)z\u0013.?7");
        buttonTool18.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
        buttonTool18.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\n(?,35/)z\u0013.?7");
        appearance2.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?ht\u00137;=?"));
        buttonTool19.SharedProps.AppearancesSmall.Appearance = appearance2;
        buttonTool19.SharedProps.Caption = StringDecoder.DecodeString("|\u0014?\".z\u0013.?7");
        buttonTool19.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
        buttonTool19.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0014?\".z\u0013.?7");
        this.toolbarsManager.Tools.AddRange(new ToolBase[] {
            buttonTool3,
            buttonTool4,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10,
            stateButtonTool11,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            popupMenuTool4,
            popupMenuTool6,
            popupMenuTool7,
            popupMenuTool8,
            buttonTool17,
            buttonTool18,
            buttonTool19});
        // 
        // clientAreaPanel
        // 
        this.clientAreaPanel.Controls.Add(this.tabStrip);
        this.clientAreaPanel.Controls.Add(this.statusBar);
        this.clientAreaPanel.Cursor = System.Windows.Forms.Cursors.Default;
        this.clientAreaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.clientAreaPanel.Location = new System.Drawing.Point(0, 46);
        this.clientAreaPanel.Name = StringDecoder.DecodeString("\u001E;36#\n6;4434=\r3 ;(>\u0005\u001C366\u0005\n;4?6");
        this.clientAreaPanel.Size = new System.Drawing.Size(688, 437);
        this.clientAreaPanel.TabIndex = 0;
        // 
        // tabStrip
        // 
        this.tabStrip.AutoSetFocusOnClick = true;
        this.tabStrip.Controls.Add(this.goalProjectsTabPage);
        this.tabStrip.Controls.Add(this.summaryTabPage);
        this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabStrip.Location = new System.Drawing.Point(0, 0);
        this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.tabStrip.Renderer = tabStripRenderer1;
        this.tabStrip.Size = new System.Drawing.Size(688, 414);
        this.tabStrip.TabIndex = 6;
        // 
        // goalProjectsTabPage
        // 
        this.goalProjectsTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.goalProjectsTabPage.Controls.Add(this.goalProjectsPage);
        this.goalProjectsTabPage.Key = StringDecoder.DecodeString("");
        this.goalProjectsTabPage.Location = new System.Drawing.Point(0, 22);
        this.goalProjectsTabPage.Name = StringDecoder.DecodeString("");
        this.goalProjectsTabPage.Size = new System.Drawing.Size(688, 392);
        this.goalProjectsTabPage.TabIndex = 0;
        this.goalProjectsTabPage.Text = StringDecoder.DecodeString("");
        // 
        // goalProjectsPage
        // 
        this.goalProjectsPage.SetAppearanceEnabled(true);
        this.goalProjectsPage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.goalProjectsPage.InformationForm = null;
        this.goalProjectsPage.Questions = null;
        this.goalProjectsPage.Location = new System.Drawing.Point(0, 0);
        this.goalProjectsPage.Name = StringDecoder.DecodeString("7\u001D5;6\u0008?,3?-\n;=?");
        this.goalProjectsPage.Size = new System.Drawing.Size(688, 392);
        this.goalProjectsPage.TabIndex = 2;
        // 
        // summaryTabPage
        // 
        this.summaryTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.summaryTabPage.Controls.Add(this.summaryContent);
        this.summaryTabPage.Key = StringDecoder.DecodeString("");
        this.summaryTabPage.Location = new System.Drawing.Point(194, 79);
        this.summaryTabPage.Name = StringDecoder.DecodeString("7\t.?*i\n;=?");
        this.summaryTabPage.Size = new System.Drawing.Size(688, 392);
        this.summaryTabPage.TabIndex = 2;
        this.summaryTabPage.Text = StringDecoder.DecodeString("");
        // 
        // summaryContent
        // 
        this.summaryContent.SetAppearanceEnabled(true);
        this.summaryContent.Dock = System.Windows.Forms.DockStyle.Fill;
        this.summaryContent.InformationForm = null;
        this.summaryContent.Questions = null;
        this.summaryContent.Location = new System.Drawing.Point(0, 0);
        this.summaryContent.Name = StringDecoder.DecodeString("7\u0008?,3?-\t92?>/6?\n;=?");
        this.summaryContent.Size = new System.Drawing.Size(688, 392);
        this.summaryContent.TabIndex = 4;
        // 
        // statusBar
        // 
        this.statusBar.Location = new System.Drawing.Point(0, 414);
        this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.statusBar.Size = new System.Drawing.Size(688, 23);
        this.statusBar.TabIndex = 0;
        this.statusBar.Text = StringDecoder.DecodeString("");
        // 
        // dockAreaLeft
        // 
        this.dockAreaLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.dockAreaLeft.BackColor = System.Drawing.SystemColors.Control;
        this.dockAreaLeft.DockedPosition = DockedPosition.Left;
        this.dockAreaLeft.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dockAreaLeft.Location = new System.Drawing.Point(0, 46);
        this.dockAreaLeft.Name = StringDecoder.DecodeString("\u0005\u001E;36#\n6;4434=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.dockAreaLeft.Size = new System.Drawing.Size(0, 437);
        this.dockAreaLeft.ToolbarsManager = this.toolbarsManager;
        // 
        // dockAreaRight
        // 
        this.dockAreaRight.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.dockAreaRight.BackColor = System.Drawing.SystemColors.Control;
        this.dockAreaRight.DockedPosition = DockedPosition.Right;
        this.dockAreaRight.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dockAreaRight.Location = new System.Drawing.Point(688, 46);
        this.dockAreaRight.Name = StringDecoder.DecodeString("\u0005\u001E;36#\n6;4434=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.dockAreaRight.Size = new System.Drawing.Size(0, 437);
        this.dockAreaRight.ToolbarsManager = this.toolbarsManager;
        // 
        // dockAreaTop
        // 
        this.dockAreaTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.dockAreaTop.BackColor = System.Drawing.SystemColors.Control;
        this.dockAreaTop.DockedPosition = DockedPosition.Top;
        this.dockAreaTop.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dockAreaTop.Location = new System.Drawing.Point(0, 0);
        this.dockAreaTop.Name = StringDecoder.DecodeString("\u0005\u001E;36#\n6;4434=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.dockAreaTop.Size = new System.Drawing.Size(688, 46);
        this.dockAreaTop.ToolbarsManager = this.toolbarsManager;
        // 
        // dockAreaBottom
        // 
        this.dockAreaBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.dockAreaBottom.BackColor = System.Drawing.SystemColors.Control;
        this.dockAreaBottom.DockedPosition = DockedPosition.Bottom;
        this.dockAreaBottom.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dockAreaBottom.Location = new System.Drawing.Point(0, 483);
        this.dockAreaBottom.Name = StringDecoder.DecodeString("\u0005\u001E;36#\n6;4434=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.dockAreaBottom.Size = new System.Drawing.Size(688, 0);
        this.dockAreaBottom.ToolbarsManager = this.toolbarsManager;
        // 
        // DateRangeForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(688, 483);
        this.Controls.Add(this.clientAreaPanel);
        this.Controls.Add(this.dockAreaLeft);
        this.Controls.Add(this.dockAreaRight);
        this.Controls.Add(this.dockAreaTop);
        this.Controls.Add(this.dockAreaBottom);
        this.MinimumSize = new System.Drawing.Size(696, 520);
        this.Name = StringDecoder.DecodeString("\u001E;36#\n6;4434=\r3 ;(>");
        this.Text = StringDecoder.DecodeString("");
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
        this.clientAreaPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).EndInit();
        this.tabStrip.ResumeLayout(false);
        this.goalProjectsTabPage.ResumeLayout(false);
        this.summaryTabPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    static DateRangeForm()
    {
        // Created once, when the type is first used, from the form's type and two null arguments.
        formRegistration = new AttributeCommandHandler(typeof(DateRangeForm), null, null);
    }

    public class InformationFormHost : WizardForm2.WizardPage
    {
        /// <summary>
        /// The explicit cast throws InvalidCastException if the page sits on another form type, and
        /// gives null when there is no form.
        /// </summary>
        public DateRangeForm GetRecordTypeCode()
        {
            return (DateRangeForm)base.InformationForm;
        }

        public InformationFormHost()
        {
        }

        /// <summary>The form the page is on: it keeps the page's non-modifying controls out of its undo steps.</summary>
        protected RecordInformationForm GetUndoManager()
        {
            return base.InformationForm;
        }

        // Some pages reach the same form under this name.
        protected RecordInformationForm IsDetailsEnabled()
        {
            return GetUndoManager();
        }

        /// <summary>The program context of the wizard (settings, record views, forms).</summary>
        protected ViewContext GetApplication()
        {
            return GetDocument();
        }

        /// <summary>The page moved to another goal: the wizard's item buttons take the page's item name.</summary>
        protected virtual void SelectedGoalChanged()
        {
            // Runs only when the page's form is a WizardForm2; when it is another type or null,
            // nothing changes.
            if (base.InformationForm is WizardForm2)
                SetPageToolbarItemName(ToolbarItemName);
        }
    }
}
