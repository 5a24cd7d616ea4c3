/*
 * Shows one project record in a tabbed detail window. The constructor builds the designer controls
 * first. It then restricts loading to the record whose key equals the given id, registers the main
 * form's projects table for that id, and runs the shared initialization. The tabs get numeric ids,
 * the General tab is shown first, and the window caption comes from the General tab. The nested
 * DetailFormHost lets child tabs reach this form and its ProjectRecord.
 */
using Dalriza;
using Dalriza.Record;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Infragistics.Win.Misc;

public class RecordDetailForm2 : RecordFormBase {
    private static readonly AttributeCommandHandler s_informationForm;

    private bool m_initialized;
    private object _lastReadRecordTable;

    public override long GetCommandContextId() { return 2000L; }

    /// <summary>
    /// Builds the shared command handler once per type, passing this form's type and null for both
    /// the invoke handler and the parent handler.
    /// </summary>
    static RecordDetailForm2() {
        s_informationForm = new AttributeCommandHandler(typeof(RecordDetailForm2), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
    }

    /// <summary>
    /// InitializeComponent runs first, so every tab field is assigned before the criteria, table
    /// registration and CommonInitialization steps.
    /// </summary>
    public RecordDetailForm2(ViewContext mainForm, object MapId, bool bAdding) :base(mainForm, bAdding) {
        m_initialized = false;
        InitializeComponent();

        mainForm.BeginLoad();

        // The same MapId value goes to both the filter and RegisterMainRecordTable, so the
        // criteria and the registered table point at the same record.
        var filter = new RecordSelectCriteria(true);
        filter.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, MapId);
        DetailRecordCriteria = filter;
        RegisterMainRecordTable(((DataSetBase)mainForm.GetDatabase()).TableOf(DataSetBase.RecordType.ProjectsTable), MapId);

        RequiresDatabaseClone = true;

        CommonInitialization();
        // GetRecord casts Record to ProjectRecord, so Record must already hold a ProjectRecord
        // once CommonInitialization returns.
        _lastReadRecordTable = GetRecord().Status;
    }

    public override void ViewAttachments() { SetActiveTab(_Tabs_Attachments); }
    public void ActivateDetailTab() { SetActiveTab(_Tabs_Detail); }
    #region Form Initialization

    /// <summary>
    /// Tab ids 0 to 10 follow the order in which InitializeComponent adds the pages to the tab
    /// strip. The base call comes last, after the General tab has been made active.
    /// </summary>
    protected override void InitializeFormControls() {
        AddStandardMenus(true, -1, true, true, false, true);

        RegisterTab(0L, _Tabs_General);
        RegisterTab(1L, _Tabs_Detail);
        RegisterTab(2L, _Tabs_Vision);
        RegisterTab(3L, _Tabs_DetailB);
        RegisterTab(4L, _Tabs_DetailC);
        RegisterTab(5L, _Tabs_DetailE);
        RegisterTab(6L, _Tabs_DetailF);
        RegisterTab(7L, _Tabs_DetailG);
        RegisterTab(8L, _Tabs_DetailH);
        RegisterTab(9L, _Tabs_Attachments);
        RegisterTab(10L, _Tabs_DetailJ);

        SetActiveTab(_Tabs_General);

        base.InitializeFormControls();
    }

    #endregion
    #region Form Methods

    protected override void UpdateCaption() {
        string oldCaption = CurrentCaption;
        // The new caption is the General tab's current record text plus a decoded suffix. Text is
        // assigned only when this differs from CurrentCaption, but the base update always runs.
        string newCaption = _Tabs_General.GetCurrentRecord() + StringDecoder.DecodeString("");
        if (oldCaption != newCaption) Text = newCaption;
        base.UpdateCaption();
    }

    /// <summary>
    /// The designer container is disposed only on an explicit dispose (disposing true). The base
    /// class disposes in both cases.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (m_components != null)
                m_components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Handles command 1503 only when an item is present and no earlier handler has claimed it. It
    /// then claims the command and enables the item only if the document allows editing the current
    /// record.
    /// </summary>
    [CommandId(1503L)]
    protected void UpdateItemEnabled(CommandEventArgs state) {
        if (state.Item != null && !state.Handled) {
            state.Handled = true;
            state.Item.Enabled = Document.CanEdit(GetRecord());
        }
    }
    #endregion
    #region Form Properties

