/*
 * Window that edits one note record through a single details tab. The constructor builds a
 * criteria that filters NoteItemId by the given id, registers the note table with that id, and
 * only then runs CommonInitialization. InitializeFormControls registers and activates the details
 * tab before the base setup runs. Commands are tried first on a static attribute handler shared by
 * all instances and fall back to the base form. EditorFormBase gives hosted tabs access to this
 * form and to its record as a NoteItem.
 */
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

using ActiproSoftware.UIStudio.TabStrip;

using Dalriza.Command;
using Dalriza.Record;

/// <summary>
/// Editor window for a single note record, hosting the details tab
/// </summary>
public class RecordEditorForm : DependentInformationForm
{
    // ** Construction, initialization, and such

    static RecordEditorForm()
    {
        // The handler is built once per type in the static constructor and shared by every
        // instance.
        CommandRouter = new AttributeCommandHandler(typeof(RecordEditorForm), null, null);
    }

    public RecordEditorForm(ViewContext context, object recordId, bool isAdd = false) : base(context, isAdd)
    {
        InitializeComponent();
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        // The filter compares the NoteItemId column against the id passed to the constructor.
        criteria.AddFilter("NoteItemId", StringDecoder.DecodeString("g"), recordId);
        DetailRecordCriteria = criteria;
        // The criteria and main table are set before CommonInitialization is called.
        RegisterMainRecordTable(context.GetDatabase().TableOf(DataSetBase.RecordType.NoteItemsTable), recordId);
        RequiresDatabaseClone = false;
        CommonInitialization();
    }

    protected override void InitializeFormControls()
    {
        AddStandardMenus(true, -1, false, false, false, false);
        // The details tab is registered under id 0 and made active before the base initialization
        // runs.
        RegisterTab(0L, detailsForm);
        SetActiveTab(detailsForm);
        base.InitializeFormControls();
    }

