/*
 * Shows and edits one record of the projects table, chosen by a key, in an eleven-tab form with
 * toolbars and a status bar. The constructor builds the controls, filters the selection to the
 * given key, registers the table, runs the shared setup and then caches the record's Status.
 * InitializeFormControls maps each tab control to an index, and UpdateCaption and the tab-title
 * methods read the current record from detailControl. Methods marked with CommandId handle toolbar
 * commands. The nested ParentFormTab gives tab pages typed access to the hosting form and its
 * record.
 */
using Dalriza.Record;
using Dalriza.Common;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

#pragma warning disable 1591


public partial class RecordDetailForm4 : RecordInformationForm {
    
    public override long GetCommandContextId() {
        return (long)2000;
    }
    
    /// <summary>
    /// InitializeComponent runs before the controls are used. Status is read last, after
    /// CommonInitialization. GetRecord casts Record to Project3, so a record of any other type
    /// throws InvalidCastException here.
    /// </summary>
    public RecordDetailForm4(ViewContext parent, object key, bool bAdd) : 
            base(parent, bAdd) {
        this.stateFlag = false;
        this.InitializeComponent();
        parent.BeginLoad();
        Dalriza.Record.RecordSelectCriteria sl = new Dalriza.Record.RecordSelectCriteria(true);
        // Selects only rows whose filtered field equals key.
        sl.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, key);
        this.DetailRecordCriteria = sl;
        this.RegisterMainRecordTable(((DataSetBase)(parent.GetDatabase())).TableOf(DataSetBase.RecordType.ProjectsTable), key);
        this.RequiresDatabaseClone = true;
        this.CommonInitialization();
        this.recordTypeCode = this.GetRecord().Status;
    }
    public override void ViewAttachments() {
        this.SetActiveTab(this.attachmentsControl);
    }
    public void HasMasterForm() {
        this.SetActiveTab(this.purposeGridPage);
    }
    /// <summary>
    /// Indices 0 to 10 follow the order the pages are added to tabStrip1 in InitializeComponent.
    /// The base call runs only after every tab is registered.
    /// </summary>
    protected override void InitializeFormControls() {
        this.AddStandardMenus(true, -1, true, true, false, true);
        this.RegisterTab(0, this.detailControl);
        this.RegisterTab(1, this.purposeGridPage);
        this.RegisterTab(2, this.visionSettingsControl);
        this.RegisterTab(3, this.headerGridPage);
        this.RegisterTab(4, this.itemGridPage);
        this.RegisterTab(5, this.strategyPage);
        this.RegisterTab(6, this.tab6Control);
        this.RegisterTab(7, this.tab7Control);
        this.RegisterTab(8, this.recordGridPage);
        this.RegisterTab(9, this.attachmentsControl);
        this.RegisterTab(10, this.tab10Control);
        this.SetActiveTab(this.detailControl);
        base.InitializeFormControls();
    }
    /// <summary>
    /// Appending "" turns a null record into an empty caption. Text is assigned only when it
    /// differs from CurrentCaption: for record "A" with caption "A", nothing is set.
    /// </summary>
    protected override void UpdateCaption() {
        string cur = CurrentCaption;
        string newVal = null;
        newVal = this.detailControl.GetCurrentRecord()+"";
        if ((cur != newVal)) {
            this.Text = newVal;
        }
        base.UpdateCaption();
    }
    protected override void Dispose(bool disposing) {
        if ((disposing && (this.components != null))) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    [CommandId(1503)]
    protected void RefreshTabEnabled(CommandEventArgs page) {
        if (page.Item != null && !page.Handled) {
            page.Handled = true;
            page.Item.Enabled = Document.CanEdit(this.GetRecord());
        }
    }
    
    public string GetTabTitle() {
        return this.detailControl.GetCurrentRecord();
    }
    
    public System.DateTime GetTabLastModified() {
        return this.detailControl.GetFinishDate();
    }
    
    protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager {
        get {
            return this.toolbarsManager;
        }
    }
    
    protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar {
        get {
            return this.ultraStatusBar1;
        }
    }
    
    protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip {
        get {
            return this.tabStrip1;
        }
    }
    
    protected override int ApplicationFormId {
        get {
            return 20;
        }
    }
    
    protected Project3 GetRecord() {
        return (Project3)(this.Record);
    }
    
    protected void SetRecord(Project3 record) {
        this.Record = record;
    }

    /// <summary>
    ///    Required method for Designer support -- do not modify
    ///    the contents of this method with the code editor.
    /// </summary>
   private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n\u0013\t-3.92\u000E5\u001D5;6\u001C5(7"));
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u001C5(7;.\u000E5568;("));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n\u0013\t-3.92\u000E5\u001D5;6\u001C5(7"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecordDetailForm4));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n\u0013\t-3.92\u000E5\u001D5;6\u001C5(7"));
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        this.workspacePanel = new System.Windows.Forms.Panel();
        this.tabStrip1 = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        this.detailTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.detailControl = new GeneralTab();
        this.headerTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.headerGridPage = new HeaderGridPage();
        this.purposeTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.purposeGridPage = new PurposeGridPage();
        this.visionTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.visionSettingsControl = new VisionStatementEditor();
        this.itemTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.itemGridPage = new ItemGridPage();
        this.strategyTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.strategyPage = new StrategyPage2();
        this.tab6Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tab6Control = new ProjectResourceEditor();
        this.tab7Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tab7Control = new RecordGridForm();
        this.recordTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.recordGridPage = new RecordGridPage2();
        this.attachmentsTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.attachmentsControl = new ProjectAttachmentsPage();
        this.tab10Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tab10Control = new DetailTabJ();
        this.leftDockAreaTool = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.rightDockAreaTool = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.topDockAreaTool = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.bottomDockAreaTool = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
        this.workspacePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip1)).BeginInit();
        this.tabStrip1.SuspendLayout();
        this.detailTabPage.SuspendLayout();
        this.headerTabPage.SuspendLayout();
        this.purposeTabPage.SuspendLayout();
        this.visionTabPage.SuspendLayout();
        this.itemTabPage.SuspendLayout();
        this.strategyTabPage.SuspendLayout();
        this.tab6Page.SuspendLayout();
        this.tab7Page.SuspendLayout();
        this.recordTabPage.SuspendLayout();
        this.attachmentsTabPage.SuspendLayout();
        this.tab10Page.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolbarsManager
        // 
        this.toolbarsManager.DesignerFlags = 1;
        this.toolbarsManager.DockWithinContainer = this;
        this.toolbarsManager.DockWithinContainerBaseType = typeof(RecordInformationForm);
        this.toolbarsManager.ShowFullMenusDelay = 500;
        ultraToolbar3.DockedColumn = 0;
        ultraToolbar3.DockedRow = 0;
        ultraToolbar3.IsMainMenuBar = true;
        ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
        ultraToolbar3.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 1;
        ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
        ultraToolbar1.Text = StringDecoder.DecodeString("\t.;4>;(>z\u000E5568;(");
        ultraToolbar2.DockedColumn = 1;
        ultraToolbar2.DockedRow = 1;
        ultraToolbar2.Text = "auxToolbar";
        this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3,
            ultraToolbar1,
            ultraToolbar2});
        popupMenuTool2.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        popupMenuTool2.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool2.SharedProps.CustomizerCaption = "";
        popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5});
        buttonTool6.SharedProps.Caption = "Edit...";
        buttonTool6.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool6.SharedProps.CustomizerCaption = "";
        appearance1.Image = ((object)(resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"))));
        buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance1;
        buttonTool7.SharedProps.Caption = StringDecoder.DecodeString("\u0008?9/((?49?ttt");
        buttonTool7.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?9/((?49?");
        buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
        appearance2.Image = ((object)(resources.GetObject(StringDecoder.DecodeString(";**?;(;49?ht\u00137;=?"))));
        buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance2;
        buttonTool8.SharedProps.Caption = "New BSRE...";
        buttonTool8.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool8.SharedProps.CustomizerCaption = "";
        buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
        this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool6,
            buttonTool7,
            buttonTool8});
        // 
        // workspacePanel
        // 
        this.workspacePanel.Controls.Add(this.tabStrip1);
        this.workspacePanel.Cursor = System.Windows.Forms.Cursors.Default;
        this.workspacePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.workspacePanel.Location = new System.Drawing.Point(0, 46);
        this.workspacePanel.Name = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.workspacePanel.Size = new System.Drawing.Size(856, 534);
        this.workspacePanel.TabIndex = 0;
        // 
        // tabStrip1
        // 
        this.tabStrip1.AutoSetFocusOnClick = true;
        this.tabStrip1.Controls.Add(this.detailTabPage);
        this.tabStrip1.Controls.Add(this.purposeTabPage);
        this.tabStrip1.Controls.Add(this.visionTabPage);
        this.tabStrip1.Controls.Add(this.headerTabPage);
        this.tabStrip1.Controls.Add(this.itemTabPage);
        this.tabStrip1.Controls.Add(this.strategyTabPage);
        this.tabStrip1.Controls.Add(this.tab6Page);
        this.tabStrip1.Controls.Add(this.tab7Page);
        this.tabStrip1.Controls.Add(this.recordTabPage);
        this.tabStrip1.Controls.Add(this.attachmentsTabPage);
        this.tabStrip1.Controls.Add(this.tab10Page);
        this.tabStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabStrip1.Location = new System.Drawing.Point(0, 0);
        this.tabStrip1.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.tabStrip1.Renderer = visualStudio2005ToolWindowTabStripRenderer1;
        this.tabStrip1.Size = new System.Drawing.Size(856, 534);
        this.tabStrip1.TabIndex = 0;
        // 
        // detailTabPage
        // 
        this.detailTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.detailTabPage.Controls.Add(this.detailControl);
        this.detailTabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        this.detailTabPage.Location = new System.Drawing.Point(0, 22);
        this.detailTabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this.detailTabPage.Size = new System.Drawing.Size(856, 512);
        this.detailTabPage.TabIndex = 0;
        this.detailTabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        // 
        // detailControl
        // 
        this.detailControl.SetAppearanceEnabled(true);
        this.detailControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.detailControl.InformationForm = null;
        this.detailControl.Location = new System.Drawing.Point(0, 0);
        this.detailControl.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        this.detailControl.Size = new System.Drawing.Size(856, 512);
        this.detailControl.TabIndex = 1;
        // 
        // headerTabPage
        // 
        this.headerTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.headerTabPage.Controls.Add(this.headerGridPage);
        this.headerTabPage.Key = StringDecoder.DecodeString("\t.;1?256>?()\n;=?");
        this.headerTabPage.Location = new System.Drawing.Point(1654, 649);
        this.headerTabPage.Name = StringDecoder.DecodeString("7\t.;1?256>?()\u000E;8\t.(3*\n;=?");
        this.headerTabPage.Size = new System.Drawing.Size(688, 400);
        this.headerTabPage.TabIndex = 1;
        this.headerTabPage.Text = StringDecoder.DecodeString("\t.;1?256>?()");
        // 
        // headerGridPage
        // 
        this.headerGridPage.SetAppearanceEnabled(true);
        this.headerGridPage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.headerGridPage.InformationForm = null;
        this.headerGridPage.Location = new System.Drawing.Point(0, 0);
        this.headerGridPage.Name = StringDecoder.DecodeString("7\t.;1?256>?()\n;=?");
        this.headerGridPage.Size = new System.Drawing.Size(688, 400);
        this.headerGridPage.TabIndex = 2;
        // 
        // purposeTabPage
        // 
        this.purposeTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.purposeTabPage.Controls.Add(this.purposeGridPage);
        this.purposeTabPage.Key = StringDecoder.DecodeString("\u001580?9.3,?)\n;=?");
        this.purposeTabPage.Location = new System.Drawing.Point(1654, 649);
        this.purposeTabPage.Name = StringDecoder.DecodeString("7\u001580?9.3,?)\u000E;8\t.(3*\n;=?");
        this.purposeTabPage.Size = new System.Drawing.Size(688, 400);
        this.purposeTabPage.TabIndex = 2;
        this.purposeTabPage.Text = StringDecoder.DecodeString("\u001580?9.3,?)");
        // 
        // purposeGridPage
        // 
        this.purposeGridPage.SetAppearanceEnabled(true);
        this.purposeGridPage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.purposeGridPage.InformationForm = null;
        this.purposeGridPage.Location = new System.Drawing.Point(0, 0);
        this.purposeGridPage.Name = StringDecoder.DecodeString("7\u001580?9.3,?)\n;=?");
        this.purposeGridPage.Size = new System.Drawing.Size(688, 400);
        this.purposeGridPage.TabIndex = 3;
        // 
        // visionTabPage
        // 
        this.visionTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.visionTabPage.Controls.Add(this.visionSettingsControl);
        this.visionTabPage.Key = StringDecoder.DecodeString("\u000C3)354\n;=?");
        this.visionTabPage.Location = new System.Drawing.Point(1654, 649);
        this.visionTabPage.Name = StringDecoder.DecodeString("7\u000C3)354\u000E;8\t.(3*\n;=?");
        this.visionTabPage.Size = new System.Drawing.Size(688, 400);
        this.visionTabPage.TabIndex = 3;
        this.visionTabPage.Text = StringDecoder.DecodeString("\u000C3)354");
        // 
        // visionSettingsControl
        // 
        this.visionSettingsControl.SetAppearanceEnabled(true);
        this.visionSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.visionSettingsControl.InformationForm = null;
        this.visionSettingsControl.Location = new System.Drawing.Point(0, 0);
        this.visionSettingsControl.Name = StringDecoder.DecodeString("7\u000C3)354\n;=?");
        this.visionSettingsControl.Size = new System.Drawing.Size(688, 400);
        this.visionSettingsControl.TabIndex = 5;
        // 
        // itemTabPage
        // 
        this.itemTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.itemTabPage.Controls.Add(this.itemGridPage);
        this.itemTabPage.Key = StringDecoder.DecodeString("\u00083)1)\n;=?");
        this.itemTabPage.Location = new System.Drawing.Point(1654, 649);
        this.itemTabPage.Name = StringDecoder.DecodeString("7\u00083)1)\u000E;8\t.(3*\n;=?");
        this.itemTabPage.Size = new System.Drawing.Size(688, 400);
        this.itemTabPage.TabIndex = 4;
        this.itemTabPage.Text = StringDecoder.DecodeString("\u00083)1)");
        // 
        // itemGridPage
        // 
        this.itemGridPage.SetAppearanceEnabled(true);
        this.itemGridPage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.itemGridPage.InformationForm = null;
        this.itemGridPage.Location = new System.Drawing.Point(0, 0);
        this.itemGridPage.Name = StringDecoder.DecodeString("7\u00083)1)\n;=?");
        this.itemGridPage.Size = new System.Drawing.Size(688, 400);
        this.itemGridPage.TabIndex = 6;
        // 
        // strategyTabPage
        // 
        this.strategyTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.strategyTabPage.Controls.Add(this.strategyPage);
        this.strategyTabPage.Key = StringDecoder.DecodeString("\t.(;.?=#\n;=?");
        this.strategyTabPage.Location = new System.Drawing.Point(1654, 649);
        this.strategyTabPage.Name = StringDecoder.DecodeString("7\t.(;.?=#\u000E;8\t.(3*\n;=?");
        this.strategyTabPage.Size = new System.Drawing.Size(688, 400);
        this.strategyTabPage.TabIndex = 5;
        this.strategyTabPage.Text = StringDecoder.DecodeString("\t.(;.?=#");
        // 
        // strategyPage
        // 
        this.strategyPage.SetAppearanceEnabled(true);
        this.strategyPage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.strategyPage.InformationForm = null;
        this.strategyPage.Location = new System.Drawing.Point(0, 0);
        this.strategyPage.Name = StringDecoder.DecodeString("7\t.(;.?=#\n;=?");
        this.strategyPage.Size = new System.Drawing.Size(688, 400);
        this.strategyPage.TabIndex = 4;
        // 
        // tab6Page
        // 
        this.tab6Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tab6Page.Controls.Add(this.tab6Control);
        this.tab6Page.Key = StringDecoder.DecodeString("\u000E?;7\n;=?");
        this.tab6Page.Location = new System.Drawing.Point(1654, 649);
        this.tab6Page.Name = StringDecoder.DecodeString("7\u000E?;7\u000E;8\t.(3*\n;=?");
        this.tab6Page.Size = new System.Drawing.Size(688, 400);
        this.tab6Page.TabIndex = 6;
        this.tab6Page.Text = StringDecoder.DecodeString("\u000E?;7");
        // 
        // tab6Control
        // 
        this.tab6Control.SetAppearanceEnabled(true);
        this.tab6Control.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tab6Control.InformationForm = null;
        this.tab6Control.Location = new System.Drawing.Point(0, 0);
        this.tab6Control.Name = StringDecoder.DecodeString("7\u000E?;7\n;=?");
        this.tab6Control.Size = new System.Drawing.Size(688, 400);
        this.tab6Control.TabIndex = 7;
        // 
        // tab7Page
        // 
        this.tab7Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tab7Page.Controls.Add(this.tab7Control);
        this.tab7Page.Key = StringDecoder.DecodeString("\u001954.;9.)\n;=?");
        this.tab7Page.Location = new System.Drawing.Point(1654, 649);
        this.tab7Page.Name = StringDecoder.DecodeString("7\u001954.;9.)\u000E;8\t.(3*\n;=?");
        this.tab7Page.Size = new System.Drawing.Size(688, 400);
        this.tab7Page.TabIndex = 7;
        this.tab7Page.Text = StringDecoder.DecodeString("\u001954.;9.)");
        // 
        // tab7Control
        // 
        this.tab7Control.SetAppearanceEnabled(true);
        this.tab7Control.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tab7Control.InformationForm = null;
        this.tab7Control.Location = new System.Drawing.Point(0, 0);
        this.tab7Control.Name = StringDecoder.DecodeString("7\u001954.;9.)\n;=?");
        this.tab7Control.Size = new System.Drawing.Size(688, 400);
        this.tab7Control.TabIndex = 10;
        // 
        // recordTabPage
        // 
        this.recordTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.recordTabPage.Controls.Add(this.recordGridPage);
        this.recordTabPage.Key = StringDecoder.DecodeString("\u0013))/?)\n;=?");
        this.recordTabPage.Location = new System.Drawing.Point(1654, 649);
        this.recordTabPage.Name = StringDecoder.DecodeString("7\u0013))/?)\u000E;8\t.(3*\n;=?");
        this.recordTabPage.Size = new System.Drawing.Size(688, 400);
        this.recordTabPage.TabIndex = 8;
        this.recordTabPage.Text = StringDecoder.DecodeString("\u0013))/?)");
        // 
        // recordGridPage
        // 
        this.recordGridPage.SetAppearanceEnabled(true);
        this.recordGridPage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.recordGridPage.InformationForm = null;
        this.recordGridPage.Location = new System.Drawing.Point(0, 0);
        this.recordGridPage.Name = StringDecoder.DecodeString("7\u0013))/?)\n;=?");
        this.recordGridPage.Size = new System.Drawing.Size(688, 400);
        this.recordGridPage.TabIndex = 8;
        // 
        // attachmentsTabPage
        // 
        this.attachmentsTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
        this.attachmentsTabPage.Key = StringDecoder.DecodeString("\u001B..;927?4.)\n;=?");
        this.attachmentsTabPage.Location = new System.Drawing.Point(1654, 649);
        this.attachmentsTabPage.Name = StringDecoder.DecodeString("7\u001B..;927?4.)\u000E;8\t.(3*\n;=?");
        this.attachmentsTabPage.Size = new System.Drawing.Size(688, 400);
        this.attachmentsTabPage.TabIndex = 10;
        this.attachmentsTabPage.Text = StringDecoder.DecodeString("\u001B..;927?4.)");
        // 
        // attachmentsControl
        // 
        this.attachmentsControl.SetAppearanceEnabled(true);
        this.attachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.attachmentsControl.InformationForm = null;
        this.attachmentsControl.Location = new System.Drawing.Point(0, 0);
        this.attachmentsControl.Name = StringDecoder.DecodeString("7\u001B..;927?4.)\n;=?");
        this.attachmentsControl.Size = new System.Drawing.Size(688, 400);
        this.attachmentsControl.TabIndex = 0;
        // 
        // tab10Page
        // 
        this.tab10Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tab10Page.Controls.Add(this.tab10Control);
        this.tab10Page.Key = StringDecoder.DecodeString("\u001E?.;36)\n;=?");
        this.tab10Page.Location = new System.Drawing.Point(1654, 649);
        this.tab10Page.Name = StringDecoder.DecodeString("7\u001E?.;36)\u000E;8\t.(3*\n;=?");
        this.tab10Page.Size = new System.Drawing.Size(688, 400);
        this.tab10Page.TabIndex = 9;
        this.tab10Page.Text = StringDecoder.DecodeString("\u001E?.;36)");
        // 
        // tab10Control
        // 
        this.tab10Control.SetAppearanceEnabled(true);
        this.tab10Control.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tab10Control.InformationForm = null;
        this.tab10Control.Location = new System.Drawing.Point(0, 0);
        this.tab10Control.Name = StringDecoder.DecodeString("7\u001E?.;36)\n;=?");
        this.tab10Control.Size = new System.Drawing.Size(688, 400);
        this.tab10Control.TabIndex = 9;
        // 
        // leftDockAreaTool
        // 
        this.leftDockAreaTool.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.leftDockAreaTool.BackColor = System.Drawing.SystemColors.Control;
        this.leftDockAreaTool.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this.leftDockAreaTool.ForeColor = System.Drawing.SystemColors.ControlText;
        this.leftDockAreaTool.Location = new System.Drawing.Point(0, 46);
        this.leftDockAreaTool.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.leftDockAreaTool.Size = new System.Drawing.Size(0, 534);
        this.leftDockAreaTool.ToolbarsManager = this.toolbarsManager;
        // 
        // rightDockAreaTool
        // 
        this.rightDockAreaTool.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.rightDockAreaTool.BackColor = System.Drawing.SystemColors.Control;
        this.rightDockAreaTool.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this.rightDockAreaTool.ForeColor = System.Drawing.SystemColors.ControlText;
        this.rightDockAreaTool.Location = new System.Drawing.Point(856, 46);
        this.rightDockAreaTool.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.rightDockAreaTool.Size = new System.Drawing.Size(0, 534);
        this.rightDockAreaTool.ToolbarsManager = this.toolbarsManager;
        // 
        // topDockAreaTool
        // 
        this.topDockAreaTool.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.topDockAreaTool.BackColor = System.Drawing.SystemColors.Control;
        this.topDockAreaTool.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this.topDockAreaTool.ForeColor = System.Drawing.SystemColors.ControlText;
        this.topDockAreaTool.Location = new System.Drawing.Point(0, 0);
        this.topDockAreaTool.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.topDockAreaTool.Size = new System.Drawing.Size(856, 46);
        this.topDockAreaTool.ToolbarsManager = this.toolbarsManager;
        // 
        // bottomDockAreaTool
        // 
        this.bottomDockAreaTool.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.bottomDockAreaTool.BackColor = System.Drawing.SystemColors.Control;
        this.bottomDockAreaTool.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this.bottomDockAreaTool.ForeColor = System.Drawing.SystemColors.ControlText;
        this.bottomDockAreaTool.Location = new System.Drawing.Point(0, 580);
        this.bottomDockAreaTool.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.bottomDockAreaTool.Size = new System.Drawing.Size(856, 0);
        this.bottomDockAreaTool.ToolbarsManager = this.toolbarsManager;
        // 
        // ultraStatusBar1
        // 
        this.ultraStatusBar1.Location = new System.Drawing.Point(0, 580);
        this.ultraStatusBar1.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.ultraStatusBar1.Size = new System.Drawing.Size(856, 23);
        this.ultraStatusBar1.TabIndex = 5;
        this.ultraStatusBar1.Text = "ultraStatusBar1";
        // 
        // RecordDetailForm4
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(856, 603);
        this.Controls.Add(this.workspacePanel);
        this.Controls.Add(this.leftDockAreaTool);
        this.Controls.Add(this.rightDockAreaTool);
        this.Controls.Add(this.topDockAreaTool);
        this.Controls.Add(this.bottomDockAreaTool);
        this.Controls.Add(this.ultraStatusBar1);
        this.MinimumSize = new System.Drawing.Size(800, 641);
        this.Name = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7");
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
        this.workspacePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip1)).EndInit();
        this.tabStrip1.ResumeLayout(false);
        this.detailTabPage.ResumeLayout(false);
        this.headerTabPage.ResumeLayout(false);
        this.purposeTabPage.ResumeLayout(false);
        this.visionTabPage.ResumeLayout(false);
        this.itemTabPage.ResumeLayout(false);
        this.strategyTabPage.ResumeLayout(false);
        this.tab6Page.ResumeLayout(false);
        this.tab7Page.ResumeLayout(false);
        this.recordTabPage.ResumeLayout(false);
        this.attachmentsTabPage.ResumeLayout(false);
        this.tab10Page.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    
    /// <summary>
    /// Runs once per type, before first use, to set formDescriptor.
    /// </summary>
    static RecordDetailForm4() {
        formDescriptor = new AttributeCommandHandler(typeof(RecordDetailForm4), null, null);
    }
    
    public class ParentFormTab : DetailInformationFormBase {
        
        /// <summary>
        /// Despite its name, this returns the hosting form cast to RecordDetailForm4, and throws if
        /// the form is another type.
        /// </summary>
        protected RecordDetailForm4 GetRecordTypeCode() {
            return ((RecordDetailForm4)(this.InformationForm));
        }
        
        /// <summary>
        /// Returns the hosting form's Record cast to Project3.
        /// </summary>
        protected Project3 GetRecordInformationForm() {
            return ((Project3)(this.InformationForm.Record));
        }
    }
}

#pragma warning restore 1591