    public string TabCaption { get { return _Tabs_General.GetCurrentRecord(); } }
    public System.DateTime TabLastModified { get { return _Tabs_General.GetFinishDate(); } }

    override protected UltraToolbarsManager ToolbarsManager { get { return m_toolbarsManager; } }
    override protected Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar { get { return m_StatusBar; } }
    override protected ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip { get { return WindowsForm_TabStrip; } }
    override protected int ApplicationFormId { get { return 20; } }

    #endregion Form Properties
    /// <summary>
    /// An explicit cast: a null Record returns null, and a Record of another type throws
    /// InvalidCastException.
    /// </summary>
    protected ProjectRecord GetRecord() {
        return (ProjectRecord)Record;
    }

    protected void SetRecord(ProjectRecord value) {
        Record = value;
    }

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer m_components = null;
    private UltraToolbarsManager m_toolbarsManager;
    private System.Windows.Forms.Panel m_ClientArea;
    private ActiproSoftware.UIStudio.TabStrip.TabStrip WindowsForm_TabStrip;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_General_Page;
    private GeneralTab _Tabs_General;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_DetailB_Page;
    private DetailTabB _Tabs_DetailB;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_Detail_Page;
    private DetailTab _Tabs_Detail;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_Vision_Page;
    private VisionStatementEditor _Tabs_Vision;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_DetailC_Page;
    private DetailTabC _Tabs_DetailC;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_DetailE_Page;
    private DetailTabE _Tabs_DetailE;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_DetailF_Page;
    private ProjectResourceEditor _Tabs_DetailF;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_DetailG_Page;
    private RecordGridForm _Tabs_DetailG;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_DetailH_Page;
    private DetailTabH _Tabs_DetailH;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_Attachments_Page;
    private DetailTabI _Tabs_Attachments;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _Tabs_DetailJ_Page;
    private DetailTabJ _Tabs_DetailJ;
    private UltraToolbarsDockArea m_DockWithinForm1;
    private UltraToolbarsDockArea m_DockWithinForm2;
    private UltraToolbarsDockArea m_DockWithinForm3;
    private UltraToolbarsDockArea m_DockWithinForm4;
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar m_StatusBar;

