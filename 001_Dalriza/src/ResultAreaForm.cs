/*
 * Runs a seven-page wizard for one result area. The constructor builds four goal entry groups and
 * the tab strip with its step pages. InitializeFormControls then creates six wish collections over
 * the cloned database, appends entries to the goal groups' lists, adds the menus and registers the
 * seven pages as tabs. FilterOnResultAreaId pushes one result area id into all six collections,
 * looks the area up in the main database's cache and then raises the change event. The nested
 * ResultAreaSubscriber pages subscribe to that event through the form's private handler field and
 * read its initializing and saving flags, so they expect their InformationForm to be this form.
 */
using System;
using System.ComponentModel;
using System.Collections;
using ActiproSoftware.UIStudio;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

public class ResultAreaForm : WizardForm2 {
  /// <summary>
  /// The four goal groups are created before InitializeComponent and CommonInitialization, so every
  /// later step finds them non-null. RequiresDatabaseClone is set before CommonInitialization runs.
  /// CreateFilters later builds its collections on GetClonedDatabase.
  /// </summary>
  public ResultAreaForm(ViewContext com) : base(com, false) {
    _firstItemGroup = new GoalEntryCollection();
    _secondItemGroup = new GoalEntryCollection();
    _thirdItemGroup = new GoalEntryCollection();
    _fourthItemGroup = new GoalEntryCollection();
    InitializeComponent();
    RequiresDatabaseClone = true;
    
    CommonInitialization();
  }

  /// <summary>
  /// resultArea must not be null, since its RecordId is read without a check. Only the id is passed
  /// on; the ResultArea object itself is looked up again from the cache.
  /// </summary>
  public virtual void SetInitialResultArea(ResultArea resultArea) {
    FilterOnResultAreaId(resultArea.RecordId);
  }

  /// <summary>
  /// Needs the six filters from CreateFilters; called before InitializeFormControls, the filter
  /// fields are still null and the first call throws. Every filter gets the same id, even one that
  /// fails the validity check below.
  /// </summary>
  public virtual void FilterOnResultAreaId(object resultAreaId) {
    _primaryFilter.FilterOnResultAreaId(resultAreaId);
    _tertiaryFilter.FilterOnResultAreaId(resultAreaId);
    _secondaryFilter.FilterOnResultAreaId(resultAreaId);
    _quaternaryFilter.FilterOnResultAreaId(resultAreaId);
    _quinaryFilter.FilterOnResultAreaId(resultAreaId);
    _senaryFilter.FilterOnResultAreaId(resultAreaId);
    _resultAreaId = resultAreaId;

    // For an id that RecordBase.IsValidId rejects, _resultArea becomes null while _resultAreaId
    // keeps the rejected value. Callers of GetSelectedResultArea must therefore handle null. The
    // lookup uses the main database's cache, not the clone the filters work on.
    if (RecordBase.IsValidId(resultAreaId)) {
      _resultArea = ((DataSetBase) MainDatabase).GetCache().GetResultAreas().Find(resultAreaId);
    } else {
      _resultArea = null;
    }
    
    _firstItemGroup.GetEntries(_resultAreaId);
    
    // Raised last, so handlers that call GetResultAreaId or GetSelectedResultArea already see the
    // new id and area.
    OnSelectedResultAreaChanged(EventArgs.Empty);
  }

  public virtual void GoToStep1() {
    // Index 0 is step1Tab, the first page added to the tab strip in InitializeComponent.
    TabStrip.SelectedIndex = 0;
  }
  
