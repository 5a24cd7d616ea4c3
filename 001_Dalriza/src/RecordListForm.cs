/*
 * Builds a record form whose single page sits inside a tab strip, framed by a toolbars manager
 * with a main menu bar, four toolbar dock areas and a status bar. The constructor lays out the
 * controls first, then registers the main record table with the given owner, turns off database
 * cloning and runs the common initialization. Later, InitializeFormControls adds the standard
 * menus, registers the page as tab 0 and activates it before the base initialization runs. The
 * overridden properties hand the toolbars manager, status bar and tab strip to the base class.
 * UpdateCaption rebuilds the window text from the page and, when the master form is a ContactForm,
 * from that form as well.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// Represents a record form that hosts its page in a tab strip
/// </summary>
public class RecordListForm : RecordInformationForm
{
    /// <summary>
    /// Static, so it is built once for the type when the class is first used, with this type and
    /// null for both the method handler and the command handler.
    /// </summary>
    private static readonly AttributeCommandHandler formRegistration = new AttributeCommandHandler(typeof(RecordListForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);

    /// <summary>
    /// Owns the toolbars manager, which receives it in its constructor, and is disposed with the
    /// form in Dispose.
    /// </summary>
    private IContainer components;
    private UltraStatusBar statusBar;
    private UltraToolbarsManager toolbarsManager;
    private Panel contentPanel;
    /// <summary>
    /// The page the form shows; it is docked inside tabPage and registered as tab 0 in
    /// InitializeFormControls.
    /// </summary>
    private ContactHistoryForm formPage;
    private UltraToolbarsDockArea leftDockArea;
    private UltraToolbarsDockArea rightDockArea;
    private UltraToolbarsDockArea topDockArea;
    private UltraToolbarsDockArea bottomDockArea;
    private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
    /// <summary>
    /// The tab page inside tabStrip that holds formPage.
    /// </summary>
    private ContactHistoryEntry tabPage;

    /// <summary>
    /// Initializes a new instance of the RecordListForm class
    /// </summary>
    /// <param name="masterForm">
    /// Reference to the form that is father of the new form
    /// </param>
    /// <param name="context">
    /// The view context of the new form
    /// </param>
    /// <param name="database">
    /// The database that holds the data of the new form
    /// </param>
    /// <param name="parent">
    /// The owner with which the main record table is registered
    /// </param>
    /// <param name="doInitializeFromApplicationRegistry">
    /// Determines whether InitializeFromApplicationRegistry is executed
    /// </param>
    public RecordListForm(
                RecordInformationForm masterForm, 
                ViewContext context, 
                PlannerDatabase database, 
                object parent, 
                bool doInitializeFromApplicationRegistry) : 
            base(masterForm, context, database, doInitializeFromApplicationRegistry)
    {
        // Controls are created before anything else here, so the fields that the overridden
        // ToolbarsManager, StatusBar and TabStrip properties return are set before the
        // registration and common initialization run.
        this.InitializeLayout();
        // Registers the table reached by calling HasParentRoot twice on the database, with parent
        // as its owner; the explicit cast throws InvalidCastException when database is not a
        // DataSetBase.
        this.RegisterMainRecordTable(((DataSetBase)database).HasParentRoot().HasParentRoot(), parent);
        // Set before CommonInitialization so that step already sees that no database clone is
        // required.
        this.RequiresDatabaseClone = false;
        this.CommonInitialization();
    }
    
    /// <summary>
    /// Initializes the controls of the form with default values.
    /// </summary>
    protected override void InitializeFormControls()
    {
        // Menus come first, then the page is registered as tab 0 and made active, so
        // base.InitializeFormControls runs with an active tab already in place.
        this.AddStandardMenus(true, -1, false);
        this.RegisterTab(0, this.formPage);
        this.SetActiveTab(this.formPage);
        base.InitializeFormControls();
    }
    
    /// <summary>
    /// Updates the caption of the window associated with this object.
    /// </summary>
    protected override void UpdateCaption()
    {
        this.GetRecordTypeCode();
        // Stays empty unless the master form is a ContactForm, in which case the new caption is
        // just the page's code.
        string masterCaption = string.Empty;
        ContactForm masterForm = (this.MasterInformationForm as ContactForm);
        if ((masterForm != null))
        {
            // The master's record type code is placed between two fixed pieces of text and
            // appended after the page's own code.
            masterCaption = string.Concat(StringDecoder.DecodeString("z\u0001"), masterForm.GetRecordTypeCode(), StringDecoder.DecodeString("\u0007"));
        }
        string oldCapt = this.CurrentCaption;
        string newCapt = (this.formPage.GetRecordTypeCode() + masterCaption);
        // Text is assigned only when the caption differs from CurrentCaption; base.UpdateCaption
        // runs in both cases.
        if ((oldCapt != newCapt))
        {
            this.Text = newCapt;
        }
        base.UpdateCaption();
    }
    
    /// <summary>
    /// Updates the presentation of the viewing Grid/List/Chart.
    /// </summary>
    protected override void UpdateDocumentViews()
    {
    }

    /// <summary>
    /// Releases the components of this form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Standard dispose pattern: components are released only on an explicit Dispose, not on
        // the finalizer path, and the base class is always called.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The Ultra toolbars manager that manages the predefined main menu and the toolbar of this form.
    /// </summary>
    protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager => this.toolbarsManager;
    
    /// <summary>
    /// Hands the status bar built in InitializeLayout to the base class.
    /// </summary>
    protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar => this.statusBar;
    
    /// <summary>
    /// The tab strip where the pages are hosted.
    /// </summary>
    protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip => this.tabStrip;
    
    /// <summary>
    /// Gets the application form identifier.
    /// </summary>
    protected override int ApplicationFormId => 140;

    /// <summary>
    /// Gets the record of this form as a history entry.
    /// </summary>
    protected ContactHistoryEntry GetRecordTypeCode() => (this.Record as ContactHistoryEntry);

    /// <summary>
    /// Designer-style layout that builds every control and sets its properties between
    /// BeginInit/SuspendLayout and EndInit/ResumeLayout, so the toolbars manager and tab strip
    /// apply their settings in one batch and the form does not lay out after each change.
    /// </summary>
    private void InitializeLayout()
    {
        // Created first because the toolbars manager's constructor takes it.
        this.components = new Container();
        // The key used for the main menu bar is the same literal that WizardForm2.AddWizardMenu
        // looks up when it inserts its wizard menu.
        UltraToolbar mainMenuBar = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new VisualStudio2005ToolWindowTabStripRenderer();
        this.statusBar = new UltraStatusBar();
        this.toolbarsManager = new UltraToolbarsManager(this.components);
        this.contentPanel = new Panel();
        this.formPage = new ContactHistoryForm();
        this.leftDockArea = new UltraToolbarsDockArea();
        this.rightDockArea = new UltraToolbarsDockArea();
        this.topDockArea = new UltraToolbarsDockArea();
        this.bottomDockArea = new UltraToolbarsDockArea();
        this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        this.tabPage = new ContactHistoryEntry();
        ((ISupportInitialize)this.toolbarsManager).BeginInit();
        ((ISupportInitialize)this.tabStrip).BeginInit();
        // Layout is suspended from the inside out and resumed at the end, after EndInit.
        this.tabStrip.SuspendLayout();
        this.tabPage.SuspendLayout();
        this.SuspendLayout();

        // The status bar starts at y 372 and is 23 high, which ends it at the 395-pixel bottom of
        // the client area.
        this.statusBar.Location = new Point(0, 372);
        this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.statusBar.Size = new Size(624, 23);
        this.statusBar.TabIndex = 0;
        this.statusBar.Text = "";

        this.toolbarsManager.DesignerFlags = 1;
        // Toolbars dock on this form itself.
        this.toolbarsManager.DockWithinContainer = this;
        this.toolbarsManager.ShowFullMenusDelay = 500;
        mainMenuBar.DockedColumn = 0;
        mainMenuBar.DockedRow = 0;
        // Docked row 0 and column 0 put the main menu bar first in the top dock area.
        mainMenuBar.IsMainMenuBar = true;
        mainMenuBar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        this.toolbarsManager.Toolbars.AddRange(new UltraToolbar[] { mainMenuBar });

        this.contentPanel.Cursor = Cursors.Default;
        // Starts at y 18, just below the 18-pixel top dock area; 18 + 354 = 372 is where the
        // status bar begins.
        this.contentPanel.Dock = DockStyle.Fill;
        this.contentPanel.Location = new Point(0, 18);
        this.contentPanel.Name = StringDecoder.DecodeString("\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.contentPanel.Size = new Size(624, 354);
        this.contentPanel.TabIndex = 1;

        this.formPage.SetAppearanceEnabled(true);
        this.formPage.Dock = DockStyle.Fill;
        this.formPage.InformationForm = null;
        this.formPage.Location = new Point(0, 0);
        this.formPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        // 332 high because the tab page that holds it starts 22 pixels down a 354-pixel strip: 354
        // − 22 = 332.
        this.formPage.Size = new Size(624, 332);
        this.formPage.TabIndex = 1;

        // The side and bottom dock areas start with zero width or height, so they take no space
        // until a toolbar docks there.
        this.leftDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.leftDockArea.BackColor = SystemColors.Control;
        this.leftDockArea.DockedPosition = DockedPosition.Left;
        this.leftDockArea.ForeColor = SystemColors.ControlText;
        this.leftDockArea.Location = new Point(0, 18);
        this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.leftDockArea.Size = new Size(0, 354);
        // All four dock areas are bound to the same toolbars manager.
        this.leftDockArea.ToolbarsManager = this.toolbarsManager;

        this.rightDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.rightDockArea.BackColor = SystemColors.Control;
        this.rightDockArea.DockedPosition = DockedPosition.Right;
        this.rightDockArea.ForeColor = SystemColors.ControlText;
        // Placed at x 624, the right edge of the 624-wide client area.
        this.rightDockArea.Location = new Point(624, 18);
        this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.rightDockArea.Size = new Size(0, 354);
        this.rightDockArea.ToolbarsManager = this.toolbarsManager;

        this.topDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.topDockArea.BackColor = SystemColors.Control;
        this.topDockArea.DockedPosition = DockedPosition.Top;
        this.topDockArea.ForeColor = SystemColors.ControlText;
        this.topDockArea.Location = new Point(0, 0);
        this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        // The 18-pixel height here is the y offset used by the panel, the tab strip and the side
        // dock areas.
        this.topDockArea.Size = new Size(624, 18);
        this.topDockArea.ToolbarsManager = this.toolbarsManager;

        this.bottomDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.bottomDockArea.BackColor = SystemColors.Control;
        this.bottomDockArea.DockedPosition = DockedPosition.Bottom;
        this.bottomDockArea.ForeColor = SystemColors.ControlText;
        this.bottomDockArea.Location = new Point(0, 372);
        this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        // Height 0, sitting at y 372 directly above the status bar.
        this.bottomDockArea.Size = new Size(624, 0);
        this.bottomDockArea.ToolbarsManager = this.toolbarsManager;

        this.tabStrip.AutoSetFocusOnClick = true;
        // The control chain becomes form, then tabStrip, then tabPage, then formPage.
        this.tabStrip.Controls.Add(this.tabPage);
        this.tabStrip.Dock = DockStyle.Fill;
        this.tabStrip.Location = new Point(0, 18);
        this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.tabStrip.Renderer = tabStripRenderer;
        this.tabStrip.Size = new Size(624, 354);
        this.tabStrip.TabIndex = 6;
        this.tabStrip.Text = StringDecoder.DecodeString("\u000E;8\t.(3*");

        // The tab page sits 22 pixels below the top of the strip and matches the page's 624 by 332
        // size.
        this.tabPage.Anchor = AnchorStyles.None;
        this.tabPage.Controls.Add(this.formPage);
        this.tabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        this.tabPage.Location = new Point(0, 22);
        this.tabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this.tabPage.Size = new Size(624, 332);
        this.tabPage.TabIndex = 0;
        this.tabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");

        this.AutoScaleBaseSize = new Size(5, 13);
        // 624 by 395 is the 18-pixel top dock area, plus the 354-pixel body, plus the 23-pixel
        // status bar.
        this.ClientSize = new Size(624, 395);
        // The fill controls are added first and get the lowest indexes; WinForms lays out docked
        // controls from the highest index down, so the controls added later claim their edges
        // before the fill controls take the remaining space.
        this.Controls.Add(this.tabStrip);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.leftDockArea);
        this.Controls.Add(this.rightDockArea);
        this.Controls.Add(this.topDockArea);
        this.Controls.Add(this.bottomDockArea);
        this.Controls.Add(this.statusBar);
        // The form cannot be resized below 520 by 328.
        this.MinimumSize = new Size(520, 328);
        this.Name = StringDecoder.DecodeString("\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7");
        ((ISupportInitialize)this.toolbarsManager).EndInit();
        ((ISupportInitialize)this.tabStrip).EndInit();
        // ResumeLayout(false) does not force a layout pass now; pending layout is done later.
        this.tabStrip.ResumeLayout(false);
        this.tabPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Gives a page typed access to its form and record
    /// </summary>
    public class FormAccessor : DetailInformationFormBase
    {
        /// <summary>
        /// Parameterless, so the page can be created before it is attached to a form.
        /// </summary>
        public FormAccessor()
        {
        }

        /// <summary>
        /// Requires the page to be hosted on a RecordListForm: the explicit cast throws
        /// InvalidCastException for any other form type, and a null InformationForm comes back as
        /// null.
        /// </summary>
        protected RecordListForm GetRecordTypeCode() => ((RecordListForm)(this.InformationForm));

        /// <summary>
        /// Builds on the accessor above, so a null InformationForm makes the Record access throw
        /// NullReferenceException, and a record that is not a ContactHistoryEntry makes the cast
        /// throw.
        /// </summary>
        protected ContactHistoryEntry GetRecordInformationForm() => ((ContactHistoryEntry)(this.GetRecordTypeCode().Record));
    }
}
