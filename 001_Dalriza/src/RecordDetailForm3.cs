/*
 * Shows the detail form for a single task record. The constructor builds the controls, points the
 * detail criteria at the given record id and registers the tasks table, then runs the base class's
 * shared setup and keeps the record's status. InitializeFormControls adds the standard menus,
 * registers five tab controls under numeric keys and opens the first one. A command handler
 * enables a tool only when the document allows editing the current record. A nested panel class
 * reaches this form's record through its InformationForm.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using Dalriza.Record;


using System.ComponentModel;
using System.Drawing.Printing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinStatusBar;

public partial class RecordDetailForm3 : RecordInformationForm {
    private static AttributeCommandHandler _formDescriptor;

    private IContainer components;
    private UltraToolbarsManager _tbManager;
    private Panel _fillPanel;
    private UltraToolbarsDockArea _dockAreaLeft;
    private UltraToolbarsDockArea _dockAreaRight;
    private UltraToolbarsDockArea _dockAreaTop;
    private UltraToolbarsDockArea _dockAreaBottom;
    private UltraStatusBar _statusBar;
    private TaskDetailsPage _header;
    private TaskSchedulePage _taskDetails;
    private BillingTab _notes;
    private RecordGridTab _history;
    private TabStrip _tabstrip;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _overviewPage;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _taskDetailsPage;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _historyPage;
    private TabStripPage _attachmentsPage;
    private TaskLinksTab _attachments;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage _notesPage;
    private bool _inHeader;
    private Dalriza.Achieve.PTA.TaskStatus _startingTab;



    //--------------------------------------------------------------------------------------------------------------
    public RecordDetailForm3(ViewContext parent, Object recordId, bool add)
        : base(parent, add) {
        _inHeader = false;
        InitializeComponent();

        parent.BeginLoad();

        Dalriza.Record.RecordSelectCriteria detailCriteria =
                             new Dalriza.Record.RecordSelectCriteria(true);
        // The criteria keep only rows whose field equals recordId, so the detail view loads
        // exactly the requested record.
        detailCriteria.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), RecordFilterOperator.Equal, recordId);

        DetailRecordCriteria = detailCriteria;

        // The record must already be registered against the cloned tasks table before
        // CommonInitialization runs.
        RegisterMainRecordTable(((DataSetBase)parent.GetDatabase()).TableOf(DataSetBase.RecordType.TasksTable), recordId);
        RequiresDatabaseClone = true;

        CommonInitialization();
        // This reads Record through HasMasterForm, so it works only after CommonInitialization has
        // set a TaskRecord.
        _startingTab = HasMasterForm().Status;
    }



    //--------------------------------------------------------------------------------------------------------------
    public override void ViewAttachments() {
        SetActiveTab(_attachments);
    }

    //--------------------------------------------------------------------------------------------------------------
    protected override void InitializeFormControls() {
        #region Add in the various System-defined menus
        AddStandardMenus(/* normalPosting */ true,
                         /* changeLogMenuId */ -1,
                         /* attachmentsMenu */ true,
                         /* tasksMenu */ true,
                         /* schedulesMenu */ false,
                         /* thumbnailAttachmentsMenu */ true);

        #endregion

        // The keys are 0 to 3 plus 10, so key 10 leaves a gap. The first tab is made active before
        // the base call runs.
        RegisterTab(0, _header);
        RegisterTab(1, _taskDetails);
        RegisterTab(2, _history);
        RegisterTab(3, _attachments);
        RegisterTab(10, _notes);
        SetActiveTab(_header);

        // And just call the default code for Inherits...
        base.InitializeFormControls();
    }
   



    [CommandId(4082)]
    protected void SetToolAvailability(CommandEventArgs e) {
        // The handler does nothing when there is no value control or another handler already took
        // the event. Otherwise it claims the event and lets Document.CanEdit decide whether the
        // tool is enabled.
        if (e.ValueControl != null) {
            if (!e.Handled) {
                e.Handled = true;
                e.ValueControl.Enabled = Document.CanEdit(HasMasterForm());
            }
        }
    }



    /// <summary>
    /// Passes on the header page's IsDetailsEnabled string unchanged.
    /// </summary>
    public string GetRecordTypeCode() { return _header.IsDetailsEnabled; }




    
    
    /// <summary>
    /// This is a direct cast, so a Record that is not a TaskRecord throws InvalidCastException,
    /// while a null Record comes back as null.
    /// </summary>
    protected TaskRecord HasMasterForm() {
        return ((TaskRecord) (Record));
    }
    protected void SetRecord(TaskRecord setrecord) {
      this.Record = setrecord;
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Each BeginInit and SuspendLayout call here is matched by EndInit and ResumeLayout at the
    /// end, so layout runs once after every property is set.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        UltraToolbar mainMenuBar = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        PopupMenuTool mainMenuPopup = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        UltraToolbar standardToolbar = new UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
        ButtonTool standardToolbarButton = new ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        UltraToolbar formToolbar = new UltraToolbar(StringDecoder.DecodeString("\u001C5(7;.\u000E5568;("));
        PopupMenuTool rootPopup = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        ButtonTool popupFirstButton = new ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
        ButtonTool popupSecondButton = new ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        ButtonTool rootFirstButton = new ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
        Infragistics.Win.Appearance rootFirstButtonAppearance = new Infragistics.Win.Appearance();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecordDetailForm3));
        ButtonTool rootSecondButton = new ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
        VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new VisualStudio2005ToolWindowTabStripRenderer();
        _tbManager = new UltraToolbarsManager(components);
        _fillPanel = new Panel();
        _header = new TaskDetailsPage();
        _history = new RecordGridTab();
        _taskDetails = new TaskSchedulePage();
        _notes = new BillingTab();
        _dockAreaLeft = new UltraToolbarsDockArea();
        _dockAreaRight = new UltraToolbarsDockArea();
        _dockAreaTop = new UltraToolbarsDockArea();
        _dockAreaBottom = new UltraToolbarsDockArea();
        _statusBar = new UltraStatusBar();
        _tabstrip = new TabStrip();
        _overviewPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        _taskDetailsPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        _historyPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        _attachmentsPage = new TabStripPage();
        _attachments = new TaskLinksTab();
        _notesPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        ((ISupportInitialize)_tbManager).BeginInit();
        ((ISupportInitialize)_tabstrip).BeginInit();
        _tabstrip.SuspendLayout();
        _overviewPage.SuspendLayout();
        _taskDetailsPage.SuspendLayout();
        _historyPage.SuspendLayout();
        _attachmentsPage.SuspendLayout();
        _notesPage.SuspendLayout();
        SuspendLayout();
        //
        // _tbManager
        //
        _tbManager.DesignerFlags = 1;
        _tbManager.DockWithinContainer = this;
        _tbManager.DockWithinContainerBaseType = typeof(RecordInformationForm);
        _tbManager.ShowFullMenusDelay = 500;
        mainMenuBar.DockedColumn = 0;
        mainMenuBar.DockedRow = 0;
        mainMenuBar.IsMainMenuBar = true;
        mainMenuBar.NonInheritedTools.AddRange(new ToolBase[] { mainMenuPopup });
        mainMenuBar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        standardToolbar.DockedColumn = 0;
        standardToolbar.DockedRow = 1;
        standardToolbar.NonInheritedTools.AddRange(new ToolBase[] { standardToolbarButton });
        standardToolbar.Text = StringDecoder.DecodeString("\t.;4>;(>z\u000E5568;(");
        formToolbar.DockedColumn = 1;
        formToolbar.DockedRow = 1;
        formToolbar.Text = StringDecoder.DecodeString("");
        _tbManager.Toolbars.AddRange(new UltraToolbar[] { mainMenuBar, standardToolbar, formToolbar });
        rootPopup.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        rootPopup.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootPopup.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootPopup.Tools.AddRange(new ToolBase[] { popupFirstButton, popupSecondButton });
        rootFirstButtonAppearance.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"));
        rootFirstButton.SharedProps.AppearancesSmall.Appearance = rootFirstButtonAppearance;
        rootFirstButton.SharedProps.Caption = StringDecoder.DecodeString("\u0008?9/((?49?ttt");
        rootFirstButton.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootFirstButton.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?9/((?49?");
        rootFirstButton.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
        rootSecondButton.SharedProps.Caption = StringDecoder.DecodeString("");
        rootSecondButton.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootSecondButton.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        _tbManager.Tools.AddRange(new ToolBase[] { rootPopup, rootFirstButton, rootSecondButton });
        //
        // _fillPanel
        //
        _fillPanel.Cursor = System.Windows.Forms.Cursors.Default;
        _fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        _fillPanel.Location = new Point(0, 46);
        _fillPanel.Name = StringDecoder.DecodeString("\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        _fillPanel.Size = new Size(888, 581);
        _fillPanel.TabIndex = 0;
        //
        // _header
        //
        _header.SetAppearanceEnabled(true);
        _header.Dock = System.Windows.Forms.DockStyle.Fill;
        _header.InformationForm = null;
        _header.Location = new Point(0, 0);
        _header.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        _header.Size = new Size(888, 559);
        _header.TabIndex = 1;
        //
        // _history
        //
        _history.SetAppearanceEnabled(true);
        _history.Dock = System.Windows.Forms.DockStyle.Fill;
        _history.InformationForm = null;
        _history.Location = new Point(0, 0);
        _history.Name = StringDecoder.DecodeString("7\u001954.;9.)\n;=?");
        _history.Size = new Size(568, 278);
        _history.TabIndex = 4;
        //
        // _taskDetails
        //
        _taskDetails.SetAppearanceEnabled(true);
        _taskDetails.Dock = System.Windows.Forms.DockStyle.Fill;
        _taskDetails.InformationForm = null;
        _taskDetails.Location = new Point(0, 0);
        _taskDetails.Name = StringDecoder.DecodeString("7\t92?>/6?\n;=?");
        _taskDetails.Size = new Size(568, 278);
        _taskDetails.TabIndex = 2;
        //
        // _notes
        //
        _notes.SetAppearanceEnabled(true);
        _notes.Dock = System.Windows.Forms.DockStyle.Fill;
        _notes.InformationForm = null;
        _notes.Location = new Point(0, 0);
        _notes.Name = StringDecoder.DecodeString("7\u001E?.;36)\n;=?");
        _notes.Size = new Size(568, 278);
        _notes.TabIndex = 3;
        //
        // _dockAreaLeft
        //
        _dockAreaLeft.AccessibleRole = AccessibleRole.Grouping;
        _dockAreaLeft.BackColor = SystemColors.Control;
        _dockAreaLeft.DockedPosition = DockedPosition.Left;
        _dockAreaLeft.ForeColor = SystemColors.ControlText;
        _dockAreaLeft.Location = new Point(0, 46);
        _dockAreaLeft.Name = StringDecoder.DecodeString("");
        _dockAreaLeft.Size = new Size(0, 581);
        _dockAreaLeft.ToolbarsManager = _tbManager;
        //
        // _dockAreaRight
        //
        _dockAreaRight.AccessibleRole = AccessibleRole.Grouping;
        _dockAreaRight.BackColor = SystemColors.Control;
        _dockAreaRight.DockedPosition = DockedPosition.Right;
        _dockAreaRight.ForeColor = SystemColors.ControlText;
        _dockAreaRight.Location = new Point(888, 46);
        _dockAreaRight.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        _dockAreaRight.Size = new Size(0, 581);
        _dockAreaRight.ToolbarsManager = _tbManager;
        //
        // _dockAreaTop
        //
        _dockAreaTop.AccessibleRole = AccessibleRole.Grouping;
        _dockAreaTop.BackColor = SystemColors.Control;
        _dockAreaTop.DockedPosition = DockedPosition.Top;
        _dockAreaTop.ForeColor = SystemColors.ControlText;
        _dockAreaTop.Location = new Point(0, 0);
        _dockAreaTop.Name = StringDecoder.DecodeString("");
        _dockAreaTop.Size = new Size(888, 46);
        _dockAreaTop.ToolbarsManager = _tbManager;
        //
        // _dockAreaBottom
        //
        _dockAreaBottom.AccessibleRole = AccessibleRole.Grouping;
        _dockAreaBottom.BackColor = SystemColors.Control;
        _dockAreaBottom.DockedPosition = DockedPosition.Bottom;
        _dockAreaBottom.ForeColor = SystemColors.ControlText;
        _dockAreaBottom.Location = new Point(0, 627);
        _dockAreaBottom.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        _dockAreaBottom.Size = new Size(888, 0);
        _dockAreaBottom.ToolbarsManager = _tbManager;
        //
        // _statusBar
        //
        _statusBar.Location = new Point(0, 627);
        _statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        _statusBar.Size = new Size(888, 23);
        _statusBar.TabIndex = 5;
        _statusBar.Text = StringDecoder.DecodeString("");
        //
        // _tabstrip
        //
        _tabstrip.AutoSetFocusOnClick = true;
        _tabstrip.Controls.Add(_overviewPage);
        _tabstrip.Controls.Add(_taskDetailsPage);
        _tabstrip.Controls.Add(_historyPage);
        _tabstrip.Controls.Add(_attachmentsPage);
        _tabstrip.Controls.Add(_notesPage);
        _tabstrip.Dock = System.Windows.Forms.DockStyle.Fill;
        _tabstrip.Location = new Point(0, 46);
        _tabstrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        _tabstrip.Renderer = tabStripRenderer;
        _tabstrip.Size = new Size(888, 581);
        _tabstrip.TabIndex = 0;
        //
        // _overviewPage
        //
        _overviewPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        _overviewPage.Controls.Add(_header);
        _overviewPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        _overviewPage.Location = new Point(0, 22);
        _overviewPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        _overviewPage.Size = new Size(888, 559);
        _overviewPage.TabIndex = 0;
        _overviewPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        //
        // _taskDetailsPage
        //
        _taskDetailsPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        _taskDetailsPage.Controls.Add(_taskDetails);
        _taskDetailsPage.Key = StringDecoder.DecodeString("\t92?>/6?\n;=?");
        _taskDetailsPage.Location = new Point(1474, 557);
        _taskDetailsPage.Name = StringDecoder.DecodeString("7\t92?>/6?\u000E;8\t.(3*\n;=?");
        _taskDetailsPage.Size = new Size(568, 278);
        _taskDetailsPage.TabIndex = 1;
        _taskDetailsPage.Text = StringDecoder.DecodeString("\t92?>/6?");
        //
        // _historyPage
        //
        _historyPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        _historyPage.Controls.Add(_history);
        _historyPage.Key = StringDecoder.DecodeString("\u001954.;9.)\n;=?");
        _historyPage.Location = new Point(1474, 557);
        _historyPage.Name = StringDecoder.DecodeString("7\u001954.;9.)\u000E;8\t.(3*\n;=?");
        _historyPage.Size = new Size(568, 278);
        _historyPage.TabIndex = 2;
        _historyPage.Text = StringDecoder.DecodeString("\u001954.;9.)");
        //
        // _attachmentsPage
        //
        _attachmentsPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        _attachmentsPage.Controls.Add(_attachments);
        _attachmentsPage.Key = StringDecoder.DecodeString("\u001B..;927?4.)\n;=?");
        _attachmentsPage.Location = new Point(1086, 407);
        _attachmentsPage.Name = StringDecoder.DecodeString("7\u001B..;927?4.)\u000E;8\t.(3*\n;=?");
        _attachmentsPage.Size = new Size(648, 388);
        _attachmentsPage.TabIndex = 4;
        _attachmentsPage.Text = StringDecoder.DecodeString("\u001B..;927?4.)");
        //
        // _attachments
        //
        _attachments.SetAppearanceEnabled(true);
        _attachments.Dock = System.Windows.Forms.DockStyle.Fill;
        _attachments.InformationForm = null;
        _attachments.Location = new Point(0, 0);
        _attachments.Name = StringDecoder.DecodeString("7\u001B..;927?4.)\n;=?");
        _attachments.Size = new Size(648, 388);
        _attachments.TabIndex = 0;
        //
        // _notesPage
        //
        _notesPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        _notesPage.Controls.Add(_notes);
        _notesPage.Key = StringDecoder.DecodeString("\u001E?.;36)\n;=?");
        _notesPage.Location = new Point(1474, 557);
        _notesPage.Name = StringDecoder.DecodeString("7\u001E?.;36)\u000E;8\t.(3*\n;=?");
        _notesPage.Size = new Size(568, 278);
        _notesPage.TabIndex = 3;
        _notesPage.Text = StringDecoder.DecodeString("\u001E?.;36)");
        //
        // RecordDetailForm3
        //
        AutoScaleBaseSize = new Size(5, 13);
        ClientSize = new Size(888, 650);
        Controls.Add(_tabstrip);
        Controls.Add(_fillPanel);
        Controls.Add(_dockAreaLeft);
        Controls.Add(_dockAreaRight);
        Controls.Add(_dockAreaTop);
        Controls.Add(_dockAreaBottom);
        Controls.Add(_statusBar);
        MinimumSize = new Size(850, 650);
        Name = StringDecoder.DecodeString("\u000E;)1\u00134<5(7;.354\u001C5(7");
        Text = StringDecoder.DecodeString("\u000E;)1\u00134<5(7;.354\u001C5(7");
        ((ISupportInitialize)_tbManager).EndInit();
        ((ISupportInitialize)_tabstrip).EndInit();
        _tabstrip.ResumeLayout(false);
        _overviewPage.ResumeLayout(false);
        _taskDetailsPage.ResumeLayout(false);
        _historyPage.ResumeLayout(false);
        _attachmentsPage.ResumeLayout(false);
        _notesPage.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Runs once, before the type is first used, so every instance shares one handler.
    /// </summary>
    static RecordDetailForm3() {
        _formDescriptor = new AttributeCommandHandler(typeof(RecordDetailForm3), null, null);
    }

    /// <summary>
    /// GetRecord goes through GetRecordInformationForm to the owning form's HasMasterForm.
    /// InformationForm must be a RecordDetailForm3, or the cast throws.
    /// </summary>
    public class RecordDetailFormPanel : DetailInformationFormBase {
        protected RecordDetailForm3 GetRecordTypeCode() {
            return ((RecordDetailForm3)(InformationForm));
        }
        protected TaskRecord GetRecordInformationForm() {
            return (this.GetRecordTypeCode().HasMasterForm());
        }
        protected TaskRecord GetRecord() {
            return GetRecordInformationForm();
        }
        public RecordDetailFormPanel() {        }
    }
}
