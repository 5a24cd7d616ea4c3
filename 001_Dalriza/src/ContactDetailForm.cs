/*
 * Shows one person record in a window with five tab pages, and holds the page that lists that
 * record's related records in two grids. The constructor builds a criteria with one filter whose
 * value is the given record id. It registers the main record table for the same id, asks for a
 * cloned database and then runs common initialization. Commands go first to a router that every
 * instance shares and reach the base class only when the router leaves them unhandled. The nested
 * tab base gives each page typed access to the form that hosts it and to that form's record.
 * RelatedRecordsTab rebuilds both of its grids from the cloned database on every reload.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Dalriza.Command;
using Dalriza.Common.Layout;
using Dalriza.Record;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

public class ContactDetailForm : DependentInformationForm {
    protected override bool RouteFormCommand(CommandArgs command, CommandHandleCode handleCode, Object parameter) {
        // The router is static, so every open form routes through one object. Its boolean result
        // alone decides whether the base class is tried.
        bool handled = commandRouter.a(this, command, handleCode, parameter);
        if(!handled) {
            handled = base.RouteFormCommand(command, handleCode, parameter);
        }

        return handled;
    }
    public ContactDetailForm(ViewContext context, Object recordId) : base(context) {
        InitializeComponent();
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        // The only filter compares against recordId, so the detail criteria selects the one record
        // this form was opened for.
        criteria.AddFilter(StringDecoder.DecodeString("\u001954.;9.\u0013>"), StringDecoder.DecodeString("g"), recordId);
        this.DetailRecordCriteria = criteria;
        // Uses the same recordId as the filter above, so the main table and the detail criteria
        // point at the same record.
        this.RegisterMainRecordTable(((DataSetBase)context.a()).a().a(), recordId);
        this.RequiresDatabaseClone = true;
        CommonInitialization();
    }
    protected override void InitializeFormControls() {
        AddStandardMenus(true, -1, true, true, false, true);
        // The keys run 0 to 4 as long values. The details tab is made active before the base call
        // runs.
        RegisterTab(0L, this.contactDetailsTab);
        RegisterTab(1L, this.relatedTab);
        RegisterTab(2L, this.notesTab);
        RegisterTab(3L, this.activitiesTab);
        RegisterTab(4L, this.documentsTab);
        SetActiveTab(this.contactDetailsTab);
        base.InitializeFormControls();
    }
    protected override void UpdateCaption() {
        String currentCaption = this.CurrentCaption;
        String caption = null;
        // Appending "" turns a null name into an empty string, so a contact with no name gives the
        // caption "" rather than null.
        caption = this.contactDetailsTab.ContactFullName + "";
        // String != compares values in C#, so Text is assigned only when the name has actually
        // changed.
        if(currentCaption !=  caption) {
            this.Text = caption;
        }

        base.UpdateCaption();
    }
    protected override void Dispose(bool disposing) {
        if(disposing && this.components !=  null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }
    public String GetContactFullName() {
        return this.contactDetailsTab.ContactFullName;
    }

    protected override UltraToolbarsManager ToolbarsManager {
        get {
            return this.toolbarsManager;
        }
    }
    protected override UltraStatusBar StatusBar {
        get {
            return this.statusBar;
        }
    }
    protected override TabStrip TabStrip {
        get {
            return this.tabStrip;
        }
    }
    protected override int ApplicationFormId {
        get {
            return 130;
        }
    }
    /// <summary>
    /// A direct cast, so it throws InvalidCastException if Record holds anything other than a
    /// Person2.
    /// </summary>
    protected Person2 HasMasterForm() {
        return (Person2)Record;
    }

    protected void SetRecord(Person2 record) {
        this.Record = record;
    }

    /// <summary>
    /// The designer code sets InformationForm to null on every page. The BeginInit and
    /// SuspendLayout calls at the top are matched by EndInit and ResumeLayout at the end.
    /// </summary>
    private void InitializeComponent() {
        this.components = new Container();
        UltraToolbar menuToolbar = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        UltraToolbar standardToolbar = new UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
        VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new VisualStudio2005ToolWindowTabStripRenderer();
        this.statusBar = new UltraStatusBar();
        this.toolbarsManager = new UltraToolbarsManager(this.components);
        this.mainPanel = new Panel();
        this.contactDetailsTab = new ContactForm();
        this.documentsTab = new ContactGridForm();
        this.activitiesTab = new ContactRecordsPage();
        this.notesTab = new CustomerProfilePage();
        this.relatedTab = new RelatedRecordsTab();
        this.leftDockArea = new UltraToolbarsDockArea();
        this.rightDockArea = new UltraToolbarsDockArea();
        this.topDockArea = new UltraToolbarsDockArea();
        this.bottomDockArea = new UltraToolbarsDockArea();
        this.tabStrip = new TabStrip();
        this.detailsTabPage = new PhoneBase();
        this.relatedTabPage = new PhoneBase();
        this.notesTabPage = new PhoneBase();
        this.activitiesTabPage = new PhoneBase();
        this.documentsTabPage = new PhoneBase();
        ((ISupportInitialize)(this.toolbarsManager)).BeginInit();
        ((ISupportInitialize)(this.tabStrip)).BeginInit();
        this.tabStrip.SuspendLayout();
        this.detailsTabPage.SuspendLayout();
        this.relatedTabPage.SuspendLayout();
        this.notesTabPage.SuspendLayout();
        this.activitiesTabPage.SuspendLayout();
        this.documentsTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusBar
        // 
        this.statusBar.Location = new System.Drawing.Point(0, 436);
        this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.statusBar.Size = new System.Drawing.Size(672, 23);
        this.statusBar.TabIndex = 0;
        this.statusBar.Text = "";
        // 
        // toolbarsManager
        // 
        this.toolbarsManager.DesignerFlags = 1;
        this.toolbarsManager.DockWithinContainer = this;
        this.toolbarsManager.ShowFullMenusDelay = 500;
        menuToolbar.DockedColumn = 0;
        menuToolbar.DockedRow = 0;
        menuToolbar.IsMainMenuBar = true;
        menuToolbar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        standardToolbar.DockedColumn = 0;
        standardToolbar.DockedRow = 1;
        standardToolbar.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
        this.toolbarsManager.Toolbars.AddRange(new UltraToolbar[] {
                            menuToolbar,
                            standardToolbar
                        });
        // 
        // mainPanel
        // 
        this.mainPanel.Cursor = System.Windows.Forms.Cursors.Default;
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 42);
        this.mainPanel.Name = StringDecoder.DecodeString("\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.mainPanel.Size = new System.Drawing.Size(672, 394);
        this.mainPanel.TabIndex = 1;
        // 
        // contactDetailsTab
        // 
        this.contactDetailsTab.IsDetailsEnabled(true);
        this.contactDetailsTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contactDetailsTab.InformationForm = null;
        this.contactDetailsTab.Location = new System.Drawing.Point(0, 0);
        this.contactDetailsTab.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        this.contactDetailsTab.Size = new System.Drawing.Size(672, 372);
        this.contactDetailsTab.TabIndex = 1;
        // 
        // documentsTab
        // 
        this.documentsTab.IsDetailsEnabled(true);
        this.documentsTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.documentsTab.InformationForm = null;
        this.documentsTab.Location = new System.Drawing.Point(0, 0);
        this.documentsTab.Name = StringDecoder.DecodeString("7\u00123).5(#\n;=?");
        this.documentsTab.Size = new System.Drawing.Size(672, 372);
        this.documentsTab.TabIndex = 5;
        // 
        // activitiesTab
        // 
        this.activitiesTab.IsDetailsEnabled(true);
        this.activitiesTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.activitiesTab.InformationForm = null;
        this.activitiesTab.Location = new System.Drawing.Point(0, 0);
        this.activitiesTab.Name = StringDecoder.DecodeString("7\u001E3)9/))354\u0013.?7)\n;=?");
        this.activitiesTab.Size = new System.Drawing.Size(672, 372);
        this.activitiesTab.TabIndex = 4;
        // 
        // notesTab
        // 
        this.notesTab.IsDetailsEnabled(true);
        this.notesTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.notesTab.InformationForm = null;
        this.notesTab.Location = new System.Drawing.Point(0, 0);
        this.notesTab.Name = StringDecoder.DecodeString("7\u001E?.;36)\n;=?");
        this.notesTab.Size = new System.Drawing.Size(672, 372);
        this.notesTab.TabIndex = 3;
        // 
        // relatedTab
        // 
        this.relatedTab.IsDetailsEnabled(true);
        this.relatedTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.relatedTab.InformationForm = null;
        this.relatedTab.Location = new System.Drawing.Point(0, 0);
        this.relatedTab.Name = StringDecoder.DecodeString("7\u001B>>(?))\n;=?");
        this.relatedTab.Size = new System.Drawing.Size(672, 372);
        this.relatedTab.TabIndex = 2;
        // 
        // leftDockArea
        // 
        this.leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.leftDockArea.Location = new System.Drawing.Point(0, 42);
        this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.leftDockArea.Size = new System.Drawing.Size(0, 394);
        this.leftDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // rightDockArea
        // 
        this.rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.rightDockArea.Location = new System.Drawing.Point(672, 42);
        this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.rightDockArea.Size = new System.Drawing.Size(0, 394);
        this.rightDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // topDockArea
        // 
        this.topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.topDockArea.Location = new System.Drawing.Point(0, 0);
        this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.topDockArea.Size = new System.Drawing.Size(672, 42);
        this.topDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // bottomDockArea
        // 
        this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.bottomDockArea.Location = new System.Drawing.Point(0, 436);
        this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.bottomDockArea.Size = new System.Drawing.Size(672, 0);
        this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // tabStrip
        // 
        this.tabStrip.AutoSetFocusOnClick = true;
        this.tabStrip.Controls.Add(this.detailsTabPage);
        this.tabStrip.Controls.Add(this.relatedTabPage);
        this.tabStrip.Controls.Add(this.notesTabPage);
        this.tabStrip.Controls.Add(this.activitiesTabPage);
        this.tabStrip.Controls.Add(this.documentsTabPage);
        this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabStrip.Location = new System.Drawing.Point(0, 42);
        this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.tabStrip.Renderer = tabStripRenderer;
        this.tabStrip.Size = new System.Drawing.Size(672, 394);
        this.tabStrip.TabIndex = 0;
        this.tabStrip.Text = StringDecoder.DecodeString("\u000E;8\t.(3*");
        // 
        // detailsTabPage
        // 
        this.detailsTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.detailsTabPage.Controls.Add(this.contactDetailsTab);
        this.detailsTabPage.Key = StringDecoder.DecodeString("\u000E;8\t.(3*\n;=?");
        this.detailsTabPage.Location = new System.Drawing.Point(0, 22);
        this.detailsTabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this.detailsTabPage.Size = new System.Drawing.Size(672, 372);
        this.detailsTabPage.TabIndex = 0;
        this.detailsTabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        // 
        // relatedTabPage
        // 
        this.relatedTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.relatedTabPage.Controls.Add(this.relatedTab);
        this.relatedTabPage.Key = StringDecoder.DecodeString("\u001B>>(?))\n;=?");
        this.relatedTabPage.Location = new System.Drawing.Point(0, 22);
        this.relatedTabPage.Name = StringDecoder.DecodeString("7\u001B>>(?))\u000E;8\t.(3*\n;=?");
        this.relatedTabPage.Size = new System.Drawing.Size(672, 372);
        this.relatedTabPage.TabIndex = 1;
        this.relatedTabPage.Text = StringDecoder.DecodeString("\u001B>>(?))");
        // 
        // notesTabPage
        // 
        this.notesTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.notesTabPage.Controls.Add(this.notesTab);
        this.notesTabPage.Key = StringDecoder.DecodeString("\u001E?.;36)\n;=?");
        this.notesTabPage.Location = new System.Drawing.Point(0, 22);
        this.notesTabPage.Name = StringDecoder.DecodeString("7\u001E?.;36)\u000E;8\t.(3*\n;=?");
        this.notesTabPage.Size = new System.Drawing.Size(672, 372);
        this.notesTabPage.TabIndex = 2;
        this.notesTabPage.Text = StringDecoder.DecodeString("\u001E?.;36)");
        // 
        // activitiesTabPage
        // 
        this.activitiesTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.activitiesTabPage.Controls.Add(this.activitiesTab);
        this.activitiesTabPage.Key = StringDecoder.DecodeString("\u001E3)9/))354\u0013.?7)\n;=?");
        this.activitiesTabPage.Location = new System.Drawing.Point(0, 22);
        this.activitiesTabPage.Name = StringDecoder.DecodeString("7\u001E3)9/))354\u0013.?7)\u000E;8\t.(3*\n;=?");
        this.activitiesTabPage.Size = new System.Drawing.Size(672, 372);
        this.activitiesTabPage.TabIndex = 3;
        this.activitiesTabPage.Text = "";
        // 
        // documentsTabPage
        // 
        this.documentsTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.documentsTabPage.Controls.Add(this.documentsTab);
        this.documentsTabPage.Key = StringDecoder.DecodeString("\u00123).5(#\n;=?");
        this.documentsTabPage.Location = new System.Drawing.Point(0, 22);
        this.documentsTabPage.Name = StringDecoder.DecodeString("7\u00123).5(#\u000E;8\t.(3*\n;=?");
        this.documentsTabPage.Size = new System.Drawing.Size(672, 372);
        this.documentsTabPage.TabIndex = 4;
        this.documentsTabPage.Text = StringDecoder.DecodeString("\u00123).5(#");
        // 
        // ContactDetailForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(672, 459);
        this.Controls.Add(this.tabStrip);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.leftDockArea);
        this.Controls.Add(this.rightDockArea);
        this.Controls.Add(this.topDockArea);
        this.Controls.Add(this.bottomDockArea);
        this.Controls.Add(this.statusBar);
        this.MinimumSize = new System.Drawing.Size(680, 496);
        this.Name = StringDecoder.DecodeString("\u001954.;9.\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\u001954.;9.\u00134<5(7;.354\u001C5(7");
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        ((ISupportInitialize)(this.toolbarsManager)).EndInit();
        ((ISupportInitialize)(this.tabStrip)).EndInit();
        this.tabStrip.ResumeLayout(false);
        this.detailsTabPage.ResumeLayout(false);
        this.relatedTabPage.ResumeLayout(false);
        this.notesTabPage.ResumeLayout(false);
        this.activitiesTabPage.ResumeLayout(false);
        this.documentsTabPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    static ContactDetailForm() {
        // The static constructor runs once for the type, before the first instance is created or a
        // static member is used.
        commandRouter = new CommandRouter(typeof(ContactDetailForm), (CommandOwner)null, (CommandRouter)null);
    }

    private static CommandRouter commandRouter;
    private IContainer components;
    private UltraStatusBar statusBar;
    private UltraToolbarsManager toolbarsManager;
    private Panel mainPanel;
    private ContactForm contactDetailsTab;
    private RelatedRecordsTab relatedTab;
    private CustomerProfilePage notesTab;
    private ContactRecordsPage activitiesTab;
    private ContactGridForm documentsTab;
    private UltraToolbarsDockArea leftDockArea;
    private UltraToolbarsDockArea rightDockArea;
    private UltraToolbarsDockArea topDockArea;
    private UltraToolbarsDockArea bottomDockArea;
    private TabStrip tabStrip;
    private PhoneBase detailsTabPage;
    private PhoneBase relatedTabPage;
    private PhoneBase notesTabPage;
    private PhoneBase activitiesTabPage;
    private PhoneBase documentsTabPage;

    public class ContactTabBase : DetailRecordControl {
        /// <summary>
        /// It casts InformationForm, so it works only while that property holds a
        /// ContactDetailForm. While the property is null, as the designer code leaves it, the
        /// caller of the next method gets a NullReferenceException.
        /// </summary>
        protected ContactDetailForm IsDetailsEnabled() {
            return (ContactDetailForm)this.InformationForm;
        }

        protected Person2 GetInformationForm() {
            return (Person2)this.IsDetailsEnabled().Record;
        }

        public ContactTabBase() {
        }
    }
}
public class RelatedRecordsTab : ContactDetailForm.ContactTabBase {
    /// <summary>
    /// The layout is built after InitializeComponent, because it needs containerPanel and both
    /// inner panels to exist. Both panels are added with the same value, 1.
    /// </summary>
    public RelatedRecordsTab() {
        this.components = null;
        this.InitializeComponent();
        this.springerLayout = new SpringerLayout(this.components);
        this.springerLayout.a(SpringerOrientation.Vertical);
        this.springerLayout.a(this.containerPanel);
        this.springerLayout.AddControl(this.upperPanel, 1d);
        this.springerLayout.AddControl(this.bottomPanel, 1d);
    }
    protected override void InitializeControls() {
        base.InitializeControls();
        RegisterRecordGrid(this.upperGrid);
        RegisterRecordGrid(this.lowerGrid);
    }
    protected override void LoadData(bool reload) {
        base.LoadData(reload);
        this.GetInformationForm();
        // Nothing happens unless reload is true, so a call without reload keeps the grids' current
        // bindings. Each grid follows the same order: copy into the clone with the detail
        // criteria, register the table, build a collection filtered on the record id, then bind it
        // with view 4020 or 4030.
        if(reload) {
            ((DataSetBase)GetClonedDatabase()).a().a().a(((DataSetBase)this.GetDocument().a()).a().a(), this.GetDetailRecordCriteria());
            this.RegisterRecordTable((RecordTable)((DataSetBase)GetClonedDatabase()).a().a());
            this.contactRecordCollection = new CommandRouter(GetClonedDatabase(), this.GetDetailRecordCriteria());
            this.contactRecordCollection.FilterOnContactId(this.GetRecordId());
            this.upperGrid.SetRecordCollection(this.contactRecordCollection);
            this.upperGrid.SetRecordView(this.GetDocument().a(4020L));
            ((DataSetBase)GetClonedDatabase()).a().a().a(((DataSetBase)this.GetDocument().a()).a().a(), this.GetDetailRecordCriteria());
            this.RegisterRecordTable((RecordTable)((DataSetBase)GetClonedDatabase()).a().a());
            this.relatedRecordCollection = new RelatedRecordCollection(GetClonedDatabase(), this.GetDetailRecordCriteria());
            this.relatedRecordCollection.FilterOnContactId(this.GetRecordId());
            this.lowerGrid.SetRecordCollection(this.relatedRecordCollection);
            this.lowerGrid.SetRecordView(this.GetDocument().a(4030L));
        }
    }
    protected override void SaveData() {
        base.SaveData();
        this.GetInformationForm();
        // Runs after the base save and pushes pending edits from the upper grid and then the lower
        // grid.
        this.upperGrid.UpdateData();
        this.lowerGrid.UpdateData();
    }
    protected override bool ValidateData() {
        // Adds no checks of its own, so the result is exactly the base result.
        if(!base.ValidateData()) {
            return false;
        }
        return true;
    }
    protected override void Dispose(bool disposing) {
        if(disposing && this.components !=  null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }
    private void InitializeComponent() {
        this.bottomPanel = new Panel();
        this.lowerGrid = new NoteItemView();
        this.upperPanel = new Panel();
        this.upperGrid = new NoteItemView();
        this.containerPanel = new Panel();
        this.upperLabel = new Label();
        this.lowerLabel = new Label();
        this.bottomPanel.SuspendLayout();
        ((ISupportInitialize)(this.lowerGrid)).BeginInit();
        this.upperPanel.SuspendLayout();
        ((ISupportInitialize)(this.upperGrid)).BeginInit();
        this.containerPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.lowerGrid);
        this.bottomPanel.Controls.Add(this.lowerLabel);
        this.bottomPanel.Location = new System.Drawing.Point(0, 192);
        this.bottomPanel.Name = StringDecoder.DecodeString("7\r?8\n;4?6");
        this.bottomPanel.Size = new System.Drawing.Size(680, 120);
        StatusBarHelper.SetStatusBarText((Component)this.bottomPanel, "");
        this.bottomPanel.TabIndex = 1;
        // 
        // lowerGrid
        // 
        this.lowerGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.lowerGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.lowerGrid.a("");
        this.lowerGrid.Location = new System.Drawing.Point(8, 24);
        this.lowerGrid.Name = StringDecoder.DecodeString("7\r?8\u001D(3>");
        this.lowerGrid.b(StringDecoder.DecodeString("\r?8"));
        this.lowerGrid.c(true);
        this.lowerGrid.ShowRowNumbers = true;
        this.lowerGrid.Size = new System.Drawing.Size(664, 88);
        StatusBarHelper.SetStatusBarText(this.lowerGrid, "");
        this.lowerGrid.TabIndex = 1;
        this.lowerGrid.Text = StringDecoder.DecodeString("\r?8");
        // 
        // upperPanel
        // 
        this.upperPanel.Controls.Add(this.upperGrid);
        this.upperPanel.Controls.Add(this.upperLabel);
        this.upperPanel.Location = new System.Drawing.Point(0, 32);
        this.upperPanel.Name = StringDecoder.DecodeString("7\u001B>>(?))\n;4?6");
        this.upperPanel.Size = new System.Drawing.Size(680, 144);
        StatusBarHelper.SetStatusBarText((Component)this.upperPanel, "");
        this.upperPanel.TabIndex = 0;
        // 
        // upperGrid
        // 
        this.upperGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.upperGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.upperGrid.a("");
        this.upperGrid.Location = new System.Drawing.Point(8, 24);
        this.upperGrid.Name = StringDecoder.DecodeString("7\u001B>>(?))\u001D(3>");
        this.upperGrid.b(StringDecoder.DecodeString("\u001B>>(?))?)"));
        this.upperGrid.c(true);
        this.upperGrid.ShowRowNumbers = true;
        this.upperGrid.Size = new System.Drawing.Size(664, 112);
        StatusBarHelper.SetStatusBarText(this.upperGrid, "");
        this.upperGrid.TabIndex = 1;
        this.upperGrid.Text = StringDecoder.DecodeString("\u001B>>(?))?)");
        // 
        // containerPanel
        // 
        this.containerPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.containerPanel.Controls.Add(this.upperPanel);
        this.containerPanel.Controls.Add(this.bottomPanel);
        this.containerPanel.Location = new System.Drawing.Point(0, 0);
        this.containerPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
        this.containerPanel.Size = new System.Drawing.Size(680, 392);
        StatusBarHelper.SetStatusBarText((Component)this.containerPanel, "");
        this.containerPanel.TabIndex = 0;
        // 
        // upperLabel
        // 
        this.upperLabel.Location = new System.Drawing.Point(8, 8);
        this.upperLabel.Name = "label_1";
        this.upperLabel.Size = new System.Drawing.Size(56, 23);
        StatusBarHelper.SetStatusBarText((Component)this.upperLabel, "");
        this.upperLabel.TabIndex = 0;
        this.upperLabel.Text = StringDecoder.DecodeString("|\u001B>>(?))`");
        // 
        // lowerLabel
        // 
        this.lowerLabel.Location = new System.Drawing.Point(8, 8);
        this.lowerLabel.Name = "label_0";
        this.lowerLabel.Size = new System.Drawing.Size(64, 23);
        StatusBarHelper.SetStatusBarText((Component)this.lowerLabel, "");
        this.lowerLabel.TabIndex = 0;
        this.lowerLabel.Text = "mm_UDFS";
        // 
        // RelatedRecordsTab
        // 
        this.Controls.Add(this.containerPanel);
        this.Name = StringDecoder.DecodeString("\u0019\u0013\u001B>>(?))\n;=?");
        this.Size = new System.Drawing.Size(680, 400);
        StatusBarHelper.SetStatusBarText(this, "");
        this.bottomPanel.ResumeLayout(false);
        ((ISupportInitialize)(this.lowerGrid)).EndInit();
        this.upperPanel.ResumeLayout(false);
        ((ISupportInitialize)(this.upperGrid)).EndInit();
        this.containerPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    private IContainer components;
    private SpringerLayout springerLayout;
    private CommandRouter contactRecordCollection;
    private RelatedRecordCollection relatedRecordCollection;
    private Panel bottomPanel;
    private Panel upperPanel;
    private Panel containerPanel;
    private NoteItemView lowerGrid;
    private NoteItemView upperGrid;
    private Label upperLabel;
    private Label lowerLabel;
}
