/// <summary>
/// Shows a record in a maximized window with two tab pages, an item editor and a time chart view,
/// plus toolbars and a status bar, all built by InitializeComponent. The constructor limits the
/// detail criteria to rows whose filtered column equals mainRecordId. It registers the host's time
/// charts table under that id, requests a database clone and disables save-on-close, then runs the
/// common initialization. CloneDatabase fills the clone by copying the time charts and time chart
/// areas tables from MainDatabase.
/// </summary>
public class RecordTabbedForm : RecordInformationForm {
    private static AttributeCommandHandler s_typeDescriptor;

    private System.ComponentModel.Container container;
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
    private System.Windows.Forms.Panel pnlControl;
    private ItemEditForm tabInfo;
    private TimeChartForm tabSearch;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraToolbarsDockArea_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraToolbarsDockArea_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraToolbarsDockArea_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraToolbarsDockArea_Bottom;
    private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage tabItemInfo;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage tabItemSearch;

    static RecordTabbedForm() {
        // Built once, before any instance exists, from this form's type with both other arguments
        // null.
        s_typeDescriptor = new AttributeCommandHandler(typeof(RecordTabbedForm), null, null);
    }

    public override long GetCommandContextId() { return 6000; }

    //constructor
    public RecordTabbedForm(ViewContext hostForm, object mainRecordId, bool isAdd)
      : base(hostForm, isAdd) {
        //initialize form control references
        this.InitializeComponent();

        //set up the handling of performing
        //a related search
        Dalriza.Record.RecordSelectCriteria detailCriteria =
          new Dalriza.Record.RecordSelectCriteria(true);
        // Equal compares one column with mainRecordId, so only rows tied to that main record
        // satisfy the criteria.
        detailCriteria.AddFilter(StringDecoder.DecodeString(""),
          Dalriza.Record.RecordFilterOperator.Equal,
          mainRecordId);

        this.DetailRecordCriteria = detailCriteria;

        //indicate which record id we're working with
        //(need this to support related searching)
        this.RegisterMainRecordTable(((DataSetBase)
          hostForm.MainDatabase).TableOf(DataSetBase.RecordType.TimeChartsTable), mainRecordId);

        // CloneDatabase below is the override that fills this clone.
        this.RequiresDatabaseClone = true;

        this.SetSaveOnClose(false);

        this.CommonInitialization();
    }

    /// <summary>
    /// Switches to the info tab, replacing the search tab that InitializeFormControls makes active.
    /// </summary>
    public void HasMasterForm() {
        this.SetActiveTab(this.tabInfo);
    }

    protected override void InitializeFormControls() {
        this.AddStandardMenus(false, -1, false);

        // Keys 0 and 1 follow the TabIndex order of tabItemInfo and tabItemSearch.
        this.RegisterTab(0, this.tabInfo);
        this.RegisterTab(1, this.tabSearch);
        this.SetActiveTab(this.tabSearch);

        base.InitializeFormControls();
    }

    protected override void UpdateCaption() {
        string oldCaption = this.CurrentCaption;
        // Built from the info tab's record type code followed by a decoded string.
        string newCaption = this.tabInfo.GetRecordTypeCode() + StringDecoder.DecodeString("");

        // Text is assigned only when the caption actually changes; the base update runs either
        // way.
        if (oldCaption != newCaption) {
            this.Text = newCaption;
        }

        base.UpdateCaption();
    }