    /// <summary>
    /// Designer setup: three toolbars and four root tools, a fill-docked panel holding a tab strip
    /// with eleven pages (each page wrapping one fill-docked tab control), four toolbar dock areas
    /// and a status bar. Layout stays suspended until every control is configured.
    /// </summary>
    private void InitializeComponent() {
        this.m_components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n\u0013\t-3.92\u000E5\u001D5;6\u001C5(7"));
        Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u001C5(7;.\u000E5568;("));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n\u0013\t-3.92\u000E5\u001D5;6\u001C5(7"));
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        Infragistics.Win.Appearance TabStripPage5Appearance = new Infragistics.Win.Appearance();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecordDetailForm2));
        Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\n\u0013\t-3.92\u000E5\u001D5;6\u001C5(7"));
        Infragistics.Win.Appearance TabStripPage1Appearance = new Infragistics.Win.Appearance();
        ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer WindowsForm_TabStrip_renderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        this.m_toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.m_components);
        this.m_ClientArea = new System.Windows.Forms.Panel();
        this.WindowsForm_TabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        this._Tabs_General_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_General = new GeneralTab();
        this._Tabs_DetailB_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_DetailB = new DetailTabB();
        this._Tabs_Detail_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_Detail = new DetailTab();
        this._Tabs_Vision_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_Vision = new VisionStatementEditor();
        this._Tabs_DetailC_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_DetailC = new DetailTabC();
        this._Tabs_DetailE_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_DetailE = new DetailTabE();
        this._Tabs_DetailF_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_DetailF = new ProjectResourceEditor();
        this._Tabs_DetailG_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_DetailG = new RecordGridForm();
        this._Tabs_DetailH_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_DetailH = new DetailTabH();
        this._Tabs_Attachments_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_Attachments = new DetailTabI();
        this._Tabs_DetailJ_Page = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this._Tabs_DetailJ = new DetailTabJ();
        this.m_DockWithinForm1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.m_DockWithinForm2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.m_DockWithinForm3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.m_DockWithinForm4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.m_StatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        ((System.ComponentModel.ISupportInitialize)(this.m_toolbarsManager)).BeginInit();
        this.m_ClientArea.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.WindowsForm_TabStrip)).BeginInit();
        this.WindowsForm_TabStrip.SuspendLayout();
        this._Tabs_General_Page.SuspendLayout();
        this._Tabs_DetailB_Page.SuspendLayout();
        this._Tabs_Detail_Page.SuspendLayout();
        this._Tabs_Vision_Page.SuspendLayout();
        this._Tabs_DetailC_Page.SuspendLayout();
        this._Tabs_DetailE_Page.SuspendLayout();
        this._Tabs_DetailF_Page.SuspendLayout();
        this._Tabs_DetailG_Page.SuspendLayout();
        this._Tabs_DetailH_Page.SuspendLayout();
        this._Tabs_Attachments_Page.SuspendLayout();
        this._Tabs_DetailJ_Page.SuspendLayout();
        this.SuspendLayout();
        //
        //m_toolbarsManager
        //
        this.m_toolbarsManager.DesignerFlags = 1;
        this.m_toolbarsManager.DockWithinContainer = this;
        this.m_toolbarsManager.DockWithinContainerBaseType = typeof(RecordFormBase);
        this.m_toolbarsManager.ShowFullMenusDelay = 500;
        UltraToolbar1.DockedColumn = 0;
        UltraToolbar1.DockedRow = 0;
        UltraToolbar1.IsMainMenuBar = true;
        UltraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			PopupMenuTool1
		});
        UltraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        UltraToolbar2.DockedColumn = 0;
        UltraToolbar2.DockedRow = 1;
        UltraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			ButtonTool1,
			ButtonTool2
		});
        UltraToolbar2.Text = StringDecoder.DecodeString("\t.;4>;(>z\u000E5568;(");
        UltraToolbar3.DockedColumn = 1;
        UltraToolbar3.DockedRow = 1;
        UltraToolbar3.Text = StringDecoder.DecodeString("");
        this.m_toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			UltraToolbar1,
			UltraToolbar2,
			UltraToolbar3
		});
        PopupMenuTool2.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        PopupMenuTool2.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        PopupMenuTool2.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        PopupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			ButtonTool4,
			ButtonTool5,
			ButtonTool6
		});
        ButtonTool7.SharedProps.Caption = StringDecoder.DecodeString("");
        ButtonTool7.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        ButtonTool7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        TabStripPage5Appearance.Image = ((object)resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?")));
        ButtonTool8.SharedProps.AppearancesSmall.Appearance = TabStripPage5Appearance;
        ButtonTool8.SharedProps.Caption = StringDecoder.DecodeString("\u0008?9/((?49?ttt");
        ButtonTool8.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        ButtonTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?9/((?49?");
        ButtonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
        TabStripPage1Appearance.Image = ((object)resources.GetObject(StringDecoder.DecodeString(";**?;(;49?ht\u00137;=?")));
        ButtonTool9.SharedProps.AppearancesSmall.Appearance = TabStripPage1Appearance;
        ButtonTool9.SharedProps.Caption = StringDecoder.DecodeString("");
        ButtonTool9.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        ButtonTool9.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        ButtonTool9.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
        this.m_toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			PopupMenuTool2,
			ButtonTool7,
			ButtonTool8,
			ButtonTool9
		});
        //
        //m_ClientArea
        //
        this.m_ClientArea.Controls.Add(this.WindowsForm_TabStrip);
        this.m_ClientArea.Cursor = System.Windows.Forms.Cursors.Default;
        this.m_ClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_ClientArea.Location = new System.Drawing.Point(0, 46);
        this.m_ClientArea.Name = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.m_ClientArea.Size = new System.Drawing.Size(856, 534);
        this.m_ClientArea.TabIndex = 0;
        //
        //WindowsForm_TabStrip
        //
        this.WindowsForm_TabStrip.AutoSetFocusOnClick = true;
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_General_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_Detail_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_Vision_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_DetailB_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_DetailC_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_DetailE_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_DetailF_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_DetailG_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_DetailH_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_Attachments_Page);
        this.WindowsForm_TabStrip.Controls.Add(this._Tabs_DetailJ_Page);
        this.WindowsForm_TabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.WindowsForm_TabStrip.Location = new System.Drawing.Point(0, 0);
        this.WindowsForm_TabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.WindowsForm_TabStrip.Renderer = WindowsForm_TabStrip_renderer;
        this.WindowsForm_TabStrip.Size = new System.Drawing.Size(856, 534);
        this.WindowsForm_TabStrip.TabIndex = 0;
        //
        //_Tabs_General_Page
        //
        this._Tabs_General_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_General_Page.Controls.Add(this._Tabs_General);
        this._Tabs_General_Page.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        this._Tabs_General_Page.Location = new System.Drawing.Point(0, 22);
        this._Tabs_General_Page.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this._Tabs_General_Page.Size = new System.Drawing.Size(856, 512);
        this._Tabs_General_Page.TabIndex = 0;
        this._Tabs_General_Page.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        //
        //_Tabs_General
        //
        this._Tabs_General.SetAppearanceEnabled(true);
        this._Tabs_General.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_General.InformationForm = null;
        this._Tabs_General.Location = new System.Drawing.Point(0, 0);
        this._Tabs_General.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        this._Tabs_General.Size = new System.Drawing.Size(856, 512);
        this._Tabs_General.TabIndex = 1;
        //
        //_Tabs_DetailB_Page
        //
        this._Tabs_DetailB_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_DetailB_Page.Controls.Add(this._Tabs_DetailB);
        this._Tabs_DetailB_Page.Key = StringDecoder.DecodeString("\t.;1?256>?()\n;=?");
        this._Tabs_DetailB_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_DetailB_Page.Name = StringDecoder.DecodeString("7\t.;1?256>?()\u000E;8\t.(3*\n;=?");
        this._Tabs_DetailB_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailB_Page.TabIndex = 1;
        this._Tabs_DetailB_Page.Text = StringDecoder.DecodeString("\t.;1?256>?()");
        //
        //_Tabs_DetailB
        //
        this._Tabs_DetailB.SetAppearanceEnabled(true);
        this._Tabs_DetailB.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_DetailB.InformationForm = null;
        this._Tabs_DetailB.Location = new System.Drawing.Point(0, 0);
        this._Tabs_DetailB.Name = StringDecoder.DecodeString("7\t.;1?256>?()\n;=?");
        this._Tabs_DetailB.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailB.TabIndex = 2;
        //
        //_Tabs_Detail_Page
        //
        this._Tabs_Detail_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_Detail_Page.Controls.Add(this._Tabs_Detail);
        this._Tabs_Detail_Page.Key = StringDecoder.DecodeString("\u001580?9.3,?)\n;=?");
        this._Tabs_Detail_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_Detail_Page.Name = StringDecoder.DecodeString("7\u001580?9.3,?)\u000E;8\t.(3*\n;=?");
        this._Tabs_Detail_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_Detail_Page.TabIndex = 2;
        this._Tabs_Detail_Page.Text = StringDecoder.DecodeString("\u001580?9.3,?)");
        //
        //_Tabs_Detail
        //
        this._Tabs_Detail.SetAppearanceEnabled(true);
        this._Tabs_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_Detail.InformationForm = null;
        this._Tabs_Detail.Location = new System.Drawing.Point(0, 0);
        this._Tabs_Detail.Name = StringDecoder.DecodeString("7\u001580?9.3,?)\n;=?");
        this._Tabs_Detail.Size = new System.Drawing.Size(688, 400);
        this._Tabs_Detail.TabIndex = 3;
        //
        //_Tabs_Vision_Page
        //
        this._Tabs_Vision_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_Vision_Page.Controls.Add(this._Tabs_Vision);
        this._Tabs_Vision_Page.Key = StringDecoder.DecodeString("\u000C3)354\n;=?");
        this._Tabs_Vision_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_Vision_Page.Name = StringDecoder.DecodeString("7\u000C3)354\u000E;8\t.(3*\n;=?");
        this._Tabs_Vision_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_Vision_Page.TabIndex = 3;
        this._Tabs_Vision_Page.Text = StringDecoder.DecodeString("\u000C3)354");
        //
        //_Tabs_Vision
        //
        this._Tabs_Vision.SetAppearanceEnabled(true);
        this._Tabs_Vision.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_Vision.InformationForm = null;
        this._Tabs_Vision.Location = new System.Drawing.Point(0, 0);
        this._Tabs_Vision.Name = StringDecoder.DecodeString("7\u000C3)354\n;=?");
        this._Tabs_Vision.Size = new System.Drawing.Size(688, 400);
        this._Tabs_Vision.TabIndex = 5;
        //
        //_Tabs_DetailC_Page
        //
        this._Tabs_DetailC_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_DetailC_Page.Controls.Add(this._Tabs_DetailC);
        this._Tabs_DetailC_Page.Key = StringDecoder.DecodeString("\u00083)1)\n;=?");
        this._Tabs_DetailC_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_DetailC_Page.Name = StringDecoder.DecodeString("7\u00083)1)\u000E;8\t.(3*\n;=?");
        this._Tabs_DetailC_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailC_Page.TabIndex = 4;
        this._Tabs_DetailC_Page.Text = StringDecoder.DecodeString("\u00083)1)");
        //
        //_Tabs_DetailC
        //
        this._Tabs_DetailC.SetAppearanceEnabled(true);
        this._Tabs_DetailC.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_DetailC.InformationForm = null;
        this._Tabs_DetailC.Location = new System.Drawing.Point(0, 0);
        this._Tabs_DetailC.Name = StringDecoder.DecodeString("7\u00083)1)\n;=?");
        this._Tabs_DetailC.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailC.TabIndex = 6;
        //
        //_Tabs_DetailE_Page
        //
        this._Tabs_DetailE_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_DetailE_Page.Controls.Add(this._Tabs_DetailE);
        this._Tabs_DetailE_Page.Key = StringDecoder.DecodeString("\t.(;.?=#\n;=?");
        this._Tabs_DetailE_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_DetailE_Page.Name = StringDecoder.DecodeString("7\t.(;.?=#\u000E;8\t.(3*\n;=?");
        this._Tabs_DetailE_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailE_Page.TabIndex = 5;
        this._Tabs_DetailE_Page.Text = StringDecoder.DecodeString("\t.(;.?=#");
        //
        //_Tabs_DetailE
        //
        this._Tabs_DetailE.SetAppearanceEnabled(true);
        this._Tabs_DetailE.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_DetailE.InformationForm = null;
        this._Tabs_DetailE.Location = new System.Drawing.Point(0, 0);
        this._Tabs_DetailE.Name = StringDecoder.DecodeString("7\t.(;.?=#\n;=?");
        this._Tabs_DetailE.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailE.TabIndex = 4;
        //
        //_Tabs_DetailF_Page
        //
        this._Tabs_DetailF_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_DetailF_Page.Controls.Add(this._Tabs_DetailF);
        this._Tabs_DetailF_Page.Key = StringDecoder.DecodeString("\u000E?;7\n;=?");
        this._Tabs_DetailF_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_DetailF_Page.Name = StringDecoder.DecodeString("7\u000E?;7\u000E;8\t.(3*\n;=?");
        this._Tabs_DetailF_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailF_Page.TabIndex = 6;
        this._Tabs_DetailF_Page.Text = StringDecoder.DecodeString("\u000E?;7");
        //
        //_Tabs_DetailF
        //
        this._Tabs_DetailF.SetAppearanceEnabled(true);
        this._Tabs_DetailF.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_DetailF.InformationForm = null;
        this._Tabs_DetailF.Location = new System.Drawing.Point(0, 0);
        this._Tabs_DetailF.Name = StringDecoder.DecodeString("7\u000E?;7\n;=?");
        this._Tabs_DetailF.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailF.TabIndex = 7;
        //
        //_Tabs_DetailG_Page
        //
        this._Tabs_DetailG_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_DetailG_Page.Controls.Add(this._Tabs_DetailG);
        this._Tabs_DetailG_Page.Key = StringDecoder.DecodeString("\u001954.;9.)\n;=?");
        this._Tabs_DetailG_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_DetailG_Page.Name = StringDecoder.DecodeString("7\u001954.;9.)\u000E;8\t.(3*\n;=?");
        this._Tabs_DetailG_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailG_Page.TabIndex = 7;
        this._Tabs_DetailG_Page.Text = StringDecoder.DecodeString("\u001954.;9.)");
        //
        //_Tabs_DetailG
        //
        this._Tabs_DetailG.SetAppearanceEnabled(true);
        this._Tabs_DetailG.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_DetailG.InformationForm = null;
        this._Tabs_DetailG.Location = new System.Drawing.Point(0, 0);
        this._Tabs_DetailG.Name = StringDecoder.DecodeString("7\u001954.;9.)\n;=?");
        this._Tabs_DetailG.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailG.TabIndex = 10;
        //
        //_Tabs_DetailH_Page
        //
        this._Tabs_DetailH_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_DetailH_Page.Controls.Add(this._Tabs_DetailH);
        this._Tabs_DetailH_Page.Key = StringDecoder.DecodeString("\u0013))/?)\n;=?");
        this._Tabs_DetailH_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_DetailH_Page.Name = StringDecoder.DecodeString("7\u0013))/?)\u000E;8\t.(3*\n;=?");
        this._Tabs_DetailH_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailH_Page.TabIndex = 8;
        this._Tabs_DetailH_Page.Text = StringDecoder.DecodeString("\u0013))/?)");
        //
        //_Tabs_DetailH
        //
        this._Tabs_DetailH.SetAppearanceEnabled(true);
        this._Tabs_DetailH.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_DetailH.InformationForm = null;
        this._Tabs_DetailH.Location = new System.Drawing.Point(0, 0);
        this._Tabs_DetailH.Name = StringDecoder.DecodeString("7\u0013))/?)\n;=?");
        this._Tabs_DetailH.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailH.TabIndex = 8;
        //
        //_Tabs_Attachments_Page
        //
        this._Tabs_Attachments_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_Attachments_Page.Controls.Add(this._Tabs_Attachments);
        this._Tabs_Attachments_Page.Key = StringDecoder.DecodeString("\u001B..;927?4.)\n;=?");
        this._Tabs_Attachments_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_Attachments_Page.Name = StringDecoder.DecodeString("7\u001B..;927?4.)\u000E;8\t.(3*\n;=?");
        this._Tabs_Attachments_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_Attachments_Page.TabIndex = 10;
        this._Tabs_Attachments_Page.Text = StringDecoder.DecodeString("\u001B..;927?4.)");
        //
        //_Tabs_Attachments
        //
        this._Tabs_Attachments.SetAppearanceEnabled(true);
        this._Tabs_Attachments.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_Attachments.InformationForm = null;
        this._Tabs_Attachments.Location = new System.Drawing.Point(0, 0);
        this._Tabs_Attachments.Name = StringDecoder.DecodeString("7\u001B..;927?4.)\n;=?");
        this._Tabs_Attachments.Size = new System.Drawing.Size(688, 400);
        this._Tabs_Attachments.TabIndex = 0;
        //
        //_Tabs_DetailJ_Page
        //
        this._Tabs_DetailJ_Page.Anchor = System.Windows.Forms.AnchorStyles.None;
        this._Tabs_DetailJ_Page.Controls.Add(this._Tabs_DetailJ);
        this._Tabs_DetailJ_Page.Key = StringDecoder.DecodeString("\u001E?.;36)\n;=?");
        this._Tabs_DetailJ_Page.Location = new System.Drawing.Point(1654, 649);
        this._Tabs_DetailJ_Page.Name = StringDecoder.DecodeString("7\u001E?.;36)\u000E;8\t.(3*\n;=?");
        this._Tabs_DetailJ_Page.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailJ_Page.TabIndex = 9;
        this._Tabs_DetailJ_Page.Text = StringDecoder.DecodeString("\u001E?.;36)");
        //
        //_Tabs_DetailJ
        //
        this._Tabs_DetailJ.SetAppearanceEnabled(true);
        this._Tabs_DetailJ.Dock = System.Windows.Forms.DockStyle.Fill;
        this._Tabs_DetailJ.InformationForm = null;
        this._Tabs_DetailJ.Location = new System.Drawing.Point(0, 0);
        this._Tabs_DetailJ.Name = StringDecoder.DecodeString("7\u001E?.;36)\n;=?");
        this._Tabs_DetailJ.Size = new System.Drawing.Size(688, 400);
        this._Tabs_DetailJ.TabIndex = 9;
        //
        //m_DockWithinForm1
        //
        this.m_DockWithinForm1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.m_DockWithinForm1.BackColor = System.Drawing.SystemColors.Control;
        this.m_DockWithinForm1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this.m_DockWithinForm1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.m_DockWithinForm1.Location = new System.Drawing.Point(0, 46);
        this.m_DockWithinForm1.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.m_DockWithinForm1.Size = new System.Drawing.Size(0, 534);
        this.m_DockWithinForm1.ToolbarsManager = this.m_toolbarsManager;
        //
        //m_DockWithinForm2
        //
        this.m_DockWithinForm2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.m_DockWithinForm2.BackColor = System.Drawing.SystemColors.Control;
        this.m_DockWithinForm2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this.m_DockWithinForm2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.m_DockWithinForm2.Location = new System.Drawing.Point(856, 46);
        this.m_DockWithinForm2.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.m_DockWithinForm2.Size = new System.Drawing.Size(0, 534);
        this.m_DockWithinForm2.ToolbarsManager = this.m_toolbarsManager;
        //
        //m_DockWithinForm3
        //
        this.m_DockWithinForm3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.m_DockWithinForm3.BackColor = System.Drawing.SystemColors.Control;
        this.m_DockWithinForm3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this.m_DockWithinForm3.ForeColor = System.Drawing.SystemColors.ControlText;
        this.m_DockWithinForm3.Location = new System.Drawing.Point(0, 0);
        this.m_DockWithinForm3.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.m_DockWithinForm3.Size = new System.Drawing.Size(856, 46);
        this.m_DockWithinForm3.ToolbarsManager = this.m_toolbarsManager;
        //
        //m_DockWithinForm4
        //
        this.m_DockWithinForm4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.m_DockWithinForm4.BackColor = System.Drawing.SystemColors.Control;
        this.m_DockWithinForm4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this.m_DockWithinForm4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.m_DockWithinForm4.Location = new System.Drawing.Point(0, 580);
        this.m_DockWithinForm4.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.m_DockWithinForm4.Size = new System.Drawing.Size(856, 0);
        this.m_DockWithinForm4.ToolbarsManager = this.m_toolbarsManager;
        //
        //m_StatusBar
        //
        this.m_StatusBar.Location = new System.Drawing.Point(0, 580);
        this.m_StatusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.m_StatusBar.Size = new System.Drawing.Size(856, 23);
        this.m_StatusBar.TabIndex = 5;
        this.m_StatusBar.Text = StringDecoder.DecodeString("");
        //
        //RecordDetailForm2
        //
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(856, 603);
        this.Controls.Add(this.m_ClientArea);
        this.Controls.Add(this.m_DockWithinForm1);
        this.Controls.Add(this.m_DockWithinForm2);
        this.Controls.Add(this.m_DockWithinForm3);
        this.Controls.Add(this.m_DockWithinForm4);
        this.Controls.Add(this.m_StatusBar);
        this.MinimumSize = new System.Drawing.Size(800, 641);
        this.Name = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001C5(7");
        ((System.ComponentModel.ISupportInitialize)(this.m_toolbarsManager)).EndInit();
        this.m_ClientArea.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.WindowsForm_TabStrip)).EndInit();
        this.WindowsForm_TabStrip.ResumeLayout(false);
        this._Tabs_General_Page.ResumeLayout(false);
        this._Tabs_DetailB_Page.ResumeLayout(false);
        this._Tabs_Detail_Page.ResumeLayout(false);
        this._Tabs_Vision_Page.ResumeLayout(false);
        this._Tabs_DetailC_Page.ResumeLayout(false);
        this._Tabs_DetailE_Page.ResumeLayout(false);
        this._Tabs_DetailF_Page.ResumeLayout(false);
        this._Tabs_DetailG_Page.ResumeLayout(false);
        this._Tabs_DetailH_Page.ResumeLayout(false);
        this._Tabs_Attachments_Page.ResumeLayout(false);
        this._Tabs_DetailJ_Page.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Base for child tabs: GetCurrentRecord goes through GetParentForm, so InformationForm must
    /// refer to a RecordDetailForm2 before either helper is called.
    /// </summary>
    public class DetailFormHost : ChildFormBase {
        public DetailFormHost() {
        }

        protected RecordDetailForm2 GetParentForm() { return (RecordDetailForm2)InformationForm; }
        protected ProjectRecord GetCurrentRecord() { return (ProjectRecord)GetParentForm().Record; }
    }
}
