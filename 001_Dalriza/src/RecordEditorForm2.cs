/*
 * A task editor window. The constructor filters detail records by the given key, registers the
 * host's tasks table as the main record table, asks for a database clone and records the task's
 * starting status. InitializeFormControls registers the five tab pages under numeric ids and opens
 * the general page first, and ViewAttachments switches to the links tab. The nested RecordFormBase
 * gives each tab page access to this form and its task record through InformationForm.
 */
using System.Drawing;
using System.Windows.Forms;

public partial class RecordEditorForm2 : global::RecordFormBase
{
  public override long GetCommandContextId()
  {
    return 3000L;
  }

  public RecordEditorForm2(ViewContext host, object key, bool isAdding) : base(host, isAdding)
  {
    isLoaded = false;
    InitializeComponent();
    host.BeginLoad();
    Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
    // Only detail rows whose key field equals the key passed in are selected; these criteria
    // become DetailRecordCriteria.
    recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, key);
    DetailRecordCriteria = recordSelectCriteria;
    RegisterMainRecordTable(((DataSetBase)host.GetDatabase()).TableOf(DataSetBase.RecordType.TasksTable), key);
    RequiresDatabaseClone = true;
    CommonInitialization();
    // GetRecord casts Record to TaskRecord, so by this point Record must already hold a TaskRecord
    // or the cast throws.
    initialState = GetRecord().Status;
  }

  public override void ViewAttachments()
  {
    SetActiveTab(taskLinksTab);
  }

  protected override void InitializeFormControls()
  {
    AddStandardMenus(true, -1, true, true, false, true);
    // The tab ids are 0, 1, 2, 3 and 10, so the billing page takes id 10 rather than 4.
    RegisterTab(0L, generalPage);
    RegisterTab(1L, schedulePage);
    RegisterTab(2L, contactsTab);
    RegisterTab(3L, taskLinksTab);
    RegisterTab(10L, billingPage);
    SetActiveTab(generalPage);
    // The base call comes after every tab is registered and the general page is made active.
    base.InitializeFormControls();
  }

  protected override void UpdateCaption()
  {
    string text = CurrentCaption;
    string text2 = null;
    text2 = string.Concat(generalPage.GetOwner(), StringDecoder.DecodeString(""));
    // Text is assigned only when the owner text with its suffix differs from the current caption,
    // so an unchanged caption is not written again.
    if (text != text2)
    {
      Text = text2;
    }

    base.UpdateCaption();
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  [CommandId(4082L)]
  protected void RefreshTabState(CommandEventArgs state)
  {
    // The IsUpdated flag makes this act only once per command state. It enables the tool only if
    // the document allows editing of the current task.
    if (state.GetTool() != null && !state.IsUpdated())
    {
      state.SetUpdated(true);
      state.GetTool().Enabled = Document.CanEdit(GetRecord());
    }
  }

  public string GetCaptionText()
  {
    return generalPage.GetOwner();
  }

  protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
  {
    get
    {
      return toolbarsManager;
    }
  }

  protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar
  {
    get
    {
      return statusBar;
    }
  }

  protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
  {
    get
    {
      return tabStrip;
    }
  }

  protected override int ApplicationFormId
  {
    get
    {
      return 120;
    }
  }

  protected TaskRecord GetRecord()
  {
    return (TaskRecord)Record;
  }

  protected void SetRecord(TaskRecord record)
  {
    Record = record;
  }

  private void InitializeComponent()
  {
    components = new System.ComponentModel.Container();
    Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
    Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
    Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
    Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
    Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u001C5(7;.\u000E5568;("));
    Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
    Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
    Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
    Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u001B9.354)\t?.\u0008?9/((?49?"));
    Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
    System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(RecordEditorForm2));
    Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
    ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
    toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
    fillPanel = new System.Windows.Forms.Panel();
    generalPage = new TaskGeneralPage();
    contactsTab = new ContactsTab();
    schedulePage = new TaskSchedulePage();
    billingPage = new BillingDetailsPage();
    leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
    tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
    generalTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    scheduleTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    contactsTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    linksTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    taskLinksTab = new TaskLinksTab();
    billingTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
    ((System.ComponentModel.ISupportInitialize)toolbarsManager).BeginInit();
    ((System.ComponentModel.ISupportInitialize)tabStrip).BeginInit();
    ((System.Windows.Forms.Control)tabStrip).SuspendLayout();
    generalTabPage.SuspendLayout();
    scheduleTabPage.SuspendLayout();
    contactsTabPage.SuspendLayout();
    ((System.Windows.Forms.Control)linksTabPage).SuspendLayout();
    billingTabPage.SuspendLayout();
    SuspendLayout();
    toolbarsManager.DesignerFlags = 1;
    toolbarsManager.DockWithinContainer = this;
    toolbarsManager.DockWithinContainerBaseType = typeof(global::RecordFormBase);
    toolbarsManager.ShowFullMenusDelay = 500;
    ultraToolbar.DockedColumn = 0;
    ultraToolbar.DockedRow = 0;
    ultraToolbar.IsMainMenuBar = true;
    ultraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
      popupMenuTool
    });
    ultraToolbar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
    ultraToolbar2.DockedColumn = 0;
    ultraToolbar2.DockedRow = 1;
    ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
      buttonTool
    });
    ultraToolbar2.Text = StringDecoder.DecodeString("\t.;4>;(>z\u000E5568;(");
    ultraToolbar3.DockedColumn = 1;
    ultraToolbar3.DockedRow = 1;
    ultraToolbar3.Text = StringDecoder.DecodeString("");
    toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
      ultraToolbar,
      ultraToolbar2,
      ultraToolbar3
    });
    popupMenuTool2.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
    popupMenuTool2.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
    popupMenuTool2.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
    popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
      buttonTool2,
      buttonTool3
    });
    appearance.Image = resourceManager.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"));
    buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance;
    buttonTool4.SharedProps.Caption = StringDecoder.DecodeString("\u0008?9/((?49?ttt");
    buttonTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
    buttonTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0008?9/((?49?");
    buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
    buttonTool5.SharedProps.Caption = StringDecoder.DecodeString("");
    buttonTool5.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
    buttonTool5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
    toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
      popupMenuTool2,
      buttonTool4,
      buttonTool5
    });
    ((System.Windows.Forms.Control)fillPanel).Cursor = System.Windows.Forms.Cursors.Default;
    ((System.Windows.Forms.Control)fillPanel).Dock = System.Windows.Forms.DockStyle.Fill;
    ((System.Windows.Forms.Control)fillPanel).Location = new System.Drawing.Point(0, 46);
    ((System.Windows.Forms.Control)fillPanel).Name = StringDecoder.DecodeString("\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
    ((System.Windows.Forms.Control)fillPanel).Size = new System.Drawing.Size(888, 581);
    ((System.Windows.Forms.Control)fillPanel).TabIndex = 0;
    generalPage.SetChildMode(true);
    generalPage.Dock = System.Windows.Forms.DockStyle.Fill;
    generalPage.InformationForm = null;
    generalPage.Location = new System.Drawing.Point(0, 0);
    generalPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
    generalPage.Size = new System.Drawing.Size(888, 559);
    generalPage.TabIndex = 1;
    contactsTab.SetChildMode(true);
    contactsTab.Dock = System.Windows.Forms.DockStyle.Fill;
    contactsTab.InformationForm = null;
    contactsTab.Location = new System.Drawing.Point(0, 0);
    contactsTab.Name = StringDecoder.DecodeString("7\u001954.;9.)\n;=?");
    contactsTab.Size = new System.Drawing.Size(568, 278);
    contactsTab.TabIndex = 4;
    schedulePage.SetChildMode(true);
    schedulePage.Dock = System.Windows.Forms.DockStyle.Fill;
    schedulePage.InformationForm = null;
    schedulePage.Location = new System.Drawing.Point(0, 0);
    schedulePage.Name = StringDecoder.DecodeString("7\t92?>/6?\n;=?");
    schedulePage.Size = new System.Drawing.Size(568, 278);
    schedulePage.TabIndex = 2;
    billingPage.SetChildMode(true);
    billingPage.Dock = System.Windows.Forms.DockStyle.Fill;
    billingPage.InformationForm = null;
    billingPage.Location = new System.Drawing.Point(0, 0);
    billingPage.Name = StringDecoder.DecodeString("7\u001E?.;36)\n;=?");
    billingPage.Size = new System.Drawing.Size(568, 278);
    billingPage.TabIndex = 3;
    ((System.Windows.Forms.Control)leftDockArea).AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
    ((System.Windows.Forms.Control)leftDockArea).BackColor = System.Drawing.SystemColors.Control;
    leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
    ((System.Windows.Forms.Control)leftDockArea).ForeColor = System.Drawing.SystemColors.ControlText;
    ((System.Windows.Forms.Control)leftDockArea).Location = new System.Drawing.Point(0, 46);
    ((System.Windows.Forms.Control)leftDockArea).Name = StringDecoder.DecodeString("");
    ((System.Windows.Forms.Control)leftDockArea).Size = new System.Drawing.Size(0, 581);
    leftDockArea.ToolbarsManager = toolbarsManager;
    ((System.Windows.Forms.Control)rightDockArea).AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
    ((System.Windows.Forms.Control)rightDockArea).BackColor = System.Drawing.SystemColors.Control;
    rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
    ((System.Windows.Forms.Control)rightDockArea).ForeColor = System.Drawing.SystemColors.ControlText;
    ((System.Windows.Forms.Control)rightDockArea).Location = new System.Drawing.Point(888, 46);
    ((System.Windows.Forms.Control)rightDockArea).Name = StringDecoder.DecodeString("\u0005\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
    ((System.Windows.Forms.Control)rightDockArea).Size = new System.Drawing.Size(0, 581);
    rightDockArea.ToolbarsManager = toolbarsManager;
    ((System.Windows.Forms.Control)topDockArea).AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
    ((System.Windows.Forms.Control)topDockArea).BackColor = System.Drawing.SystemColors.Control;
    topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
    ((System.Windows.Forms.Control)topDockArea).ForeColor = System.Drawing.SystemColors.ControlText;
    ((System.Windows.Forms.Control)topDockArea).Location = new System.Drawing.Point(0, 0);
    ((System.Windows.Forms.Control)topDockArea).Name = StringDecoder.DecodeString("");
    ((System.Windows.Forms.Control)topDockArea).Size = new System.Drawing.Size(888, 46);
    topDockArea.ToolbarsManager = toolbarsManager;
    ((System.Windows.Forms.Control)bottomDockArea).AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
    ((System.Windows.Forms.Control)bottomDockArea).BackColor = System.Drawing.SystemColors.Control;
    bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
    ((System.Windows.Forms.Control)bottomDockArea).ForeColor = System.Drawing.SystemColors.ControlText;
    ((System.Windows.Forms.Control)bottomDockArea).Location = new System.Drawing.Point(0, 627);
    ((System.Windows.Forms.Control)bottomDockArea).Name = StringDecoder.DecodeString("\u0005\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
    ((System.Windows.Forms.Control)bottomDockArea).Size = new System.Drawing.Size(888, 0);
    bottomDockArea.ToolbarsManager = toolbarsManager;
    ((System.Windows.Forms.Control)statusBar).Location = new System.Drawing.Point(0, 627);
    ((System.Windows.Forms.Control)statusBar).Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
    ((System.Windows.Forms.Control)statusBar).Size = new System.Drawing.Size(888, 23);
    ((System.Windows.Forms.Control)statusBar).TabIndex = 5;
    ((System.Windows.Forms.Control)statusBar).Text = StringDecoder.DecodeString("");
    tabStrip.AutoSetFocusOnClick = true;
    ((System.Windows.Forms.Control)tabStrip).Controls.Add(generalTabPage);
    ((System.Windows.Forms.Control)tabStrip).Controls.Add(scheduleTabPage);
    ((System.Windows.Forms.Control)tabStrip).Controls.Add(contactsTabPage);
    ((System.Windows.Forms.Control)tabStrip).Controls.Add(linksTabPage);
    ((System.Windows.Forms.Control)tabStrip).Controls.Add(billingTabPage);
    ((System.Windows.Forms.Control)tabStrip).Dock = System.Windows.Forms.DockStyle.Fill;
    ((System.Windows.Forms.Control)tabStrip).Location = new System.Drawing.Point(0, 46);
    ((System.Windows.Forms.Control)tabStrip).Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
    tabStrip.Renderer = visualStudio2005ToolWindowTabStripRenderer;
    ((System.Windows.Forms.Control)tabStrip).Size = new System.Drawing.Size(888, 581);
    ((System.Windows.Forms.Control)tabStrip).TabIndex = 0;
    generalTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
    generalTabPage.Controls.Add(generalPage);
    generalTabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
    generalTabPage.Location = new System.Drawing.Point(0, 22);
    generalTabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
    generalTabPage.Size = new System.Drawing.Size(888, 559);
    generalTabPage.TabIndex = 0;
    generalTabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
    scheduleTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
    scheduleTabPage.Controls.Add(schedulePage);
    scheduleTabPage.Key = StringDecoder.DecodeString("\t92?>/6?\n;=?");
    scheduleTabPage.Location = new System.Drawing.Point(1474, 557);
    scheduleTabPage.Name = StringDecoder.DecodeString("7\t92?>/6?\u000E;8\t.(3*\n;=?");
    scheduleTabPage.Size = new System.Drawing.Size(568, 278);
    scheduleTabPage.TabIndex = 1;
    scheduleTabPage.Text = StringDecoder.DecodeString("\t92?>/6?");
    contactsTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
    contactsTabPage.Controls.Add(contactsTab);
    contactsTabPage.Key = StringDecoder.DecodeString("\u001954.;9.)\n;=?");
    contactsTabPage.Location = new System.Drawing.Point(1474, 557);
    contactsTabPage.Name = StringDecoder.DecodeString("7\u001954.;9.)\u000E;8\t.(3*\n;=?");
    contactsTabPage.Size = new System.Drawing.Size(568, 278);
    contactsTabPage.TabIndex = 2;
    contactsTabPage.Text = StringDecoder.DecodeString("\u001954.;9.)");
    ((System.Windows.Forms.Control)linksTabPage).Anchor = System.Windows.Forms.AnchorStyles.None;
    ((System.Windows.Forms.Control)linksTabPage).Controls.Add(taskLinksTab);
    linksTabPage.Key = StringDecoder.DecodeString("\u001B..;927?4.)\n;=?");
    ((System.Windows.Forms.Control)linksTabPage).Location = new System.Drawing.Point(1086, 407);
    ((System.Windows.Forms.Control)linksTabPage).Name = StringDecoder.DecodeString("7\u001B..;927?4.)\u000E;8\t.(3*\n;=?");
    ((System.Windows.Forms.Control)linksTabPage).Size = new System.Drawing.Size(648, 388);
    linksTabPage.TabIndex = 4;
    ((System.Windows.Forms.Control)linksTabPage).Text = StringDecoder.DecodeString("\u001B..;927?4.)");
    taskLinksTab.SetChildMode(true);
    taskLinksTab.Dock = System.Windows.Forms.DockStyle.Fill;
    taskLinksTab.InformationForm = null;
    taskLinksTab.Location = new System.Drawing.Point(0, 0);
    taskLinksTab.Name = StringDecoder.DecodeString("7\u001B..;927?4.)\n;=?");
    taskLinksTab.Size = new System.Drawing.Size(648, 388);
    taskLinksTab.TabIndex = 0;
    billingTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
    billingTabPage.Controls.Add(billingPage);
    billingTabPage.Key = StringDecoder.DecodeString("\u001E?.;36)\n;=?");
    billingTabPage.Location = new System.Drawing.Point(1474, 557);
    billingTabPage.Name = StringDecoder.DecodeString("7\u001E?.;36)\u000E;8\t.(3*\n;=?");
    billingTabPage.Size = new System.Drawing.Size(568, 278);
    billingTabPage.TabIndex = 3;
    billingTabPage.Text = StringDecoder.DecodeString("\u001E?.;36)");
    AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    base.ClientSize = new System.Drawing.Size(888, 650);
    base.Controls.Add(tabStrip);
    base.Controls.Add(fillPanel);
    base.Controls.Add(leftDockArea);
    base.Controls.Add(rightDockArea);
    base.Controls.Add(topDockArea);
    base.Controls.Add(bottomDockArea);
    base.Controls.Add(statusBar);
    base.MinimumSize = new System.Drawing.Size(850, 650);
    base.Name = StringDecoder.DecodeString("\u000E;)1\u00134<5(7;.354\u001C5(7");
    Text = StringDecoder.DecodeString("\u000E;)1\u00134<5(7;.354\u001C5(7");
    ((System.ComponentModel.ISupportInitialize)toolbarsManager).EndInit();
    ((System.ComponentModel.ISupportInitialize)tabStrip).EndInit();
    ((System.Windows.Forms.Control)tabStrip).ResumeLayout(false);
    generalTabPage.ResumeLayout(false);
    scheduleTabPage.ResumeLayout(false);
    contactsTabPage.ResumeLayout(false);
    ((System.Windows.Forms.Control)linksTabPage).ResumeLayout(false);
    billingTabPage.ResumeLayout(false);
    ResumeLayout(false);
  }

  static RecordEditorForm2()
  {
    // This registers the form type for attribute-based command handling, such as the CommandId
    // attribute on RefreshTabState.
    registration = new AttributeCommandHandler(typeof(RecordEditorForm2), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
  }

  public class RecordFormBase : ChildFormBase
  {
    protected RecordEditorForm2 GetOwner()
    {
      // The cast throws if InformationForm is some other form type. GetRecord also dereferences
      // the result, so it fails while InformationForm is still null, which is how
      // InitializeComponent leaves it.
      return (RecordEditorForm2)base.InformationForm;
    }

    protected TaskRecord GetRecord()
    {
      return (TaskRecord)GetOwner().Record;
    }

    /// <summary>The data the page edits (the form's copy of the data file).</summary>
    protected PlannerDatabase GetDatabase()
    {
      return GetClonedDatabase();
    }

    protected object GetTaskId()
    {
      return GetRecordId();
    }

    public RecordFormBase()
    {
    }

    /// <summary>
    /// This is false until SetChildMode is called; InitializeComponent sets it to true for every
    /// page.
    /// </summary>
    private bool childMode;

    /// <summary>Marks the page as a tab of the task form rather than a window of its own.</summary>
    public void SetChildMode(bool value)
    {
      childMode = value;
    }

    public bool IsChildMode
    {
      get { return childMode; }
    }
  }
}