    protected override PlannerDatabase CloneDatabase() {
        PlannerDatabase cloneDb = base.CloneDatabase();

        ((DataSetBase)cloneDb).TableOf(DataSetBase.RecordType.TimeChartsTable).CopyFrom(
          ((DataSetBase)MainDatabase).TableOf(DataSetBase.RecordType.TimeChartsTable), null);
        // Each cloned table is registered right after it is filled: time charts first, then areas.
        this.RegisterRecordTable(((DataSetBase)cloneDb).TableOf(DataSetBase.RecordType.TimeChartsTable));

        ((DataSetBase)cloneDb).TableOf(DataSetBase.RecordType.TimeChartAreasTable).CopyFrom(
          ((DataSetBase)MainDatabase).TableOf(DataSetBase.RecordType.TimeChartAreasTable), null);
        this.RegisterRecordTable(((DataSetBase)cloneDb).TableOf(DataSetBase.RecordType.TimeChartAreasTable));

        return cloneDb;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (this.container != null)) {
            // The toolbars manager was created with this container, so it is disposed here too.
            this.container.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Properties
    public string GetTabCaption() { return this.tabInfo.GetRecordTypeCode(); }
    protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager {
        get { return this.toolbarsManager; }
    }
    protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar {
        get { return this.statusBar; }
    }
    protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip {
        get { return this.tabStrip; }
    }
    protected override int ApplicationFormId { get { return 170; } }
    /// <summary>
    /// A direct cast, so a Record of another type throws InvalidCastException; a null Record
    /// returns null.
    /// </summary>
    protected TimeChartEntry GetCurrentRecord() {
        return (TimeChartEntry)base.Record;
    }
    protected void SetCurrentRecord(TimeChartEntry value) {
        base.Record = value;
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Layout numbers fit together: the top dock area is 46 high and the status bar sits at 428
    /// with height 23, giving the 451 client height. The tab strip fills the 382 between them, and
    /// its pages start at 22 with height 360 (22 + 360 = 382). Init and layout are suspended until
    /// all fourteen tools and three toolbars are added.
    /// </summary>
    private void InitializeComponent() {
        this.container = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;)\u001954.?\".\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u000F4>5"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u0008?>5"));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u000F4>5"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u0008?>5"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u001E?6?.?"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u000F4>5"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u0008?>5"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001F>3.\u001E?6?.?"));
        this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.container);
        this.pnlControl = new System.Windows.Forms.Panel();
        this.tabInfo = new ItemEditForm();
        this.tabSearch = new TimeChartForm();
        this._ultraToolbarsDockArea_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._ultraToolbarsDockArea_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._ultraToolbarsDockArea_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._ultraToolbarsDockArea_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        this.tabItemInfo = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tabItemSearch = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit();
        this.tabStrip.SuspendLayout();
        this.tabItemInfo.SuspendLayout();
        this.tabItemSearch.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusBar
        // 
        this.statusBar.Location = new System.Drawing.Point(0, 428);
        this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.statusBar.Size = new System.Drawing.Size(600, 23);
        this.statusBar.TabIndex = 0;
        this.statusBar.Text = StringDecoder.DecodeString("");
        // 
        // toolbarsManager
        // 
        this.toolbarsManager.DesignerFlags = 1;
        this.toolbarsManager.DockWithinContainer = this;
        this.toolbarsManager.ShowFullMenusDelay = 500;
        // 
        // ultraToolbar1
        // 
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.IsMainMenuBar = true;
        ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
        // 
        // ultraToolbar3
        // 
        ultraToolbar3.DockedColumn = 0;
        ultraToolbar3.DockedRow = 1;
        ultraToolbar3.ShowInToolbarList = false;
        ultraToolbar3.Text = StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;)\u001954.?\".\u0017?4/");
        ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            popupMenuTool3});
        ultraToolbar3.Visible = false;
        // 
        // ultraToolbar2
        // 
        ultraToolbar2.DockedColumn = 0;
        ultraToolbar2.DockedRow = 1;
        ultraToolbar2.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
        this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar3,
            ultraToolbar2});
        // 
        // popupMenuTool4
        // 
        popupMenuTool4.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        popupMenuTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool4.SharedProps.MergeOrder = 30;
        popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool7});
        // 
        // buttonTool1
        // 
        buttonTool1.SharedProps.Caption = StringDecoder.DecodeString("|\u0014?-z\u000E37?z\u00192;(.z\u001B(?;");
        buttonTool1.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool1.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0014?-z\u000E37?z\u00192;(.z\u001B(?;");
        // 
        // buttonTool2
        // 
        buttonTool2.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool2.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool2.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        // 
        // popupMenuTool5
        // 
        popupMenuTool5.SharedProps.Caption = StringDecoder.DecodeString("");
        popupMenuTool5.SharedProps.Category = StringDecoder.DecodeString("\u001954.?\".");
        buttonTool5.InstanceProps.IsFirstInGroup = true;
        stateButtonTool1.InstanceProps.IsFirstInGroup = true;
        stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool5,
            buttonTool6,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6});
        // 
        // stateButtonTool7
        // 
        stateButtonTool7.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool7.SharedProps.Caption = StringDecoder.DecodeString("|oz\u001734/.?)");
        stateButtonTool7.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("oz\u001734/.?)");
        // 
        // stateButtonTool8
        // 
        stateButtonTool8.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool8.SharedProps.Caption = StringDecoder.DecodeString("|lz\u001734/.?)");
        stateButtonTool8.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("lz\u001734/.?)");
        // 
        // stateButtonTool9
        // 
        stateButtonTool9.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool9.SharedProps.Caption = StringDecoder.DecodeString("");
        stateButtonTool9.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool9.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        // 
        // stateButtonTool10
        // 
        stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool10.SharedProps.Caption = StringDecoder.DecodeString("|koz\u001734/.?)");
        stateButtonTool10.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool10.SharedProps.CustomizerCaption = StringDecoder.DecodeString("koz\u001734/.?)");
        // 
        // stateButtonTool11
        // 
        stateButtonTool11.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool11.SharedProps.Caption = StringDecoder.DecodeString("|ijz\u001734/.?)");
        stateButtonTool11.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool11.SharedProps.CustomizerCaption = StringDecoder.DecodeString("ijz\u001734/.?)");
        // 
        // stateButtonTool12
        // 
        stateButtonTool12.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        stateButtonTool12.SharedProps.Caption = StringDecoder.DecodeString("");
        stateButtonTool12.SharedProps.Category = StringDecoder.DecodeString("\r??1z\u000C3?-");
        stateButtonTool12.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        // 
        // buttonTool8
        // 
        buttonTool8.SharedProps.Caption = StringDecoder.DecodeString("|\u000F4>5");
        buttonTool8.SharedProps.Category = StringDecoder.DecodeString("\u001F>3.");
        buttonTool8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000F4>5");
        // 
        // buttonTool9
        // 
        buttonTool9.SharedProps.Caption = StringDecoder.DecodeString("|\u0008?>5");
        buttonTool9.SharedProps.Category = StringDecoder.DecodeString("\u001F>3.");
        buttonTool9.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?>5");
        // 
        // buttonTool10
        // 
        buttonTool10.SharedProps.Caption = StringDecoder.DecodeString("|\u001E?6?.?");
        buttonTool10.SharedProps.Category = StringDecoder.DecodeString("\u001F>3.");
        buttonTool10.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001E?6?.?");
        // 
        // popupMenuTool6
        // 
        popupMenuTool6.SharedProps.Caption = StringDecoder.DecodeString("");
        popupMenuTool6.SharedProps.Category = StringDecoder.DecodeString("\u001954.?\".");
        buttonTool12.InstanceProps.IsFirstInGroup = true;
        buttonTool14.InstanceProps.IsFirstInGroup = true;
        popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14});
        this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool4,
            buttonTool1,
            buttonTool2,
            popupMenuTool5,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10,
            stateButtonTool11,
            stateButtonTool12,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            popupMenuTool6});
        // 
        // pnlControl
        // 
        this.pnlControl.Cursor = System.Windows.Forms.Cursors.Default;
        this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlControl.Location = new System.Drawing.Point(0, 46);
        this.pnlControl.Name = StringDecoder.DecodeString("\u000E37?\u00192;(.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.pnlControl.Size = new System.Drawing.Size(600, 382);
        this.pnlControl.TabIndex = 1;
        // 
        // tabInfo
        // 
        this.tabInfo.SetAppearanceEnabled(true);
        this.tabInfo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabInfo.InformationForm = null;
        this.tabInfo.Location = new System.Drawing.Point(0, 0);
        this.tabInfo.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        this.tabInfo.Size = new System.Drawing.Size(600, 360);
        this.tabInfo.TabIndex = 1;
        // 
        // tabSearch
        // 
        this.tabSearch.SetAppearanceEnabled(true);
        this.tabSearch.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabSearch.InformationForm = null;
        this.tabSearch.Location = new System.Drawing.Point(0, 0);
        this.tabSearch.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\u001B(?;)\n;=?");
        this.tabSearch.Size = new System.Drawing.Size(600, 360);
        this.tabSearch.TabIndex = 2;
        // 
        // _ultraToolbarsDockArea_Left
        // 
        this._ultraToolbarsDockArea_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._ultraToolbarsDockArea_Left.BackColor = System.Drawing.SystemColors.Control;
        this._ultraToolbarsDockArea_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this._ultraToolbarsDockArea_Left.ForeColor = System.Drawing.SystemColors.ControlText;
        this._ultraToolbarsDockArea_Left.Location = new System.Drawing.Point(0, 46);
        this._ultraToolbarsDockArea_Left.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this._ultraToolbarsDockArea_Left.Size = new System.Drawing.Size(0, 382);
        this._ultraToolbarsDockArea_Left.ToolbarsManager = this.toolbarsManager;
        // 
        // _ultraToolbarsDockArea_Right
        // 
        this._ultraToolbarsDockArea_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._ultraToolbarsDockArea_Right.BackColor = System.Drawing.SystemColors.Control;
        this._ultraToolbarsDockArea_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this._ultraToolbarsDockArea_Right.ForeColor = System.Drawing.SystemColors.ControlText;
        this._ultraToolbarsDockArea_Right.Location = new System.Drawing.Point(600, 46);
        this._ultraToolbarsDockArea_Right.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this._ultraToolbarsDockArea_Right.Size = new System.Drawing.Size(0, 382);
        this._ultraToolbarsDockArea_Right.ToolbarsManager = this.toolbarsManager;
        // 
        // _ultraToolbarsDockArea_Top
        // 
        this._ultraToolbarsDockArea_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._ultraToolbarsDockArea_Top.BackColor = System.Drawing.SystemColors.Control;
        this._ultraToolbarsDockArea_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this._ultraToolbarsDockArea_Top.ForeColor = System.Drawing.SystemColors.ControlText;
        this._ultraToolbarsDockArea_Top.Location = new System.Drawing.Point(0, 0);
        this._ultraToolbarsDockArea_Top.Name = StringDecoder.DecodeString("");
        this._ultraToolbarsDockArea_Top.Size = new System.Drawing.Size(600, 46);
        this._ultraToolbarsDockArea_Top.ToolbarsManager = this.toolbarsManager;
        // 
        // _ultraToolbarsDockArea_Bottom
        // 
        this._ultraToolbarsDockArea_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._ultraToolbarsDockArea_Bottom.BackColor = System.Drawing.SystemColors.Control;
        this._ultraToolbarsDockArea_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this._ultraToolbarsDockArea_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
        this._ultraToolbarsDockArea_Bottom.Location = new System.Drawing.Point(0, 428);
        this._ultraToolbarsDockArea_Bottom.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this._ultraToolbarsDockArea_Bottom.Size = new System.Drawing.Size(600, 0);
        this._ultraToolbarsDockArea_Bottom.ToolbarsManager = this.toolbarsManager;
        // 
        // tabStrip
        // 
        this.tabStrip.AutoSetFocusOnClick = true;
        this.tabStrip.Controls.Add(this.tabItemInfo);
        this.tabStrip.Controls.Add(this.tabItemSearch);
        this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabStrip.Location = new System.Drawing.Point(0, 46);
        this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.tabStrip.Renderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        this.tabStrip.Size = new System.Drawing.Size(600, 382);
        this.tabStrip.TabIndex = 0;
        // 
        // tabItemInfo
        // 
        this.tabItemInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabItemInfo.Controls.Add(this.tabInfo);
        this.tabItemInfo.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        this.tabItemInfo.Location = new System.Drawing.Point(0, 22);
        this.tabItemInfo.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this.tabItemInfo.Size = new System.Drawing.Size(600, 360);
        this.tabItemInfo.TabIndex = 0;
        this.tabItemInfo.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        // 
        // tabItemSearch
        // 
        this.tabItemSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabItemSearch.Controls.Add(this.tabSearch);
        this.tabItemSearch.Key = StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;)\n;=?");
        this.tabItemSearch.Location = new System.Drawing.Point(0, 22);
        this.tabItemSearch.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\u001B(?;)\u000E;8\t.(3*\n;=?");
        this.tabItemSearch.Size = new System.Drawing.Size(600, 360);
        this.tabItemSearch.TabIndex = 1;
        this.tabItemSearch.Text = StringDecoder.DecodeString("\u000E37?z\u00192;(.z\u001B(?;)");
        // 
        // RecordTabbedForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(600, 451);
        this.Controls.Add(this.tabStrip);
        this.Controls.Add(this.pnlControl);
        this.Controls.Add(this._ultraToolbarsDockArea_Left);
        this.Controls.Add(this._ultraToolbarsDockArea_Right);
        this.Controls.Add(this._ultraToolbarsDockArea_Top);
        this.Controls.Add(this._ultraToolbarsDockArea_Bottom);
        this.Controls.Add(this.statusBar);
        this.Name = StringDecoder.DecodeString("\u000E37?\u00192;(.\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\u000E37?\u00192;(.\u00134<5(7;.354\u001C5(7");
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).EndInit();
        this.tabStrip.ResumeLayout(false);
        this.tabItemInfo.ResumeLayout(false);
        this.tabItemSearch.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Reaches the hosting RecordTabbedForm from a detail form; both accessors use direct casts, so
    /// a host or record of another type throws.
    /// </summary>
    public class HostFormAccessor : DetailInformationFormBase {
        protected RecordTabbedForm GetRecordTypeCode() {
            return (RecordTabbedForm)base.InformationForm;
        }

        protected TimeChartEntry GetRecordInformationForm() {
            return (TimeChartEntry)this.GetRecordTypeCode().Record;
        }

        public HostFormAccessor() {
        }
    }
}
