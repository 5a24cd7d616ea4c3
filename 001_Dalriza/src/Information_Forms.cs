/*
 * Provides three tab pages of a contact form and a resource information form. Each page follows
 * the same cycle: InitializeControls registers its grids, the first LoadData call copies the rows
 * matching the detail criteria from the document database into the cloned database, and it
 * registers that table and binds a grid to a source filtered by the current record id. SaveData
 * then pushes grid edits back. The detail page also moves the contact's fields between the record
 * and its editors in both directions. The resource form builds the criteria and clone request
 * those pages rely on, and its nested FormAccessor gives hosted tabs typed access to the form and
 * its record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ActiproSoftware.UIStudio.TabStrip;
using Dalriza;
using Dalriza.Common;
using Dalriza.Common.Layout;
using Dalriza.Record;


/// <summary>
/// The activity grid page of the contact form.
/// Lists the contact's activities and opens a selected discussion
/// in a detail dialog.
/// </summary>
public class ActivityGridPage : ContactForm.ContactTabBase
  {
  /// <summary>
  /// Grid for the activity rows; its double-click event is wired in InitializeControls, not in
  /// InitializeComponent.
  /// </summary>
  private NoteItemView _informationGrid;
  private System.ComponentModel.Container components;
  private ActivityRecordTable invoiceDataSource;


  public ActivityGridPage()
    {
    // InitializeComponent here never assigns components, so it stays null and Dispose skips it.
    components = null;
    InitializeComponent();
    }


  protected override void InitializeControls()
    {
    // Establish links between controls and record tables
    base.InitializeControls();
    // Registration comes after the base call, so the base setup is already done when this grid
    // joins it.
    RegisterRecordGrid(_informationGrid);
    _informationGrid.RecordDoubleClick += new NoteItemView.GridInitializeHandler(this._informationGrid_DoubleClickRow);
    }


  /// <summary>
  /// Later calls with initializing false only refresh the base display and fetch the record; the
  /// table copy and grid binding run once.
  /// </summary>
  protected override void LoadData(bool initializing)
    {
    // Refresh display data
    base.LoadData(initializing);
    GetRecordInformationForm();

    // Initialize record bindings
    if (initializing)
      {
      // Record table for activities
      GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactDiscussionsTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ContactDiscussionsTable), GetDetailRecordCriteria());
      // The copy must come before the source is built, because the source reads the cloned
      // database, not the document's own database.
      RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactDiscussionsTable));

      // Populate the grid
      invoiceDataSource = new ActivityRecordTable(GetClonedDatabase(), GetDetailRecordCriteria());
      // The filter narrows the copied rows to those whose contact id equals this page's record id.
      invoiceDataSource.FilterOnContactId(GetRecordId());
      _informationGrid.SetDataSelect(invoiceDataSource);
      // UpdateGrid is given the document's record view 4050 after the data source is set, so the
      // grid is filled from the filtered rows.
      _informationGrid.UpdateGrid(GetDocument().GetRecordView(4050L));
      }
    }


  protected override void SaveData()
    {
    // Save display data back to records
    base.SaveData();
    // Runs after the base save, so grid edits are written into the cloned table last.
    _informationGrid.UpdateData();
    }


  protected override bool ValidateData()
    {
    // Make sure we can save
    if (!base.ValidateData())
      return false;

    // Only the base result decides; page-specific checks would go between these two returns.
    return true;
    }


  protected override void Dispose(bool disposing)
    {
    // Dispose state
    if ((disposing) && (components != null))
      components.Dispose();
    base.Dispose(disposing);
    }


  #region Standard Implementation
  /// <summary>
  /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the end, so all
  /// property settings take effect as one batch.
  /// </summary>
  private void InitializeComponent()
    {
    this._informationGrid = new NoteItemView();
    ((System.ComponentModel.ISupportInitialize)(this._informationGrid)).BeginInit();
    this.SuspendLayout();
    // 
    // informationGrid
    // 
    this._informationGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    this._informationGrid.Caption = "";
    this._informationGrid.Location = new System.Drawing.Point(8, 8);
    this._informationGrid.Name = StringDecoder.DecodeString("7\u001E3)9/))354\u0013.?7)\u001D(3>");
    this._informationGrid.PrintTitle = "";
    this._informationGrid.ShowPrintDialog = true;
    this._informationGrid.ShowRefresh = true;
    this._informationGrid.Size = new System.Drawing.Size(432, 240);
    StatusBarHelper.SetStatusBarText(this._informationGrid, "");
    this._informationGrid.TabIndex = 0;
    this._informationGrid.Text = "sqlGrid1";
    // 
    // Information
    // 
    this.Controls.Add(this._informationGrid);
    this.Name = StringDecoder.DecodeString("\u0019\u0013\u001E3)9/))354\u0013.?7)\n;=?");
    this.Size = new System.Drawing.Size(448, 256);
    base.SetAppearanceEnabled(true);
    StatusBarHelper.SetStatusBarText(this, "");
    ((System.ComponentModel.ISupportInitialize)(this._informationGrid)).EndInit();
    this.ResumeLayout(false);

    }
  #endregion


  private void _informationGrid_DoubleClickRow(object sender, NoteItemView.GridClickEventArgs e)
    {
    // The as cast yields null for a row that is not a ContactDiscussion, and such a double-click
    // then does nothing.
    ContactDiscussion fields = _informationGrid.GetRowRecord(e.Row) as ContactDiscussion;
    if (fields != null)
      {
      // The dialog is modal; the using block disposes it once ShowDialog returns.
      using (ItemDetailDialog contactEvent = new ItemDetailDialog(fields))
        contactEvent.ShowDialog();
      }
    }
  }


/// <summary>
/// The contact detail page.
/// Edits the contact's name, company and keyword fields and lists
/// the contact's notes and e-mail.
/// </summary>
public partial class ContactDetailPage : ContactForm.ContactTabBase
  {
  private SpringLayoutManager layoutAgent;
  private NoteRecordTable importDataSource;
  private EmailCollection deletionsDataSource;


  public ContactDetailPage()
    {
    components = null;
    InitializeComponent();

    // Initialize resize and location management
    layoutAgent = new SpringLayoutManager(components);
    layoutAgent.Orientation = SpringerOrientation.Horizontal;
    layoutAgent.AddControlRange(_pnlView);
    layoutAgent.AddControl(_dockView, 1);
    layoutAgent.AddControl(dockOffice, 1);
    }


  protected override void InitializeControls()
    {
    // Establish links between controls and record tables
    base.InitializeControls();
    RegisterRecordGrid(_ultImports);
    RegisterRecordGrid(_ultDeletions);
    }


  protected override void LoadData(bool initializing)
    {
    // Refresh display data
    base.LoadData(initializing);
    // The same record object is read here and written back in SaveData, so the editors and the
    // record stay paired field for field.
    Contact contact = GetRecordInformationForm();
    _ultName.Text = contact.Title;
    _ultFirstName.Text = contact.FirstName;
    _ultMiddleName.Text = contact.MiddleName;
    _ultLastName.Text = contact.LastName;
    _ultInitials.Text = contact.Initials;
    _ultSuffix.Text = contact.Suffix;
    _ultNickname.Text = contact.Nickname;
    _ultCompany.Text = contact.Company;
    _ultJobTitle.Text = contact.JobTitle;
    _ultManagerName.Text = contact.ManagerName;
    _ultAssistantName.Text = contact.AssistantName;
    _ultKeywords.Text = contact.Keywords;
    _ultGroup.Text = contact.Group;

    // Initialize record bindings
    if (initializing)
      {
      // Record table for notes
      GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactPhonesTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ContactPhonesTable), GetDetailRecordCriteria());
      RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactPhonesTable));

      // Populate the grid
      importDataSource = new NoteRecordTable(GetClonedDatabase(), GetDetailRecordCriteria());
      importDataSource.FilterOnContactId(GetRecordId());
      _ultImports.SetDataSelect(importDataSource);
      _ultImports.UpdateGrid(GetDocument().GetRecordView(4000L));

      // Record table for email
      GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactEmailTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ContactEmailTable), GetDetailRecordCriteria());
      RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactEmailTable));

      // Populate the grid
      deletionsDataSource = new EmailCollection(GetClonedDatabase(), GetDetailRecordCriteria());
      deletionsDataSource.FilterOnContactId(GetRecordId());
      _ultDeletions.SetDataSelect(deletionsDataSource);
      _ultDeletions.UpdateGrid(GetDocument().GetRecordView(4010L));
      }
    }


  protected override void SaveData()
    {
    // Save display data back to records
    base.SaveData();
    // Moving focus off the editor being typed in raises its leave and validation events before the
    // Text values below are read.
    dockLeft.Focus();
    Contact contact = GetRecordInformationForm();
    contact.Title = _ultName.Text;
    contact.FirstName = _ultFirstName.Text;
    contact.MiddleName = _ultMiddleName.Text;
    contact.LastName = _ultLastName.Text;
    contact.Initials = _ultInitials.Text;
    contact.Suffix = _ultSuffix.Text;
    contact.Nickname = _ultNickname.Text;
    contact.Company = _ultCompany.Text;
    contact.JobTitle = _ultJobTitle.Text;
    contact.ManagerName = _ultManagerName.Text;
    contact.AssistantName = _ultAssistantName.Text;
    contact.Keywords = _ultKeywords.Text;
    contact.Group = _ultGroup.Text;

    // The two grids are flushed after the scalar fields, each into its own registered cloned
    // table.
    _ultImports.UpdateData();
    _ultDeletions.UpdateData();
    }


  protected override bool ValidateData()
    {
    // Make sure we can save
    if (!base.ValidateData())
      return false;

    return true;
    }


  protected override void Dispose(bool disposing)
    {
    // Dispose state
    if ((disposing) && (components != null))
      components.Dispose();
    base.Dispose(disposing);
    }


  #region Properties
  /// <summary>
  /// Builds the name from the title, first, middle, last and suffix editors, skipping empty ones. A
  /// separator follows the title, and the middle, last and suffix parts each get one before them.
  /// With only a last name, the result starts with the separator.
  /// </summary>
  public virtual string ContactFullName
    {
    get
      {
      StringBuilder fullName = new StringBuilder();
      if (_ultName.TextLength > 0)
        {
        fullName.Append(_ultName.Text);
        fullName.Append(StringDecoder.DecodeString("z"));
        }
      if (_ultFirstName.TextLength > 0)
        fullName.Append(_ultFirstName.Text);
      if (_ultMiddleName.TextLength > 0)
        {
        fullName.Append(StringDecoder.DecodeString("z"));
        fullName.Append(_ultMiddleName.Text);
        }
      if (_ultLastName.TextLength > 0)
        {
        fullName.Append(StringDecoder.DecodeString("z"));
        fullName.Append(_ultLastName.Text);
        }
      if (_ultSuffix.TextLength > 0)
        {
        fullName.Append(StringDecoder.DecodeString("z"));
        fullName.Append(_ultSuffix.Text);
        }
      return fullName.ToString();
      }
    }
  #endregion


  #region Private Event Handlers
  private void EmailAddressClick(object sender, System.EventArgs e)
    {
    // Replaces the keyword text with the result of KeywordFilter.Apply on it.
    _ultKeywords.Text = KeywordFilter.Apply(_ultKeywords.Text);
    }


  private void EmailContactClick(object sender, System.EventArgs e)
    {
    // Replaces the keyword text with the document's formatted form of it.
    _ultKeywords.Text = GetDocument().FormatKeywordText(_ultKeywords.Text);
    }
  #endregion
  }


/// <summary>
/// The contact history grid page.
/// Lists the contact's history entries and opens a selected entry
/// in its information form.
/// </summary>
public class ContactGridPage : ContactForm.ContactTabBase
  {
  private NoteItemView _ultCrm;
  private System.ComponentModel.Container components;
  /// <summary>
  /// Source for the history grid, built from the cloned database with the same detail criteria as
  /// the copy above it.
  /// </summary>
  private RichTextEditor crmDataSource;


  public ContactGridPage()
    {
    components = null;
    InitializeComponent();
    }


  protected override void InitializeControls()
    {
    // Establish links between controls and record tables
    base.InitializeControls();
    RegisterRecordGrid(_ultCrm);
    _ultCrm.RecordDoubleClick += new NoteItemView.GridInitializeHandler(this._ultCrm_DoubleClickRow);
    }


  protected override void LoadData(bool initializing)
    {
    // Refresh display data
    base.LoadData(initializing);
    GetRecordInformationForm();

    // Initialize record bindings
    if (initializing)
      {
      // Record table for history entries
      GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactHistoryTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ContactHistoryTable), GetDetailRecordCriteria());
      // Registering the cloned table ties it to this page's load and save cycle, as on the other
      // pages.
      RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactHistoryTable));

      // Populate the grid
      crmDataSource = new RichTextEditor(GetClonedDatabase(), GetDetailRecordCriteria());
      crmDataSource.FilterOnContactId(GetRecordId());
      _ultCrm.SetDataSelect(crmDataSource);
      _ultCrm.UpdateGrid(GetDocument().GetRecordView(4060L));
      }
    }


  protected override void SaveData()
    {
    // Save display data back to records
    base.SaveData();
    _ultCrm.UpdateData();
    }


  protected override bool ValidateData()
    {
    // Make sure we can save
    if (!base.ValidateData())
      return false;

    return true;
    }


  protected override void Dispose(bool disposing)
    {
    // Dispose state
    if ((disposing) && (components != null))
      components.Dispose();
    base.Dispose(disposing);
    }


  #region Standard Implementation
  private void InitializeComponent()
    {
    this._ultCrm = new NoteItemView();
    ((System.ComponentModel.ISupportInitialize)(this._ultCrm)).BeginInit();
    this.SuspendLayout();
    // 
    // _ultCrm
    // 
    this._ultCrm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    this._ultCrm.Caption = "";
    this._ultCrm.Location = new System.Drawing.Point(8, 8);
    this._ultCrm.Name = StringDecoder.DecodeString("7\u00123).5(#\u001D(3>");
    this._ultCrm.PrintTitle = "";
    this._ultCrm.ShowPrintDialog = true;
    this._ultCrm.ShowRefresh = true;
    this._ultCrm.Size = new System.Drawing.Size(432, 240);
    StatusBarHelper.SetStatusBarText(this._ultCrm, "");
    this._ultCrm.TabIndex = 0;
    this._ultCrm.Text = "sqlGrid1";
    // 
    // ContactGridPage
    // 
    this.Controls.Add(this._ultCrm);
    this.SetAppearanceEnabled(true);
    this.Name = StringDecoder.DecodeString("\u0019\u0013\u00123).5(#\n;=?");
    this.Size = new System.Drawing.Size(448, 256);
    StatusBarHelper.SetStatusBarText(this, "");
    ((System.ComponentModel.ISupportInitialize)(this._ultCrm)).EndInit();
    this.ResumeLayout(false);

    }
  #endregion

  private void _ultCrm_DoubleClickRow(object sender, NoteItemView.GridClickEventArgs e)
    {
    // Reads the grid from the sender rather than from the field, so the handler works for
    // whichever grid raised the event.
    NoteItemView grid = (NoteItemView)sender;
    RecordBase record = grid.GetRowRecord(e.Row);
    // Both checks must pass: a row with no record, or a record of another type, opens nothing.
    if (record != null)
      {
      HistoryEntry fields = record as HistoryEntry;
      if (fields != null)
        {
        // Open the information form
        OpenInformationForm(140, fields.RecordId, base.GetRecordTypeCode(), GetDocument(),
          GetClonedDatabase(), typeof(ContactHistoryForm), false);
        }
      }
    }
  }


/// <summary>
/// The resource information form (form 150).
/// This form hosts an information tab together with menus, a toolbar
/// and a status bar.
/// </summary>
public class ResourceInformationForm : RecordInformationForm
  {
  /// <summary>
  /// Built once per type by the static constructor, with this form's type and two null arguments.
  /// </summary>
  private static AttributeCommandHandler registration;

  private System.ComponentModel.Container components;
  private Infragistics.Win.UltraWinStatusBar.UltraStatusBar _ultStatusBar;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _ultMenuBar;
  private System.Windows.Forms.Panel _pnlView;
  private InformationFormTab dockDetails;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _dckManagerLeft;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _dckManagerRight;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _dckManagerTop;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _dckManagerBottom;
  private ActiproSoftware.UIStudio.TabStrip.TabStrip _tabStrip;
  private TabStripPage _tabContent;


  /// <summary>
  /// Open this form.
  /// </summary>
  /// <param name="context">The view context</param>
  /// <param name="recordId">The id of the record to show</param>
  /// <param name="modal">Passed on to the base form</param>
  public ResourceInformationForm(ViewContext context, object recordId, bool modal) :
      base(context, modal)
    {
    // Obtain record storage data
    InitializeComponent();
    // The criteria filter on a single field equal to recordId. Detail pages later read them
    // through GetDetailRecordCriteria when they copy rows into the cloned database.
    RecordSelectCriteria sc = new RecordSelectCriteria(true);
    sc.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), RecordFilterOperator.Equal, recordId);
    DetailRecordCriteria = sc;
    RegisterMainRecordTable(context.GetDatabase().TableOf(DataSetBase.RecordType.WorkResourcesTable), recordId);
    // Detail pages write into GetClonedDatabase, so a clone is requested before
    // CommonInitialization runs.
    RequiresDatabaseClone = true;
    CommonInitialization();
    }


  static ResourceInformationForm()
    {
    registration = new AttributeCommandHandler(typeof(ResourceInformationForm), null, null);
    }


  protected override void InitializeFormControls()
    {
    // Control initialization
    AddStandardMenus(false, -1, false);
    // The tab is registered at index 0 before it is made active, and the base initialization runs
    // after both.
    RegisterTab(0, dockDetails);
    SetActiveTab(dockDetails);
    base.InitializeFormControls();
    }


  protected override void UpdateCaption()
    {
    string currentCaption = CurrentCaption;
    string newCaption = null;
    // Uses the record's string form plus a fixed suffix. Text is assigned only when this differs
    // from CurrentCaption, so an unchanged caption is not set again.
    newCaption = GetRecordTypeCode() + " properties";
    if (currentCaption != newCaption)
      Text = newCaption;

    base.UpdateCaption();
    }


  protected override void Dispose(bool disposing)
    {
    // Dispose state
    if ((disposing) && (components != null))
      components.Dispose();

    base.Dispose(disposing);
    }


  #region Properties
  protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
    {
    get
      {
      return _ultMenuBar;
      }
    }


  protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar
    {
    get
      {
      return _ultStatusBar;
      }
    }


  protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
    {
    get
      {
      return _tabStrip;
      }
    }


  protected override int ApplicationFormId
    {
    get
      {
      return 150;
      }
    }


  /// <summary>
  /// A direct cast: a Record of another type throws InvalidCastException, and a null Record comes
  /// back as null.
  /// </summary>
  protected Resource2 GetRecordTypeCode()
    {
    return (Resource2)Record;
    }


  protected void SetRecord(Resource2 value)
    {
    Record = value;
    }
  #endregion


  #region Standard Implementation
  /// <summary>
  /// Creates the menu bar with the main menu at docked row 0 and the second toolbar at row 1. The
  /// four dock areas are tied to the same toolbars manager, and the single details tab is placed
  /// inside the tab strip.
  /// </summary>
  private void InitializeComponent()
    {
    this.components = new System.ComponentModel.Container();
    Infragistics.Win.UltraWinToolbars.UltraToolbar ultrabarMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
    Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
    ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer10 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
    this._ultStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
    this._ultMenuBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
    this._pnlView = new System.Windows.Forms.Panel();
    this.dockDetails = new InformationFormTab();
    this._dckManagerLeft = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    this._dckManagerRight = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    this._dckManagerTop = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    this._dckManagerBottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    this._tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
    this._tabContent = new TabStripPage();
    ((System.ComponentModel.ISupportInitialize)(this._ultMenuBar)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this._tabStrip)).BeginInit();
    this._tabStrip.SuspendLayout();
    this._tabContent.SuspendLayout();
    this.SuspendLayout();
    // 
    // _ultStatusBar
    // 
    this._ultStatusBar.Location = new System.Drawing.Point(0, 388);
    this._ultStatusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
    this._ultStatusBar.Size = new System.Drawing.Size(440, 23);
    this._ultStatusBar.TabIndex = 0;
    this._ultStatusBar.Text = "ultraStatusBar1";
    // 
    // _ultMenuBar
    // 
    this._ultMenuBar.DesignerFlags = 1;
    this._ultMenuBar.DockWithinContainer = this;
    this._ultMenuBar.ShowFullMenusDelay = 500;
    ultrabarMenu.DockedColumn = 0;
    ultrabarMenu.DockedRow = 0;
    ultrabarMenu.IsMainMenuBar = true;
    ultrabarMenu.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
    toolbar.DockedColumn = 0;
    toolbar.DockedRow = 1;
    toolbar.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
    this._ultMenuBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                                                                                              ultrabarMenu,
                                                                                              toolbar});
    this._pnlView.Cursor = System.Windows.Forms.Cursors.Default;
    this._pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
    this._pnlView.Location = new System.Drawing.Point(0, 42);
    this._pnlView.Name = StringDecoder.DecodeString("\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
    this._pnlView.Size = new System.Drawing.Size(440, 346);
    this._pnlView.TabIndex = 1;
    // 
    // _dckManagerLeft
    // 
    this._dckManagerLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    this._dckManagerLeft.BackColor = System.Drawing.SystemColors.Control;
    this._dckManagerLeft.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
    this._dckManagerLeft.ForeColor = System.Drawing.SystemColors.ControlText;
    this._dckManagerLeft.Location = new System.Drawing.Point(0, 42);
    this._dckManagerLeft.Name = StringDecoder.DecodeString("\u0005\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
    this._dckManagerLeft.Size = new System.Drawing.Size(0, 346);
    this._dckManagerLeft.ToolbarsManager = this._ultMenuBar;
    // 
    // _dckManagerRight
    // 
    this._dckManagerRight.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    this._dckManagerRight.BackColor = System.Drawing.SystemColors.Control;
    this._dckManagerRight.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
    this._dckManagerRight.ForeColor = System.Drawing.SystemColors.ControlText;
    this._dckManagerRight.Location = new System.Drawing.Point(440, 42);
    this._dckManagerRight.Name = StringDecoder.DecodeString("\u0005\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
    this._dckManagerRight.Size = new System.Drawing.Size(0, 346);
    this._dckManagerRight.ToolbarsManager = this._ultMenuBar;
    // 
    // _dckManagerTop
    // 
    this._dckManagerTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    this._dckManagerTop.BackColor = System.Drawing.SystemColors.Control;
    this._dckManagerTop.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
    this._dckManagerTop.ForeColor = System.Drawing.SystemColors.ControlText;
    this._dckManagerTop.Location = new System.Drawing.Point(0, 0);
    this._dckManagerTop.Name = StringDecoder.DecodeString("\u0005\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
    this._dckManagerTop.Size = new System.Drawing.Size(440, 42);
    this._dckManagerTop.ToolbarsManager = this._ultMenuBar;
    // 
    // _dckManagerBottom
    // 
    this._dckManagerBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    this._dckManagerBottom.BackColor = System.Drawing.SystemColors.Control;
    this._dckManagerBottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
    this._dckManagerBottom.ForeColor = System.Drawing.SystemColors.ControlText;
    this._dckManagerBottom.Location = new System.Drawing.Point(0, 388);
    this._dckManagerBottom.Name = StringDecoder.DecodeString("\u0005\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
    this._dckManagerBottom.Size = new System.Drawing.Size(440, 0);
    this._dckManagerBottom.ToolbarsManager = this._ultMenuBar;
    // 
    // _tabStrip
    // 
    this._tabStrip.AutoSetFocusOnClick = true;
    this._tabStrip.Controls.Add(this._tabContent);
    this._tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
    this._tabStrip.Location = new System.Drawing.Point(0, 42);
    this._tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
    this._tabStrip.Renderer = visualStudio2005ToolWindowTabStripRenderer10;
    this._tabStrip.Size = new System.Drawing.Size(440, 346);
    this._tabStrip.TabIndex = 6;
    this._tabStrip.Text = StringDecoder.DecodeString(".;8\t.(3*k");
    // 
    // _tabContent
    // 
    this._tabContent.Anchor = System.Windows.Forms.AnchorStyles.None;
    this._tabContent.Controls.Add(this.dockDetails);
    this._tabContent.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
    this._tabContent.Location = new System.Drawing.Point(0, 22);
    this._tabContent.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
    this._tabContent.Size = new System.Drawing.Size(440, 324);
    this._tabContent.TabIndex = 0;
    this._tabContent.Text = StringDecoder.DecodeString("\u001D?4?(;6");
    // 
    // dockDetails
    // 
    this.dockDetails.SetAppearanceEnabled(true);
    this.dockDetails.Dock = System.Windows.Forms.DockStyle.Fill;
    this.dockDetails.InformationForm = null;
    this.dockDetails.Location = new System.Drawing.Point(0, 0);
    this.dockDetails.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
    this.dockDetails.Size = new System.Drawing.Size(440, 324);
    this.dockDetails.TabIndex = 1;
    // 
    // ResourceInformationForm
    // 
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(440, 411);
    this.Controls.Add(this._tabStrip);
    this.Controls.Add(this._pnlView);
    this.Controls.Add(this._dckManagerLeft);
    this.Controls.Add(this._dckManagerRight);
    this.Controls.Add(this._dckManagerTop);
    this.Controls.Add(this._dckManagerBottom);
    this.Controls.Add(this._ultStatusBar);
    this.MinimumSize = new System.Drawing.Size(448, 448);
    this.Name = StringDecoder.DecodeString("\u0008?)5/(9?\u00134<5(7;.354\u001C5(7");
    this.Text = StringDecoder.DecodeString("\u0008?)5/(9?\u00134<5(7;.354\u001C5(7");
    ((System.ComponentModel.ISupportInitialize)(this._ultMenuBar)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this._tabStrip)).EndInit();
    this._tabStrip.ResumeLayout(false);
    this._tabContent.ResumeLayout(false);
    this.ResumeLayout(false);

    }
  #endregion


  /// <summary>
  /// Gives an information tab typed access to its form and record.
  /// </summary>
  public class FormAccessor : DetailInformationFormBase
    {
    /// <summary>
    /// The new modifier hides the base member, so calls through this class get the concrete form
    /// type while base-typed calls keep the base version.
    /// </summary>
    protected new ResourceInformationForm GetRecordTypeCode()
      {
      return (ResourceInformationForm)base.InformationForm;
      }


    protected new Resource2 GetRecordInformationForm()
      {
      // Chains the two casts: InformationForm to ResourceInformationForm, then its Record to
      // Resource2. Either cast throws if the object has another type.
      return (Resource2)GetRecordTypeCode().Record;
      }


    public FormAccessor()
      {
      }
    }
  }