  protected override void InitializeFormControls()
  {
    ArrayList commandNames;

    // Must come first: the filters and the registered wish table have to exist before the pages
    // are registered and before base.InitializeFormControls runs.
    CreateFilters();

    // The first group's scored list gets six formatted entries. Its three level lists then get
    // four, three and one entry, each reached through the same local, which is reassigned every
    // time.
    commandNames = _firstItemGroup.GetOnlyScored();
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u001E\u0012\u0005\n5).\u000B/?).354k"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u001E\u0012\u0005\n5).\u000B/?).354h"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u001E\u0012\u0005\n5).\u000B/?).354i"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u001E\u0012\u0005\n5).\u000B/?).354n"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u001E\u0012\u0005\n5).\u000B/?).354o"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u001E\u0012\u0005\n5).\u000B/?).354l"), ""));

    commandNames = _firstItemGroup.GetEntries(ResultArea.FirstLevel);
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));

    commandNames = _firstItemGroup.GetEntries(ResultArea.SecondLevel);
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));

    commandNames = _firstItemGroup.GetEntries(ResultArea.ThirdLevel);
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));

    // The second group's scored list gets three entries, the third group's gets five and the
    // fourth group's gets two. Their level lists are only fetched.
    commandNames = _secondItemGroup.GetOnlyScored();
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\u001E\r\u001B\u0012\u0005\n5).\u000B/?).354k"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\u001E\r\u001B\u0012\u0005\n5).\u000B/?).354h"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\u001E\r\u001B\u0012\u0005\n5).\u000B/?).354i"), ""));

    commandNames = _secondItemGroup.GetEntries(ResultArea.FirstLevel);

    commandNames = _secondItemGroup.GetEntries(ResultArea.SecondLevel);

    commandNames = _secondItemGroup.GetEntries(ResultArea.ThirdLevel);

    commandNames = _thirdItemGroup.GetOnlyScored();
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u0012\u0005\n5).\u000B/?).354k"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u0012\u0005\n5).\u000B/?).354h"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u0012\u0005\n5).\u000B/?).354i"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u0012\u0005\n5).\u000B/?).354n"), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString("\r\u0018\0\u0005\r\u001B\u0012\u0005\n5).\u000B/?).354o"), ""));

    commandNames = _thirdItemGroup.GetEntries(ResultArea.FirstLevel);

    commandNames = _thirdItemGroup.GetEntries(ResultArea.SecondLevel);

    commandNames = _thirdItemGroup.GetEntries(ResultArea.ThirdLevel);

    commandNames = _fourthItemGroup.GetOnlyScored();
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));
    commandNames.Add(TextFormatter.Format(StringDecoder.DecodeString(""), ""));

    commandNames = _fourthItemGroup.GetEntries(ResultArea.FirstLevel);

    commandNames = _fourthItemGroup.GetEntries(ResultArea.SecondLevel);

    commandNames = _fourthItemGroup.GetEntries(ResultArea.ThirdLevel);

    AddStandardMenus(false, -1, false);
    AddWizardMenu(2, false, true);
    // Tab ids 0 to 6 map to step1Page through step7Page in wizard order; step1Page is made active
    // before the base class finishes its setup.
    RegisterTab(0L, step1Page);
    RegisterTab(1L, step2Page);
    RegisterTab(2L, step3Page);
    RegisterTab(3L, step4Page);
    RegisterTab(4L, step5Page);
    RegisterTab(5L, step6Page);
    RegisterTab(6L, step7Page);
    SetActiveTab(step1Page);

    base.InitializeFormControls();
  }
  
  /// <summary>
  /// Releases the designer container's components only on an explicit dispose, then always lets the
  /// base class clean up.
  /// </summary>
  protected override void Dispose(bool disposing) {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    
    base.Dispose(disposing);
  }

  /// <summary>
  /// Handlers are kept in a private delegate field with add and remove methods instead of a public
  /// event. The nested subscriber class attaches to this field directly.
  /// </summary>
  private EventHandler _selectedResultAreaChanged;

  public void AddResultAreaChangedHandler(EventHandler handler) {
    _selectedResultAreaChanged += handler;
  }

  public void RemoveResultAreaChangedHandler(EventHandler handler) {
    _selectedResultAreaChanged -= handler;
  }
  
  protected virtual void OnSelectedResultAreaChanged(EventArgs e) {
    // With no handler attached the field is null and nothing is raised.
    if (_selectedResultAreaChanged != null) _selectedResultAreaChanged(this, e);
  }
  
  public ResultFilter GetPrimaryFilter() {
    return _primaryFilter;
  }
  
  public ResultFilter GetSecondaryFilter() {
    return _secondaryFilter;
  }
  
  public ResultFilter GetTertiaryFilter() {
    return _tertiaryFilter;
  }
  
  public ResultFilter GetQuaternaryFilter() {
    return _quaternaryFilter;
  }
  
  public ResultFilter GetQuinaryFilter() {
    return _quinaryFilter;
  }
  
  public ResultFilter GetSenaryFilter() {
    return _senaryFilter;
  }
  
  // The wishes of the wizard's pages, in the data the form edits: one collection for each motivation
  // type, and two of all wishes for the result pages. Their table is registered: Save brings the
  // wishes added, changed or deleted in the copy into the data.
  private void CreateFilters() {
    PlannerDatabase database = GetClonedDatabase();
    RegisterRecordTable(database.TableOf(DataSetBase.RecordType.WishesTable));
    _primaryFilter = new WishCollection(database, DetailRecordCriteria);
    _primaryFilter.FilterOnType(true, Dalriza.Achieve.BRANOLIO.MotivationType.DontWantAndDontHave);
    _secondaryFilter = new WishCollection(database, DetailRecordCriteria);
    _secondaryFilter.FilterOnType(true, Dalriza.Achieve.BRANOLIO.MotivationType.WantAndDontHave);
    _tertiaryFilter = new WishCollection(database, DetailRecordCriteria);
    _tertiaryFilter.FilterOnType(true, Dalriza.Achieve.BRANOLIO.MotivationType.DontWantAndHave);
    _quaternaryFilter = new WishCollection(database, DetailRecordCriteria);
    _quaternaryFilter.FilterOnType(true, Dalriza.Achieve.BRANOLIO.MotivationType.WantAndHave);
    _quinaryFilter = new WishCollection(database, DetailRecordCriteria);
    _senaryFilter = new WishCollection(database, DetailRecordCriteria);
  }

  /// <summary>
  /// Both flags are read by pages through InitializingComplete and Saving. Each is set only for the
  /// span of one base call.
  /// </summary>
  private bool _initializing;
  private bool _saving;

  protected override void CommonInitialization() {
    _initializing = true;
    try {
      // The finally block clears _initializing even when the base setup throws, so pages do not
      // stay in initializing mode.
      base.CommonInitialization();
    } finally {
      _initializing = false;
    }
  }

  public override bool SaveRecord() {
    _saving = true;
    try {
      // Returns whatever the base save reports, with _saving reset afterwards even on an
      // exception.
      return base.SaveRecord();
    } finally {
      _saving = false;
    }
  }

  public WishCollection GetDontWantAndDontHaveFilter() {
    // The casts succeed because CreateFilters stores a WishCollection in each ResultFilter field.
    return (WishCollection) _primaryFilter;
  }

  public WishCollection HasMasterForm() {
    return (WishCollection) _secondaryFilter;
  }

  public WishCollection GetRecordTypeCode() {
    return (WishCollection) _tertiaryFilter;
  }

  public WishCollection GetWantAndHaveFilter() {
    return (WishCollection) _quaternaryFilter;
  }

  public object GetResultAreaId() {
    return _resultAreaId;
  }
  
  public ResultArea GetSelectedResultArea() {
    return _resultArea;
  }
  
  public GoalEntryCollection GetFirstItemGroup() {
    return _firstItemGroup;
  }
  
  public GoalEntryCollection GetSecondItemGroup() {
    return _secondItemGroup;
  }
  
  public GoalEntryCollection GetThirdItemGroup() {
    return _thirdItemGroup;
  }
  
  public GoalEntryCollection GetFourthItemGroup() {
    return _fourthItemGroup;
  }

  /// <summary>
  /// These overrides hand the designer-created toolbar manager, status bar and tab strip to the
  /// base wizard class.
  /// </summary>
  protected override UltraToolbarsManager ToolbarsManager { get { return toolbarsManager; } }
  protected override UltraStatusBar StatusBar { get { return statusBar; } }
  protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip { get { return tabStrip; } }
  protected override int ApplicationFormId { get { return 110; } }
  protected override string ItemName { get { return string.Empty; } }

  private System.ComponentModel.Container components;
  private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
  private System.Windows.Forms.Panel workAreaPanel;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockArea;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockArea;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockArea;
  private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
  private WishesPrimaryForm step1Page;
  private WishesSecondaryForm step2Page;
  private WishesTertiaryForm step3Page;
  private WishesQuaternaryForm step4Page;
  private ResultGridForm step5Page;
  private ResultGridSecondaryForm step6Page;
  private ReturnOrSaveDialog step7Page;
  private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
  private ActiproSoftware.UIStudio.TabStrip.TabStripPage step1Tab;
  private ActiproSoftware.UIStudio.TabStrip.TabStripPage step2Tab;
  private ActiproSoftware.UIStudio.TabStrip.TabStripPage step3Tab;
  private ActiproSoftware.UIStudio.TabStrip.TabStripPage step4Tab;
  private ActiproSoftware.UIStudio.TabStrip.TabStripPage step5Tab;
  private ActiproSoftware.UIStudio.TabStrip.TabStripPage step6Tab;
  private ActiproSoftware.UIStudio.TabStrip.TabStripPage step7Tab;

  /// <summary>
  /// Set together by FilterOnResultAreaId; both stay null until its first call.
  /// </summary>
  private object _resultAreaId;
  private ResultArea _resultArea;
  /// <summary>
  /// Filled by CreateFilters during InitializeFormControls and never replaced in this class.
  /// Quinary and senary get no type filter.
  /// </summary>
  private ResultFilter _primaryFilter;
  private ResultFilter _secondaryFilter;
  private ResultFilter _tertiaryFilter;
  private ResultFilter _quaternaryFilter;
  private ResultFilter _quinaryFilter;
  private ResultFilter _senaryFilter;
  /// <summary>
  /// Created once in the constructor; the getters return the same instances for the life of the
  /// form.
  /// </summary>
  private GoalEntryCollection _firstItemGroup;
  private GoalEntryCollection _secondItemGroup;
  private GoalEntryCollection _thirdItemGroup;
  private GoalEntryCollection _fourthItemGroup;

  /// <summary>
  /// Lays out the form: the status bar, the toolbar manager with two toolbars, the four dock areas
  /// and a tab strip filling the work area. Each step page sits in its own tab page. Each BeginInit
  /// and SuspendLayout at the start is matched by an EndInit or ResumeLayout at the end, so layout
  /// runs once, after all properties are set.
  /// </summary>
  private void InitializeComponent() {
    this.components = new System.ComponentModel.Container();
    Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
    Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
    ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer VisualStudio2005ToolWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();     

    this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
    this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
    this.workAreaPanel = new System.Windows.Forms.Panel();
    this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    this.step1Page = new WishesPrimaryForm();
    this.step7Page = new ReturnOrSaveDialog();
    this.step6Page = new ResultGridSecondaryForm();
    this.step5Page = new ResultGridForm();
    this.step3Page = new WishesTertiaryForm();
    this.step4Page = new WishesQuaternaryForm();
    this.step2Page = new WishesSecondaryForm();
    this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
    this.step1Tab = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    this.step2Tab = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    this.step3Tab = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    this.step4Tab = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    this.step5Tab = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    this.step6Tab = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    this.step7Tab = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();

    ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit();
    this.tabStrip.SuspendLayout();
    this.step1Tab.SuspendLayout();
    this.step2Tab.SuspendLayout();
    this.step3Tab.SuspendLayout();
    this.step4Tab.SuspendLayout();
    this.step5Tab.SuspendLayout();
    this.step6Tab.SuspendLayout();
    this.step7Tab.SuspendLayout();
    this.SuspendLayout();

    // 
    // statusBar
    //
    this.statusBar.Location = new System.Drawing.Point(0, 436);
    this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
    this.statusBar.Size = new System.Drawing.Size(648, 23);
    this.statusBar.TabIndex = 0;
    this.statusBar.Text = StringDecoder.DecodeString("\u0008?;>#");
    //
    // toolbarsManager
    //
    this.toolbarsManager.DesignerFlags = 1;
    this.toolbarsManager.DockWithinContainer = this;
    this.toolbarsManager.ShowFullMenusDelay = 500;
    UltraToolbar1.DockedColumn = 0;
    UltraToolbar1.DockedRow = 0;
    UltraToolbar1.IsMainMenuBar = true;
    UltraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
    UltraToolbar2.DockedColumn = 0;
    UltraToolbar2.DockedRow = 1;
    UltraToolbar2.Text = StringDecoder.DecodeString("\t.;4>;(>z\u000E5568;(");
    this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
          UltraToolbar1,
          UltraToolbar2});
    // 
    // workAreaPanel
    // 
    this.workAreaPanel.Cursor = System.Windows.Forms.Cursors.Default;
    this.workAreaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.workAreaPanel.Location = new System.Drawing.Point(0, 71);
    this.workAreaPanel.Name = StringDecoder.DecodeString("\r3)2\u0018(;34).5(734=\r3 ;(>\u0005\u001C366\u0005\n;4?6");
    this.workAreaPanel.Size = new System.Drawing.Size(648, 365);
    this.workAreaPanel.TabIndex = 1;
    // 
    // step1Page
    // 
    this.step1Page.SetChildMode(true);
    this.step1Page.Dock = System.Windows.Forms.DockStyle.Fill;
    this.step1Page.InformationForm = null;
    this.step1Page.SetFormData(null);
    this.step1Page.Location = new System.Drawing.Point(0, 0);
    this.step1Page.Name = StringDecoder.DecodeString("7\r;4.\u001B4>\u001E54.\u0012;,?\n;=?");
    this.step1Page.Size = new System.Drawing.Size(648, 343);
    this.step1Page.TabIndex = 1;
    // 
    // step7Page
    // 
    this.step7Page.SetChildMode(true);
    this.step7Page.Dock = System.Windows.Forms.DockStyle.Fill;
    this.step7Page.InformationForm = null;
    this.step7Page.SetFormData(null);
    this.step7Page.Location = new System.Drawing.Point(0, 0);
    this.step7Page.Name = StringDecoder.DecodeString("7\u001C34;6\n;=?");
    this.step7Page.Size = new System.Drawing.Size(608, 278);
    this.step7Page.TabIndex = 0;
    // 
    // step6Page
    // 
    this.step6Page.SetChildMode(true);
    this.step6Page.Dock = System.Windows.Forms.DockStyle.Fill;
    this.step6Page.InformationForm = null;
    this.step6Page.SetFormData(null);
    this.step6Page.Location = new System.Drawing.Point(0, 0);
    this.step6Page.Name = StringDecoder.DecodeString("7\n(35(3.#\u0008;4134=\n;=?");
    this.step6Page.Size = new System.Drawing.Size(608, 278);
    this.step6Page.TabIndex = 6;
    // 
    // step5Page
    // 
    this.step5Page.SetChildMode(true);
    this.step5Page.Dock = System.Windows.Forms.DockStyle.Fill;
    this.step5Page.InformationForm = null;
    this.step5Page.SetFormData(null);
    this.step5Page.Location = new System.Drawing.Point(0, 0);
    this.step5Page.Name = StringDecoder.DecodeString("7\n(35(3.#\u0019;.?=5(3?)\n;=?");
    this.step5Page.Size = new System.Drawing.Size(608, 278);
    this.step5Page.TabIndex = 5;
    // 
    // step3Page
    // 
    this.step3Page.SetChildMode(true);
    this.step3Page.Dock = System.Windows.Forms.DockStyle.Fill;
    this.step3Page.InformationForm = null;
    this.step3Page.SetFormData(null);
    this.step3Page.Location = new System.Drawing.Point(0, 0);
    this.step3Page.Name = StringDecoder.DecodeString("7\r;4.\u001B4>\u0012;,?\n;=?");
    this.step3Page.Size = new System.Drawing.Size(608, 278);
    this.step3Page.TabIndex = 3;
    // 
    // step4Page
    // 
    this.step4Page.SetChildMode(true);
    this.step4Page.Dock = System.Windows.Forms.DockStyle.Fill;
    this.step4Page.InformationForm = null;
    this.step4Page.SetFormData(null);
    this.step4Page.Location = new System.Drawing.Point(0, 0);
    this.step4Page.Name = StringDecoder.DecodeString("7\u001E54.\r;4.\u001B4>\u001E54.\u0012;,?\n;=?");
    this.step4Page.Size = new System.Drawing.Size(608, 278);
    this.step4Page.TabIndex = 4;
    // 
    // step2Page
    // 
    this.step2Page.SetChildMode(true);
    this.step2Page.Dock = System.Windows.Forms.DockStyle.Fill;
    this.step2Page.InformationForm = null;
    this.step2Page.SetFormData(null);
    this.step2Page.Location = new System.Drawing.Point(0, 0);
    this.step2Page.Name = StringDecoder.DecodeString("7\u001E54.\r;4.\u001B4>\u0012;,?\n;=?");
    this.step2Page.Size = new System.Drawing.Size(608, 278);
    this.step2Page.TabIndex = 2;
    // 
    // leftDockArea
    // 
    this.leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
    this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
    this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
    this.leftDockArea.Location = new System.Drawing.Point(0, 71);
    this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\r3)2\u0018(;34).5(734=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
    this.leftDockArea.Size = new System.Drawing.Size(0, 365);
    this.leftDockArea.ToolbarsManager = this.toolbarsManager;
    //
    // rightDockArea
    //
    this.rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
    this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
    this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
    this.rightDockArea.Location = new System.Drawing.Point(648, 71);
    this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\r3)2\u0018(;34).5(734=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
    this.rightDockArea.Size = new System.Drawing.Size(0, 365);
    this.rightDockArea.ToolbarsManager = this.toolbarsManager;
    //
    // topDockArea
    //
    this.topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
    this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
    this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
    this.topDockArea.Location = new System.Drawing.Point(0, 0);
    this.topDockArea.Name = StringDecoder.DecodeString("\u0005\r3)2\u0018(;34).5(734=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
    this.topDockArea.Size = new System.Drawing.Size(648, 71);
    this.topDockArea.ToolbarsManager = this.toolbarsManager;
    //
    // bottomDockArea
    //
    this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
    this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
    this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
    this.bottomDockArea.Location = new System.Drawing.Point(0, 436);
    this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\r3)2\u0018(;34).5(734=\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
    this.bottomDockArea.Size = new System.Drawing.Size(648, 0);
    this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
    // 
    // tabStrip
    // 
    this.tabStrip.AutoSetFocusOnClick = true;
    this.tabStrip.Controls.Add(this.step1Tab);
    this.tabStrip.Controls.Add(this.step2Tab);
    this.tabStrip.Controls.Add(this.step3Tab);
    this.tabStrip.Controls.Add(this.step4Tab);
    this.tabStrip.Controls.Add(this.step5Tab);
    this.tabStrip.Controls.Add(this.step6Tab);
    this.tabStrip.Controls.Add(this.step7Tab);
    this.tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabStrip.Location = new System.Drawing.Point(0, 71);
    this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
    this.tabStrip.Renderer = VisualStudio2005ToolWindowTabStripRenderer1;
    this.tabStrip.Size = new System.Drawing.Size(648, 365);
    this.tabStrip.TabIndex = 0;
    // 
    // step1Tab
    // 
    this.step1Tab.Anchor = System.Windows.Forms.AnchorStyles.None;
    this.step1Tab.Controls.Add(this.step1Page);
    this.step1Tab.Key = StringDecoder.DecodeString("");
    this.step1Tab.Location = new System.Drawing.Point(0, 22);
    this.step1Tab.Name = StringDecoder.DecodeString("");
    this.step1Tab.Size = new System.Drawing.Size(648, 343);
    this.step1Tab.TabIndex = 0;
    this.step1Tab.Text = StringDecoder.DecodeString("");
    // 
    // step2Tab
    // 
    this.step2Tab.Anchor = System.Windows.Forms.AnchorStyles.None;
    this.step2Tab.Controls.Add(this.step2Page);
    this.step2Tab.Key = StringDecoder.DecodeString("");
    this.step2Tab.Location = new System.Drawing.Point(194, 113);
    this.step2Tab.Name = StringDecoder.DecodeString("");
    this.step2Tab.Size = new System.Drawing.Size(608, 278);
    this.step2Tab.TabIndex = 1;
    this.step2Tab.Text = StringDecoder.DecodeString("");
    // 
    // step3Tab
    // 
    this.step3Tab.Anchor = System.Windows.Forms.AnchorStyles.None;
    this.step3Tab.Controls.Add(this.step3Page);
    this.step3Tab.Key = StringDecoder.DecodeString("");
    this.step3Tab.Location = new System.Drawing.Point(194, 113);
    this.step3Tab.Name = StringDecoder.DecodeString("");
    this.step3Tab.Size = new System.Drawing.Size(608, 278);
    this.step3Tab.TabIndex = 2;
    this.step3Tab.Text = StringDecoder.DecodeString("\t.?*zi");
    // 
    // step4Tab
    // 
    this.step4Tab.Anchor = System.Windows.Forms.AnchorStyles.None;
    this.step4Tab.Controls.Add(this.step4Page);
    this.step4Tab.Key = StringDecoder.DecodeString("");
    this.step4Tab.Location = new System.Drawing.Point(194, 113);
    this.step4Tab.Name = StringDecoder.DecodeString("");
    this.step4Tab.Size = new System.Drawing.Size(608, 278);
    this.step4Tab.TabIndex = 3;
    this.step4Tab.Text = StringDecoder.DecodeString("");
    // 
    // step5Tab
    // 
    this.step5Tab.Anchor = System.Windows.Forms.AnchorStyles.None;
    this.step5Tab.Controls.Add(this.step5Page);
    this.step5Tab.Key = StringDecoder.DecodeString("");
    this.step5Tab.Location = new System.Drawing.Point(194, 113);
    this.step5Tab.Name = StringDecoder.DecodeString("");
    this.step5Tab.Size = new System.Drawing.Size(608, 278);
    this.step5Tab.TabIndex = 4;
    this.step5Tab.Text = StringDecoder.DecodeString("\t.?*zo");
    // 
    // step6Tab
    // 
    this.step6Tab.Anchor = System.Windows.Forms.AnchorStyles.None;
    this.step6Tab.Controls.Add(this.step6Page);
    this.step6Tab.Key = StringDecoder.DecodeString("");
    this.step6Tab.Location = new System.Drawing.Point(194, 113);
    this.step6Tab.Name = StringDecoder.DecodeString("");
    this.step6Tab.Size = new System.Drawing.Size(608, 278);
    this.step6Tab.TabIndex = 5;
    this.step6Tab.Text = StringDecoder.DecodeString("");
    // 
    // step7Tab
    // 
    this.step7Tab.Anchor = System.Windows.Forms.AnchorStyles.None;
    this.step7Tab.Controls.Add(this.step7Page);
    this.step7Tab.Key = StringDecoder.DecodeString("");
    this.step7Tab.Location = new System.Drawing.Point(194, 113);
    this.step7Tab.Name = StringDecoder.DecodeString("");
    this.step7Tab.Size = new System.Drawing.Size(608, 278);
    this.step7Tab.TabIndex = 6;
    this.step7Tab.Text = StringDecoder.DecodeString("");

    //
    // Main form
    // 
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(648, 459);
    this.Controls.Add(this.tabStrip);
    this.Controls.Add(this.workAreaPanel);
    this.Controls.Add(this.leftDockArea);
    this.Controls.Add(this.rightDockArea);
    this.Controls.Add(this.topDockArea);
    this.Controls.Add(this.bottomDockArea);
    this.Controls.Add(this.statusBar);
    this.MinimumSize = new System.Drawing.Size(536, 472);
    this.Name = StringDecoder.DecodeString("\r3)2\u0018(;34).5(734=\r3 ;(>");
    this.Text = "Achieve - Gartarex SCI";

    ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).EndInit();
    this.tabStrip.ResumeLayout(false);
    this.step1Tab.ResumeLayout(false);
    this.step2Tab.ResumeLayout(false);
    this.step3Tab.ResumeLayout(false);
    this.step4Tab.ResumeLayout(false);
    this.step5Tab.ResumeLayout(false);
    this.step6Tab.ResumeLayout(false);
    this.step7Tab.ResumeLayout(false);
    this.ResumeLayout(false);
  }   
  
  /// <summary>
  /// Base for wizard pages that follow the form's selected result area. Being nested, it can reach
  /// the form's private event field and flags.
  /// </summary>
  public class ResultAreaSubscriber:
  WizardForm2.WizardPage{
    protected override void InitializeControls() {
      // InformationForm must already be a ResultAreaForm here. A null form throws
      // NullReferenceException and another form type throws InvalidCastException. The subscription
      // is made before base.InitializeControls runs.
      GetResultAreaForm()._selectedResultAreaChanged += new EventHandler(InformationForm_SelectedResultAreaChanged);

      base.InitializeControls();
    }
    
    /// <summary>
    /// Override point for pages; it runs after each FilterOnResultAreaId, once the new id and area
    /// are stored. The base does nothing.
    /// </summary>
    protected virtual void SelectedResultAreaChanged() {
    }
    
    protected ResultAreaForm GetResultAreaForm() {
      // A null InformationForm yields null, which the flag properties below check for.
      return (ResultAreaForm) base.InformationForm;
    }
    
    private void InformationForm_SelectedResultAreaChanged(object sender, EventArgs e) {
      SelectedResultAreaChanged();
    }

    private bool childMode;
    private object formData;

    /// <summary>The page is shown inside the wizard's tab strip, not on its own.</summary>
    public void SetChildMode(bool value) {
      childMode = value;
    }

    /// <summary>Data the form hands the page (null: none).</summary>
    public void SetFormData(object value) {
      formData = value;
    }

    /// <summary>True while the form sets up its pages: changes of their lists are not the user's.</summary>
    protected bool InitializingComplete {
      // Returns false, rather than throwing, while the page has no result area form attached.
      get { return GetResultAreaForm() != null && GetResultAreaForm()._initializing; }
    }

    /// <summary>True while the form saves its pages.</summary>
    protected bool Saving {
      // Like InitializingComplete, it is false when no form is attached.
      get { return GetResultAreaForm() != null && GetResultAreaForm()._saving; }
    }

    /// <summary>The priority a record's cells are drawn with; the pages with wish grids give it.</summary>
    protected virtual void GetRecordCellAppearancePriorityInfo(RecordBase record, long columnIndex, ref int priority, ref bool indeterminatePriority, ref bool lowestPriority, ref bool highestPriority) {
    }
  }
  /// <summary>A step page of the wizard: its form is the result area form.</summary>
  public class ResultAreaPage : ResultAreaSubscriber {
    /// <summary>
    /// Returns the same form as GetResultAreaForm under this name.
    /// </summary>
    protected ResultAreaForm GetRecordTypeCode() {
      return GetResultAreaForm();
    }
    /// <summary>Lists the data file's result areas in the page's result area list.</summary>
    protected void FillResultAreas(UltraComboEditor resultList) {
      // Each area is added with its RecordId as the value and its Name as the display text. The
      // list is not cleared first, so a second call adds every area again.
      foreach (ResultArea area in GetMainDatabase().MasterResultAreas.Select(null)) {
        resultList.Items.Add(area.RecordId, area.Name);
      }
    }
    /// <summary>Sets the appearance priority of a record's row in the page's grid; the base leaves the values as they are.</summary>
    protected virtual void GetRecordCellAppearancePriorityInfo(RecordBase record, long columnIndex, ref int priority, ref bool indeterminatePriority, ref bool lowestPriority, ref bool highestPriority) {
    }
  }
}
