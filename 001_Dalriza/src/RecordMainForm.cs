/*
 * Provides two record-editing surfaces. ReturnOrSaveDialog is a small page whose buttons send the
 * owner back to step 1, or save and then close it. RecordMainForm is a detail form limited to one
 * block. Its constructor builds the controls, filters detail records by the block id, registers
 * the wishes table and then runs the shared initialization. It hosts a single GoalEditForm page
 * inside a tab strip and hands its toolbar manager, status bar and tab strip to the base class
 * through property overrides.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Record;

public class ReturnOrSaveDialog : ResultAreaForm.ResultAreaPage
{
  private System.ComponentModel.Container ownedComponents = null;
  System.Windows.Forms.Label messageLabel;
  System.Windows.Forms.Button backButton;
  System.Windows.Forms.Button saveButton;

  public ReturnOrSaveDialog()
  {
    InitializeComponent();
  }

  protected override void Dispose(bool on)
  {
    if (on && ownedComponents != null)
    {
      ownedComponents.Dispose();
    }

    base.Dispose(on);
  }

  private void InitializeComponent()
  {
    messageLabel = new System.Windows.Forms.Label();
    backButton = new System.Windows.Forms.Button();
    saveButton = new System.Windows.Forms.Button();

    SuspendLayout();

    // messageLabel

    messageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) |
      System.Windows.Forms.AnchorStyles.Right));
    messageLabel.Location = new System.Drawing.Point(8, 8);
    messageLabel.Name = "InformationLabel2";
    messageLabel.Size = new System.Drawing.Size(400, 32);
    StatusBarHelper.SetStatusBarText(messageLabel, "Information Label 2");
    messageLabel.TabIndex = 0;
    messageLabel.Text = "Text for Information Label2";

    // backButton

    backButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
    backButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
    backButton.Location = new System.Drawing.Point(64, 48);
    backButton.Name = StringDecoder.DecodeString("7\u001B45.2?(\u0008?)/6.\u001B(?;\u0018/..54");
    backButton.Size = new System.Drawing.Size(120, 23);
    StatusBarHelper.SetStatusBarText(backButton, "Create New Record Button");
    backButton.TabIndex = 1;
    backButton.Text = "Create New Record";
    backButton.Click += new System.EventHandler(this.BackButton_Click);

    // saveButton

    saveButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
    saveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
    saveButton.Location = new System.Drawing.Point(208, 48);
    saveButton.Name = StringDecoder.DecodeString("7\u001C343)2?>\u0018/..54");
    StatusBarHelper.SetStatusBarText(saveButton, "Save Changes Button");
    saveButton.TabIndex = 2;
    saveButton.Text = StringDecoder.DecodeString("|\u001C343)2");
    saveButton.Click += new System.EventHandler(this.SaveButton_Click);

    // ReturnOrSaveDialog

    Controls.Add(saveButton);
    Controls.Add(backButton);
    Controls.Add(messageLabel);
    Name = StringDecoder.DecodeString("\r\u0018\0\u001C34;6\n;=?");
    Size = new System.Drawing.Size(416, 184);
    StatusBarHelper.SetStatusBarText(this, "Step 2 Form");

    ResumeLayout(false);
  }

  private void BackButton_Click(object senderValue, System.EventArgs eValue)
  {
    GetRecordTypeCode().GoToStep1();
  }

  private void SaveButton_Click(object senderValue, System.EventArgs eValue)
  {
    // Close runs only when SaveRecord returns true, so a failed save leaves the page open.
    if (GetRecordTypeCode().SaveRecord())
    {
      GetRecordTypeCode().Close();
    }
  }
}

public class RecordMainForm : RecordInformationForm
{
  private static AttributeCommandHandler ClassInfo = null;
  private System.ComponentModel.Container ownedComponents;
  Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarManager;
  System.Windows.Forms.Panel contentPanel;
  GoalEditForm detailTab;
  Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockArea;
  Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockArea;
  Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockArea;
  Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
  Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
  ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
  ActiproSoftware.UIStudio.TabStrip.TabStripPage tabPageContainer;

  static RecordMainForm()
  {
    // The static constructor builds this once per type, with no invoke handler and no parent
    // handler.
    ClassInfo = new AttributeCommandHandler(typeof(RecordMainForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
  }

  public override long GetCommandContextId()
  {
    return 5000L;
  }

  public RecordMainForm(ViewContext recordOn, Guid blockId, bool isNew) : base(recordOn, isNew)
  {
    // Controls are created first because InitializeFormControls and UpdateCaption dereference
    // detailTab, which stays null until InitializeComponent has run.
    InitializeComponent();

    var recordCriteria = new RecordSelectCriteria(true);

    // Selects only detail records whose column, named by the decoded string, equals blockId.
    recordCriteria.AddFilter(StringDecoder.DecodeString("\r3)2\u0013>"), RecordFilterOperator.Equal, blockId);

    DetailRecordCriteria = recordCriteria;

    RegisterMainRecordTable(recordOn.ParentDatabase.TableOf(DataSetBase.RecordType.WishesTable), blockId);

    CommonInitialization();
  }

  protected override void InitializeFormControls()
  {
    AddStandardMenus(false, -1, false);

    RegisterTab(0L, detailTab);

    SetActiveTab(detailTab);

    base.InitializeFormControls();
  }

  protected override void UpdateCaption()
  {
    var captionOld = CurrentCaption;
    // Concatenation calls ToString on the returned value, so a value shown as "Plan" gives "Plan
    // Info". Text is assigned only when this differs from CurrentCaption, while base.UpdateCaption
    // always runs.
    var captionNew = detailTab.GetRecordTypeCode() + " Info";

    if (captionOld != captionNew)
    {
      Text = captionNew;
    }

    base.UpdateCaption();
  }

  protected override void Dispose(bool on)
  {
    if (on && ownedComponents != null)
    {
      ownedComponents.Dispose();
    }

    base.Dispose(on);
  }

  protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
  {
    get
    {
      return toolbarManager;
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
      return 50;
    }
  }

  protected ResultAreaWish GetRecordTypeCode()
  {
    // Throws InvalidCastException if Record holds some other type; a null Record returns null.
    return (ResultAreaWish)Record;
  }

  protected void CurrentRecord(ResultAreaWish value)
  {
    Record = value;
  }

  /// <summary>
  /// The toolbar manager is created with ownedComponents as its container, so Dispose releases it.
  /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket all setup. detailTab is
  /// nested in tabPageContainer, which sits inside tabStrip.
  /// </summary>
  private void InitializeComponent()
  {
    ownedComponents = new System.ComponentModel.Container();

    var toolbarMain = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
    var topToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
    var tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();

    toolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.ownedComponents);
    contentPanel = new System.Windows.Forms.Panel();
    detailTab = new GoalEditForm();
    leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
    statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
    tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
    tabPageContainer = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();

    ((System.ComponentModel.ISupportInitialize)(toolbarManager)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(tabStrip)).BeginInit();
    tabStrip.SuspendLayout();
    tabPageContainer.SuspendLayout();
    SuspendLayout();

    // toolbarManager

    toolbarManager.DesignerFlags = 1;
    toolbarManager.DockWithinContainer = this;
    toolbarManager.ShowFullMenusDelay = 500;

    toolbarMain.DockedColumn = 0;
    toolbarMain.DockedRow = 0;
    toolbarMain.IsMainMenuBar = true;
    toolbarMain.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");

    topToolbar.DockedColumn = 0;
    topToolbar.DockedRow = 1;
    topToolbar.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");

    toolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { toolbarMain, topToolbar });

    // contentPanel

    contentPanel.Cursor = System.Windows.Forms.Cursors.Default;
    contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    contentPanel.Location = new System.Drawing.Point(0, 42);
    contentPanel.Name = StringDecoder.DecodeString("\r3)2\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
    contentPanel.Size = new System.Drawing.Size(560, 354);
    contentPanel.TabIndex = 0;

    // detailTab

    detailTab.SetAppearanceEnabled(true);
    detailTab.Dock = System.Windows.Forms.DockStyle.Fill;
    detailTab.InformationForm = null;
    detailTab.Location = new System.Drawing.Point(0, 0);
    detailTab.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
    detailTab.Size = new System.Drawing.Size(560, 332);
    detailTab.TabIndex = 1;

    // leftDockArea

    leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    leftDockArea.BackColor = System.Drawing.SystemColors.Control;
    leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
    leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
    leftDockArea.Location = new System.Drawing.Point(0, 42);
    leftDockArea.Name = StringDecoder.DecodeString("\u0005\r3)2\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
    leftDockArea.Size = new System.Drawing.Size(0, 354);
    leftDockArea.ToolbarsManager = this.toolbarManager;

    // rightDockArea

    rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    rightDockArea.BackColor = System.Drawing.SystemColors.Control;
    rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
    rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
    rightDockArea.Location = new System.Drawing.Point(560, 42);
    rightDockArea.Name = StringDecoder.DecodeString("\u0005\r3)2\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
    rightDockArea.Size = new System.Drawing.Size(0, 354);
    rightDockArea.ToolbarsManager = this.toolbarManager;

    // topDockArea

    topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    topDockArea.BackColor = System.Drawing.SystemColors.Control;
    topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
    topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
    topDockArea.Location = new System.Drawing.Point(0, 0);
    topDockArea.Name = StringDecoder.DecodeString("\u0005\r3)2\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
    topDockArea.Size = new System.Drawing.Size(560, 42);
    topDockArea.ToolbarsManager = this.toolbarManager;

    // bottomDockArea

    bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
    bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
    bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
    bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
    bottomDockArea.Location = new System.Drawing.Point(0, 396);
    bottomDockArea.Name = StringDecoder.DecodeString("\u0005\r3)2\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
    bottomDockArea.Size = new System.Drawing.Size(560, 0);
    bottomDockArea.ToolbarsManager = this.toolbarManager;

    // statusBar

    statusBar.Location = new System.Drawing.Point(0, 396);
    statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
    statusBar.Size = new System.Drawing.Size(560, 23);
    statusBar.TabIndex = 5;
    statusBar.Text = null;

    // tabStrip

    tabStrip.AutoSetFocusOnClick = true;
    tabStrip.Controls.Add(tabPageContainer);
    tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
    tabStrip.Location = new System.Drawing.Point(0, 42);
    tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
    tabStrip.Renderer = tabStripRenderer;
    tabStrip.Size = new System.Drawing.Size(560, 354);
    tabStrip.TabIndex = 6;

    // tabPageContainer

    tabPageContainer.Anchor = System.Windows.Forms.AnchorStyles.None;
    tabPageContainer.Controls.Add(detailTab);
    tabPageContainer.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
    tabPageContainer.Location = new System.Drawing.Point(0, 22);
    tabPageContainer.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
    tabPageContainer.Size = new System.Drawing.Size(560, 332);
    tabPageContainer.TabIndex = 0;
    tabPageContainer.Text = StringDecoder.DecodeString("\u001D?4?(;6");

    // RecordMainForm

    AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    ClientSize = new System.Drawing.Size(560, 419);
    Controls.Add(tabStrip);
    Controls.Add(contentPanel);
    Controls.Add(leftDockArea);
    Controls.Add(rightDockArea);
    Controls.Add(topDockArea);
    Controls.Add(bottomDockArea);
    Controls.Add(statusBar);
    Name = StringDecoder.DecodeString("\r3)2\u00134<5(7;.354\u001C5(7");
    Text = StringDecoder.DecodeString("\r3)2\u00134<5(7;.354\u001C5(7");

    ((System.ComponentModel.ISupportInitialize)(toolbarManager)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(tabStrip)).EndInit();
    tabStrip.ResumeLayout(false);
    tabPageContainer.ResumeLayout(false);
    ResumeLayout(false);
  }

  public class MainFormAccessor : DetailInformationFormBase
  {
    protected new RecordMainForm GetRecordTypeCode()
    {
      // Hides the base member with new and throws if InformationForm is not a RecordMainForm.
      // GetRecordInformationForm then casts that form's Record to ResultAreaWish.
      return (RecordMainForm)InformationForm;
    }

    protected new ResultAreaWish GetRecordInformationForm()
    {
      return (ResultAreaWish)GetRecordTypeCode().Record;
    }

    public MainFormAccessor()
    {
    }
  }
}