    protected override void UpdateCaption()
    {
        string currentCaption = CurrentCaption;
        string caption = detailsForm.GetCaption() + StringDecoder.DecodeString("");
        // Text is reassigned only when the computed caption differs from the current one.
        if (currentCaption != caption)
            this.Text = caption;
        base.UpdateCaption();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    // ** Command routing

    protected override bool RouteFormCommand(CommandArgs command, CommandHandleCode code, object parameter)
    {
        // Attribute-mapped handlers take precedence, and the base form sees a command only when
        // none of them handles it.
        bool handled = CommandRouter.Handle(this, command, code, parameter);
        if (!handled)
            handled = base.RouteFormCommand(command, code, parameter);
        return handled;
    }

    // ** Properties

    protected override UltraToolbarsManager ToolbarsManager
    {
        get { return mainToolbarsManager; }
    }

    protected override UltraStatusBar StatusBar
    {
        get { return bottomStatusBar; }
    }

    protected override TabStrip TabStrip
    {
        get { return tabStripControl; }
    }

    protected override int ApplicationFormId
    {
        get { return 220; }
    }

    protected NoteItem GetRecord()
    {
        // Throws InvalidCastException if Record holds anything other than a NoteItem.
        return (NoteItem)Record;
    }

    protected void SetRecord(NoteItem record)
    {
        Record = record;
    }

    // ** Designer

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        UltraToolbar mainMenuBar = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        UltraToolbar leftToolbar = new UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
        UltraToolbar rightToolbar = new UltraToolbar(StringDecoder.DecodeString("\u001C5(7;.\u000E5568;("));
        VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new VisualStudio2005ToolWindowTabStripRenderer();
        bottomStatusBar = new UltraStatusBar();
        mainToolbarsManager = new UltraToolbarsManager(components);
        tabHost = new Panel();
        detailsForm = new RecordDetailsForm();
        leftDockArea = new UltraToolbarsDockArea();
        rightDockArea = new UltraToolbarsDockArea();
        topDockArea = new UltraToolbarsDockArea();
        bottomDockArea = new UltraToolbarsDockArea();
        tabStripControl = new TabStrip();
        detailsTabPage = new TabStripPage();
        ((System.ComponentModel.ISupportInitialize)mainToolbarsManager).BeginInit();
        tabHost.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)tabStripControl).BeginInit();
        tabStripControl.SuspendLayout();
        detailsTabPage.SuspendLayout();
        SuspendLayout();
        //
        // bottomStatusBar
        //
        bottomStatusBar.Location = new Point(0, 380);
        bottomStatusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        bottomStatusBar.Size = new Size(640, 23);
        bottomStatusBar.TabIndex = 0;
        bottomStatusBar.Text = StringDecoder.DecodeString("");
        //
        // mainToolbarsManager
        //
        mainToolbarsManager.DesignerFlags = 1;
        mainToolbarsManager.DockWithinContainer = this;
        mainToolbarsManager.ShowFullMenusDelay = 500;
        mainMenuBar.DockedColumn = 0;
        mainMenuBar.DockedRow = 0;
        mainMenuBar.IsMainMenuBar = true;
        mainMenuBar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        leftToolbar.DockedColumn = 0;
        leftToolbar.DockedRow = 1;
        leftToolbar.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
        rightToolbar.DockedColumn = 1;
        rightToolbar.DockedRow = 1;
        rightToolbar.Text = StringDecoder.DecodeString("\u001C5(7;.\u000E5568;(");
        mainToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { mainMenuBar, leftToolbar, rightToolbar });
        //
        // tabHost
        //
        tabHost.Controls.Add(tabStripControl);
        tabHost.Cursor = Cursors.Default;
        tabHost.Dock = DockStyle.Fill;
        tabHost.Location = new Point(0, 42);
        tabHost.Name = StringDecoder.DecodeString("\u00145.?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        tabHost.Size = new Size(640, 338);
        tabHost.TabIndex = 1;
        //
        // detailsForm
        //
        detailsForm.SetAppearanceEnabled(true);
        detailsForm.Dock = DockStyle.Fill;
        detailsForm.InformationForm = null;
        detailsForm.Location = new Point(0, 0);
        detailsForm.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        detailsForm.Size = new Size(640, 316);
        detailsForm.TabIndex = 1;
        //
        // leftDockArea
        //
        leftDockArea.AccessibleRole = AccessibleRole.Grouping;
        leftDockArea.BackColor = SystemColors.Control;
        leftDockArea.DockedPosition = DockedPosition.Left;
        leftDockArea.ForeColor = SystemColors.ControlText;
        leftDockArea.Location = new Point(0, 42);
        leftDockArea.Name = StringDecoder.DecodeString("");
        leftDockArea.Size = new Size(0, 338);
        leftDockArea.ToolbarsManager = mainToolbarsManager;
        //
        // rightDockArea
        //
        rightDockArea.AccessibleRole = AccessibleRole.Grouping;
        rightDockArea.BackColor = SystemColors.Control;
        rightDockArea.DockedPosition = DockedPosition.Right;
        rightDockArea.ForeColor = SystemColors.ControlText;
        rightDockArea.Location = new Point(640, 42);
        rightDockArea.Name = StringDecoder.DecodeString("\u0005\u00145.?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        rightDockArea.Size = new Size(0, 338);
        rightDockArea.ToolbarsManager = mainToolbarsManager;
        //
        // topDockArea
        //
        topDockArea.AccessibleRole = AccessibleRole.Grouping;
        topDockArea.BackColor = SystemColors.Control;
        topDockArea.DockedPosition = DockedPosition.Top;
        topDockArea.ForeColor = SystemColors.ControlText;
        topDockArea.Location = new Point(0, 0);
        topDockArea.Name = StringDecoder.DecodeString("");
        topDockArea.Size = new Size(640, 42);
        topDockArea.ToolbarsManager = mainToolbarsManager;
        //
        // bottomDockArea
        //
        bottomDockArea.AccessibleRole = AccessibleRole.Grouping;
        bottomDockArea.BackColor = SystemColors.Control;
        bottomDockArea.DockedPosition = DockedPosition.Bottom;
        bottomDockArea.ForeColor = SystemColors.ControlText;
        bottomDockArea.Location = new Point(0, 380);
        bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u00145.?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        bottomDockArea.Size = new Size(640, 0);
        bottomDockArea.ToolbarsManager = mainToolbarsManager;
        //
        // tabStripControl
        //
        tabStripControl.AutoSetFocusOnClick = true;
        tabStripControl.Controls.Add(detailsTabPage);
        tabStripControl.Dock = DockStyle.Fill;
        tabStripControl.Location = new Point(0, 0);
        tabStripControl.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        tabStripControl.Renderer = tabStripRenderer;
        tabStripControl.Size = new Size(640, 338);
        tabStripControl.TabIndex = 0;
        //
        // detailsTabPage
        //
        detailsTabPage.Anchor = AnchorStyles.None;
        detailsTabPage.Controls.Add(detailsForm);
        detailsTabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        detailsTabPage.Location = new Point(0, 22);
        detailsTabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        detailsTabPage.Size = new Size(640, 316);
        detailsTabPage.TabIndex = 0;
        detailsTabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        //
        // RecordEditorForm
        //
        this.AutoScaleBaseSize = new Size(5, 13);
        ClientSize = new Size(640, 403);
        Controls.Add(tabHost);
        Controls.Add(leftDockArea);
        Controls.Add(rightDockArea);
        Controls.Add(topDockArea);
        Controls.Add(bottomDockArea);
        Controls.Add(bottomStatusBar);
        MinimumSize = new Size(568, 440);
        Name = StringDecoder.DecodeString("\u00145.?\u0013.?7\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\u00145.?\u0013.?7\u00134<5(7;.354\u001C5(7");
        ((System.ComponentModel.ISupportInitialize)mainToolbarsManager).EndInit();
        tabHost.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)tabStripControl).EndInit();
        tabStripControl.ResumeLayout(false);
        detailsTabPage.ResumeLayout(false);
        ResumeLayout(false);
    }

    // ** Data

    private static readonly AttributeCommandHandler CommandRouter;

    private System.ComponentModel.IContainer components;
    private UltraStatusBar bottomStatusBar;
    private UltraToolbarsManager mainToolbarsManager;
    private Panel tabHost;
    /// <summary>
    /// The only tab. UpdateCaption reads its title box, and the designer leaves its InformationForm
    /// null.
    /// </summary>
    private RecordDetailsForm detailsForm;
    private UltraToolbarsDockArea leftDockArea;
    private UltraToolbarsDockArea rightDockArea;
    private UltraToolbarsDockArea topDockArea;
    private UltraToolbarsDockArea bottomDockArea;
    /// <summary>
    /// Exposed to the base form through the TabStrip override.
    /// </summary>
    private TabStrip tabStripControl;
    private TabStripPage detailsTabPage;

    /// <summary>
    /// Base class for tabs hosted by the record editor form
    /// </summary>
    public class EditorFormBase : DetailRecordControl
    {
        public EditorFormBase()
        {
        }

        protected RecordEditorForm GetEditorForm()
        {
            // Throws InvalidCastException when the tab's InformationForm is not a
            // RecordEditorForm.
            return (RecordEditorForm)base.InformationForm;
        }

        protected NoteItem GetInformationForm()
        {
            // Returns the editor form's record cast to NoteItem, which both LoadData and SaveData
            // use as their source and target.
            return (NoteItem)GetEditorForm().Record;
        }
    }
}
