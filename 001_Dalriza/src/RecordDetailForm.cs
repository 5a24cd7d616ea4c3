/*
 * Builds a tabbed detail window for one result-area record, selected by a Guid filter set in the
 * constructor. The constructor lays out the controls, sets the filter criteria and main table, and
 * asks for a database clone before CommonInitialization runs. InitializeFormControls then
 * registers the six child panels in tab order and makes the first one active. The base class
 * reaches the toolbar manager, status bar and tab strip through the overridden properties. The
 * nested classes let child panels cast the base InformationForm back to this form and its Record
 * to ResultArea.
 */
using Dalriza.Record;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using ActiproSoftware.UIStudio.TabStrip;

public class RecordDetailForm : RecordFormBase
{
    public override long GetCommandContextId() { return 4000; }
    //--------------------
    // GetCommandContextId
    //--------------------

    public RecordDetailForm(ViewContext o_, System.Guid gCHOICE_, bool bAdd_)
        : base(o_, bAdd_)
    {
        // InitializeComponent runs first so the panel, toolbar and tab fields are non-null before
        // any later setup touches them.
        InitializeComponent();

        // Filters on a single field equal to gCHOICE_, so the criteria can match only records
        // carrying the Guid passed in.
        RecordSelectCriteria frc_ = new RecordSelectCriteria(true);
        frc_.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, gCHOICE_);
        DetailRecordCriteria = frc_;
        RegisterMainRecordTable(o_.GetDatabase().TableOf(DataSetBase.RecordType.ResultAreasTable), gCHOICE_);
        RequiresDatabaseClone = true;
        // Comes last so the criteria, the main table and the clone flag set above are all in place
        // when it runs.
        CommonInitialization();
    }
    //---
    // new
    //---

    protected override void InitializeFormControls()
    {
        AddStandardMenus(true, -1, true, true, false, true);

        // Indices 0 to 5 match the TabIndex values of the tab pages built in InitializeComponent,
        // so each panel pairs with the page that hosts it.
        RegisterTab(0, info_Info);
        RegisterTab(1, info_Descr);
        RegisterTab(2, info_Profic);
        RegisterTab(3, info_Eval);
        RegisterTab(4, info_Att);
        RegisterTab(5, info_links);
        SetActiveTab(info_Info);                 // Must come after RegisterTab
        base.InitializeFormControls();
    }
    //---------------------
    // InitializeFormControls
    //---------------------

    protected override void UpdateCaption()
    {
        // The caption is built from the record type code reported by the first-tab panel.
        string sOldCaption_ = CurrentCaption;
        string sNewCaption_ = info_Info.GetRecordTypeCode() + StringDecoder.DecodeString("");

        // Text is reassigned only when the caption actually changes, which avoids needless setter
        // calls on every update.
        if (sOldCaption_ != sNewCaption_) Text = sNewCaption_;
        base.UpdateCaption();
    }
    //-------------
    // UpdateCaption
    //-------------

    protected override void Dispose(bool bDisposing_)
    {
        // The container owns the toolbar manager created with it in InitializeComponent, so
        // disposing it releases that manager too.
        if (bDisposing_) if (components != null) components.Dispose();
        base.Dispose(bDisposing_);
    }
    //--------
    // Dispose
    //--------

    protected override UltraToolbarsManager ToolbarsManager
    {
        get { return ultraToolbarsManager1; }
    }
    //----------------
    // ToolbarsManager
    //----------------

    protected override UltraStatusBar StatusBar
    {
        get { return statusBar1; }
    }
    //----------
    // StatusBar
    //----------

    protected override TabStrip TabStrip
    {
        get { return tabStrip1; }
    }
    //--------
    // TabStrip
    //--------

    protected override int ApplicationFormId { get { return 40; } }
    //----------------------
    // ApplicationFormId
    //----------------------

    /// <summary>The area's label (LabelDataRecord makes one for an area without), made in the copy with the area, is brought in by Save too.</summary>
    protected override PlannerDatabase CloneDatabase()
    {
        PlannerDatabase copy = base.CloneDatabase();
        // The label table is registered on the copy returned by base.CloneDatabase, not on the
        // context's own database.
        RegisterRecordTable(copy.TableOf(DataSetBase.RecordType.LabelDataTable));
        return copy;
    }

    protected ResultArea GetRecord()
    {
        // The cast throws InvalidCastException if Record holds anything other than a ResultArea.
        return (ResultArea)Record;
    }

    protected void SetRecord(ResultArea record_)
    {
        Record = record_;
    }
    //-------
    // Record
    //-------

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinToolbars.UltraToolbar _MainMenuBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.UltraToolbar _CommandBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
        Infragistics.Win.UltraWinToolbars.UltraToolbar _RecordBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u001C5(7;.\u000E5568;("));
        ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        this.pnlDummy = new System.Windows.Forms.Panel();
        this.info_Info = new RiskDetailControl();
        this.info_Att = new SwotControl();
        this.info_Eval = new MotivationQuadrantScreen();
        this.info_Profic = new IdealVisionControl();
        this.info_Descr = new MissionStatementForm();
        this.dockableWindowControl_L = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.dockableWindowControl_R = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.dockableWindowControl_T = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.dockableWindowControl_B = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.statusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        this.tabStrip1 = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        this.tabInfo = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tabDescr = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tabProfic = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tabEval = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tabAtt = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.tabPage1 = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        this.info_links = new NotesForm();
        ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip1)).BeginInit();
        this.tabStrip1.SuspendLayout();
        this.tabInfo.SuspendLayout();
        this.tabDescr.SuspendLayout();
        this.tabProfic.SuspendLayout();
        this.tabEval.SuspendLayout();
        this.tabAtt.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.SuspendLayout();
        //
        // ultraToolbarsManager1
        //
        this.ultraToolbarsManager1.DesignerFlags = 1;
        this.ultraToolbarsManager1.DockWithinContainer = this;
        this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(RecordFormBase);
        this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
        //
        // _MainMenuBar
        //
        _MainMenuBar.DockedColumn = 0;
        _MainMenuBar.DockedRow = 0;
        _MainMenuBar.IsMainMenuBar = true;
        _MainMenuBar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        //
        // _CommandBar
        //
        _CommandBar.DockedColumn = 0;
        _CommandBar.DockedRow = 1;
        _CommandBar.Text = StringDecoder.DecodeString("\t.;4>;(>z\u000E5568;(");
        //
        // _RecordBar
        //
        _RecordBar.DockedColumn = 1;
        _RecordBar.DockedRow = 1;
        _RecordBar.Text = " ";
        this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                _MainMenuBar,
                _CommandBar,
                _RecordBar});
        //
        // pnlDummy
        //
        this.pnlDummy.Cursor = System.Windows.Forms.Cursors.Default;
        this.pnlDummy.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlDummy.Location = new System.Drawing.Point(0, 40);
        this.pnlDummy.Name = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.pnlDummy.Size = new System.Drawing.Size(672, 380);
        this.pnlDummy.TabIndex = 0;
        //
        // info_Info
        //
        this.info_Info.AutoScroll = true;
        this.info_Info.Dock = System.Windows.Forms.DockStyle.Fill;
        this.info_Info.InformationForm = null;
        this.info_Info.Location = new System.Drawing.Point(0, 0);
        this.info_Info.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        this.info_Info.Size = new System.Drawing.Size(672, 358);
        this.info_Info.TabIndex = 7;
        //
        // info_Att
        //
        ((ChildFormBase)this.info_Att).AutoScroll = true;
        this.info_Att.Dock = System.Windows.Forms.DockStyle.Fill;
        this.info_Att.InformationForm = null;
        this.info_Att.Location = new System.Drawing.Point(0, 0);
        this.info_Att.Name = StringDecoder.DecodeString("7\t\r\u0015\u000E\n;=?");
        this.info_Att.Size = new System.Drawing.Size(672, 358);
        this.info_Att.TabIndex = 11;
        //
        // info_Eval
        //
        this.info_Eval.AutoScroll = true;
        this.info_Eval.Dock = System.Windows.Forms.DockStyle.Fill;
        this.info_Eval.InformationForm = null;
        this.info_Eval.Location = new System.Drawing.Point(0, 0);
        this.info_Eval.Name = StringDecoder.DecodeString("7\r3)2\n;=?");
        this.info_Eval.Size = new System.Drawing.Size(672, 358);
        this.info_Eval.TabIndex = 10;
        //
        // info_Profic
        //
        this.info_Profic.AutoScroll = true;
        this.info_Profic.Dock = System.Windows.Forms.DockStyle.Fill;
        this.info_Profic.InformationForm = null;
        this.info_Profic.Location = new System.Drawing.Point(0, 0);
        this.info_Profic.Name = StringDecoder.DecodeString("7\u000C3)354\n;=?");
        this.info_Profic.Size = new System.Drawing.Size(672, 358);
        this.info_Profic.TabIndex = 9;
        //
        // info_Descr
        //
        this.info_Descr.AutoScroll = true;
        this.info_Descr.Dock = System.Windows.Forms.DockStyle.Fill;
        this.info_Descr.InformationForm = null;
        this.info_Descr.Location = new System.Drawing.Point(0, 0);
        this.info_Descr.Name = StringDecoder.DecodeString("7\u00173))354\n;=?");
        this.info_Descr.Size = new System.Drawing.Size(672, 358);
        this.info_Descr.TabIndex = 8;
        //
        // dockableWindowControl_L
        //
        this.dockableWindowControl_L.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.dockableWindowControl_L.BackColor = System.Drawing.SystemColors.Control;
        this.dockableWindowControl_L.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this.dockableWindowControl_L.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dockableWindowControl_L.Location = new System.Drawing.Point(0, 40);
        this.dockableWindowControl_L.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.dockableWindowControl_L.Size = new System.Drawing.Size(0, 380);
        this.dockableWindowControl_L.ToolbarsManager = this.ultraToolbarsManager1;
        //
        // dockableWindowControl_R
        //
        this.dockableWindowControl_R.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.dockableWindowControl_R.BackColor = System.Drawing.SystemColors.Control;
        this.dockableWindowControl_R.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this.dockableWindowControl_R.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dockableWindowControl_R.Location = new System.Drawing.Point(672, 40);
        this.dockableWindowControl_R.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.dockableWindowControl_R.Size = new System.Drawing.Size(0, 380);
        this.dockableWindowControl_R.ToolbarsManager = this.ultraToolbarsManager1;
        //
        // dockableWindowControl_T
        //
        this.dockableWindowControl_T.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.dockableWindowControl_T.BackColor = System.Drawing.SystemColors.Control;
        this.dockableWindowControl_T.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this.dockableWindowControl_T.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dockableWindowControl_T.Location = new System.Drawing.Point(0, 0);
        this.dockableWindowControl_T.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.dockableWindowControl_T.Size = new System.Drawing.Size(672, 40);
        this.dockableWindowControl_T.ToolbarsManager = this.ultraToolbarsManager1;
        //
        // dockableWindowControl_B
        //
        this.dockableWindowControl_B.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.dockableWindowControl_B.BackColor = System.Drawing.SystemColors.Control;
        this.dockableWindowControl_B.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this.dockableWindowControl_B.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dockableWindowControl_B.Location = new System.Drawing.Point(0, 420);
        this.dockableWindowControl_B.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.dockableWindowControl_B.Size = new System.Drawing.Size(672, 0);
        this.dockableWindowControl_B.ToolbarsManager = this.ultraToolbarsManager1;
        //
        // statusBar1
        //
        this.statusBar1.Location = new System.Drawing.Point(0, 420);
        this.statusBar1.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.statusBar1.Size = new System.Drawing.Size(672, 23);
        this.statusBar1.TabIndex = 5;
        this.statusBar1.Text = "";
        //
        // tabStrip1
        //
        this.tabStrip1.AutoSetFocusOnClick = true;
        this.tabStrip1.Controls.Add(this.tabInfo);
        this.tabStrip1.Controls.Add(this.tabDescr);
        this.tabStrip1.Controls.Add(this.tabProfic);
        this.tabStrip1.Controls.Add(this.tabEval);
        this.tabStrip1.Controls.Add(this.tabAtt);
        this.tabStrip1.Controls.Add(this.tabPage1);
        this.tabStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabStrip1.Location = new System.Drawing.Point(0, 40);
        this.tabStrip1.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.tabStrip1.Renderer = tabStripRenderer;
        this.tabStrip1.Size = new System.Drawing.Size(672, 380);
        this.tabStrip1.TabIndex = 0;
        //
        // tabInfo
        //
        this.tabInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabInfo.Controls.Add(this.info_Info);
        this.tabInfo.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        this.tabInfo.Location = new System.Drawing.Point(0, 22);
        this.tabInfo.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this.tabInfo.Size = new System.Drawing.Size(672, 358);
        this.tabInfo.TabIndex = 0;
        this.tabInfo.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        //
        // tabDescr
        //
        this.tabDescr.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabDescr.Controls.Add(this.info_Descr);
        this.tabDescr.Key = StringDecoder.DecodeString("\u00173))354\n;=?");
        this.tabDescr.Location = new System.Drawing.Point(0, 22);
        this.tabDescr.Name = StringDecoder.DecodeString("7\u00173))354\u000E;8\t.(3*\n;=?");
        this.tabDescr.Size = new System.Drawing.Size(672, 358);
        this.tabDescr.TabIndex = 1;
        this.tabDescr.Text = StringDecoder.DecodeString("\u00173))354");
        //
        // tabProfic
        //
        this.tabProfic.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabProfic.Controls.Add(this.info_Profic);
        this.tabProfic.Key = StringDecoder.DecodeString("\u000C3)354\n;=?");
        this.tabProfic.Location = new System.Drawing.Point(0, 22);
        this.tabProfic.Name = StringDecoder.DecodeString("7\u000C3)354\u000E;8\t.(3*\n;=?");
        this.tabProfic.Size = new System.Drawing.Size(672, 358);
        this.tabProfic.TabIndex = 2;
        this.tabProfic.Text = StringDecoder.DecodeString("\u000C3)354");
        //
        // tabEval
        //
        this.tabEval.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabEval.Controls.Add(this.info_Eval);
        this.tabEval.Key = StringDecoder.DecodeString("\r3)2\n;=?");
        this.tabEval.Location = new System.Drawing.Point(0, 22);
        this.tabEval.Name = StringDecoder.DecodeString("7\r3)2\u000E;8\t.(3*\n;=?");
        this.tabEval.Size = new System.Drawing.Size(672, 358);
        this.tabEval.TabIndex = 3;
        this.tabEval.Text = StringDecoder.DecodeString("\r3)2");
        //
        // tabAtt
        //
        this.tabAtt.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabAtt.Controls.Add(this.info_Att);
        this.tabAtt.Key = StringDecoder.DecodeString("\t\r\u0015\u000E\n;=?");
        this.tabAtt.Location = new System.Drawing.Point(0, 22);
        this.tabAtt.Name = StringDecoder.DecodeString("7\t\r\u0015\u000E\u000E;8\t.(3*\n;=?");
        this.tabAtt.Size = new System.Drawing.Size(672, 358);
        this.tabAtt.TabIndex = 4;
        this.tabAtt.Text = StringDecoder.DecodeString("");
        //
        // tabPage1
        //
        this.tabPage1.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabPage1.Controls.Add(this.info_links);
        this.tabPage1.Key = StringDecoder.DecodeString("\u00145.?)\n;=?");
        this.tabPage1.Location = new System.Drawing.Point(0, 22);
        this.tabPage1.Name = StringDecoder.DecodeString("7\u00145.?)\u000E;8\t.(3*\n;=?");
        this.tabPage1.Size = new System.Drawing.Size(672, 358);
        this.tabPage1.TabIndex = 5;
        this.tabPage1.Text = StringDecoder.DecodeString("\u00145.?)");
        //
        // info_links
        //
        this.info_links.AutoScroll = true;
        this.info_links.Dock = System.Windows.Forms.DockStyle.Fill;
        this.info_links.InformationForm = null;
        this.info_links.Location = new System.Drawing.Point(0, 0);
        this.info_links.Name = StringDecoder.DecodeString("7\u00145.?)\n;=?");
        this.info_links.Size = new System.Drawing.Size(672, 358);
        this.info_links.TabIndex = 0;
        //
        // RecordDetailForm
        //
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(672, 443);
        this.Controls.Add(this.tabStrip1);
        this.Controls.Add(this.pnlDummy);
        this.Controls.Add(this.dockableWindowControl_L);
        this.Controls.Add(this.dockableWindowControl_R);
        this.Controls.Add(this.dockableWindowControl_T);
        this.Controls.Add(this.dockableWindowControl_B);
        this.Controls.Add(this.statusBar1);
        this.Name = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7");
        ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabStrip1)).EndInit();
        this.tabStrip1.ResumeLayout(false);
        this.tabInfo.ResumeLayout(false);
        this.tabDescr.ResumeLayout(false);
        this.tabProfic.ResumeLayout(false);
        this.tabEval.ResumeLayout(false);
        this.tabAtt.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    //--------------------
    // InitializeComponent
    //--------------------

    static RecordDetailForm()
    {
        // A static constructor runs once per type, before the first instance is created, and here
        // it passes null for both handler arguments.
        formInformation = new AttributeCommandHandler(typeof(RecordDetailForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
    }

    private static AttributeCommandHandler formInformation;
    private System.ComponentModel.Container components;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    private System.Windows.Forms.Panel pnlDummy;
    /// <summary>
    /// This first-tab panel also supplies the record type code used by UpdateCaption.
    /// </summary>
    private RiskDetailControl     info_Info;
    private NotesForm             info_links;
    private SwotControl           info_Att;
    private MotivationQuadrantScreen info_Eval;
    private IdealVisionControl    info_Profic;
    private MissionStatementForm  info_Descr;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockableWindowControl_L;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockableWindowControl_R;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockableWindowControl_T;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockableWindowControl_B;
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar1;
    private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip1;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage   tabInfo;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage   tabDescr;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage   tabProfic;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage   tabEval;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage   tabAtt;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage tabPage1;

    public class
    ParentFormAccessor : ChildFormBase
    {
        /// <summary>
        /// The designer sets InformationForm to null, so this returns null until the host form
        /// assigns it.
        /// </summary>
        protected RecordDetailForm GetParentForm() { return (RecordDetailForm)base.InformationForm; }
        /// <summary>
        /// Throws NullReferenceException if InformationForm has not yet been set to the owning
        /// form.
        /// </summary>
        protected ResultArea GetRecord() { return (ResultArea)GetParentForm().Record; }
    }
    //-------------------
    // ParentFormAccessor
    //-------------------

    public class RecordDetailPanel : ChildFormBase
    {
        /// <summary>
        /// Like ParentFormAccessor.GetRecord, this needs InformationForm set to a RecordDetailForm
        /// holding a ResultArea, or the cast or the dereference throws.
        /// </summary>
        protected ResultArea GetRecordInformationForm() { return (ResultArea)((RecordDetailForm)base.InformationForm).Record; }
        /// <summary>
        /// Forwards unchanged, so both names return the same ResultArea instance.
        /// </summary>
        protected ResultArea GetResultArea() { return GetRecordInformationForm(); }
    }
    //------------------
    // RecordDetailPanel
    //------------------
}
//-----------------
// RecordDetailForm
//-----------------
