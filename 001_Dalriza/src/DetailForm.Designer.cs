using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

public class DetailForm : RecordInformationForm {
   public class DetailFormAccess : DetailInformationFormBase {
      protected new DetailForm GetRecordTypeCode() {
         return (DetailForm)base.InformationForm;
      }

      protected new TeamRole2 GetRecordInformationForm() {
         return (TeamRole2)this.GetRecordTypeCode().Record;
      }

      public DetailFormAccess() {
      }
   }

   #region Constructors

   static DetailForm() {
      formAccessor = new AttributeCommandHandler(typeof(DetailForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
   }

   public DetailForm(RecordInformationForm masterForm, ViewContext context, PlannerDatabase database, object key, bool readOnly) : base(masterForm, context, database, readOnly) {
      InitializeComponent();
      RegisterMainRecordTable(database.TableOf(DataSetBase.RecordType.GoalTeamTable), key);
      RequiresDatabaseClone = false;
   	CommonInitialization();
   }

   #endregion Constructors

   #region Initialization

   /// <summary> Clean up any resources being used. </summary>
   /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
   protected override void Dispose(bool disposing) {
      if (disposing) {
         if (components != null) {
            components.Dispose();
         }
      }
      base.Dispose(disposing);
   }

   protected override void InitializeFormControls() {
      AddStandardMenus(false, -1, false);
      RegisterTab(0, generalPage);
      SetActiveTab(generalPage);
      base.InitializeFormControls();
   }

   protected override void UpdateCaption() {
      TeamRole2 record = this.GetRecordTypeCode();
      string tabTitle = string.Empty;
      if (record != null) {
         RecordDetailForm4 master = MasterInformationForm as RecordDetailForm4;
         if (master != null) {
            tabTitle = string.Concat(StringDecoder.DecodeString("z\u0001"), master.GetTabTitle(), StringDecoder.DecodeString("\u0007"));
         }
      }
      string currentCaption = CurrentCaption;
      string newCaption = string.Concat(generalPage.GetRecordTypeCode(), tabTitle, StringDecoder.DecodeString(""));
      if (currentCaption != newCaption) {
         this.Text = newCaption;
      }
      base.UpdateCaption();
   }

   protected override void UpdateDocumentViews() {
   }

   #region InitializeComponent Support Routines

   /// <summary> 
   /// Required method for Designer support - do not modify 
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      UltraToolbar mainMenuToolbar = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
      ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
      this.statusBar = new UltraStatusBar();
      this.toolbarsManager = new UltraToolbarsManager(this.components);
      this.mainPanel = new Panel();
      this.generalPage = new TeamRoleEditor();
      this.leftDockArea = new UltraToolbarsDockArea();
      this.rightDockArea = new UltraToolbarsDockArea();
      this.topDockArea = new UltraToolbarsDockArea();
      this.bottomDockArea = new UltraToolbarsDockArea();
      this.tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
      this.generalTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
      ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).BeginInit();
      this.tabStrip.SuspendLayout();
      this.generalTabPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusBar
      // 
      this.statusBar.Location = new System.Drawing.Point(0, 388);
      this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
      this.statusBar.Size = new System.Drawing.Size(608, 23);
      this.statusBar.TabIndex = 0;
      this.statusBar.Text = StringDecoder.DecodeString("");
      // 
      // toolbarsManager
      // 
      this.toolbarsManager.DesignerFlags = 1;
      this.toolbarsManager.DockWithinContainer = this;
      this.toolbarsManager.ShowFullMenusDelay = 500;
      mainMenuToolbar.DockedColumn = 0;
      mainMenuToolbar.DockedRow = 0;
      mainMenuToolbar.IsMainMenuBar = true;
      mainMenuToolbar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
      this.toolbarsManager.Toolbars.AddRange(new UltraToolbar[] {
                  mainMenuToolbar});
      // 
      // mainPanel
      // 
      this.mainPanel.Cursor = Cursors.Default;
      this.mainPanel.Dock = DockStyle.Fill;
      this.mainPanel.Location = new System.Drawing.Point(0, 18);
      this.mainPanel.Name = StringDecoder.DecodeString("\n(50?9.\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
      this.mainPanel.Size = new System.Drawing.Size(608, 370);
      this.mainPanel.TabIndex = 1;
      // 
      // generalPage
      // 
      this.generalPage.SetAppearanceEnabled(true);
      this.generalPage.Dock = DockStyle.Fill;
      this.generalPage.InformationForm = null;
      this.generalPage.Location = new System.Drawing.Point(0, 0);
      this.generalPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
      this.generalPage.Size = new System.Drawing.Size(608, 348);
      this.generalPage.TabIndex = 1;
      // 
      // leftDockArea
      // 
      this.leftDockArea.AccessibleRole = AccessibleRole.Grouping;
      this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
      this.leftDockArea.DockedPosition = DockedPosition.Left;
      this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.leftDockArea.Location = new System.Drawing.Point(0, 18);
      this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
      this.leftDockArea.Size = new System.Drawing.Size(0, 370);
      this.leftDockArea.ToolbarsManager = this.toolbarsManager;
      // 
      // rightDockArea
      // 
      this.rightDockArea.AccessibleRole = AccessibleRole.Grouping;
      this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
      this.rightDockArea.DockedPosition = DockedPosition.Right;
      this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.rightDockArea.Location = new System.Drawing.Point(608, 18);
      this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
      this.rightDockArea.Size = new System.Drawing.Size(0, 370);
      this.rightDockArea.ToolbarsManager = this.toolbarsManager;
      // 
      // topDockArea
      // 
      this.topDockArea.AccessibleRole = AccessibleRole.Grouping;
      this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
      this.topDockArea.DockedPosition = DockedPosition.Top;
      this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.topDockArea.Location = new System.Drawing.Point(0, 0);
      this.topDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
      this.topDockArea.Size = new System.Drawing.Size(608, 18);
      this.topDockArea.ToolbarsManager = this.toolbarsManager;
      // 
      // bottomDockArea
      // 
      this.bottomDockArea.AccessibleRole = AccessibleRole.Grouping;
      this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
      this.bottomDockArea.DockedPosition = DockedPosition.Bottom;
      this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.bottomDockArea.Location = new System.Drawing.Point(0, 388);
      this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
      this.bottomDockArea.Size = new System.Drawing.Size(608, 0);
      this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
      // 
      // tabStrip
      // 
      this.tabStrip.AutoSetFocusOnClick = true;
      this.tabStrip.Controls.Add(this.generalTabPage);
      this.tabStrip.Dock = DockStyle.Fill;
      this.tabStrip.Location = new System.Drawing.Point(0, 18);
      this.tabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
      this.tabStrip.Renderer = tabStripRenderer;
      this.tabStrip.Size = new System.Drawing.Size(608, 370);
      this.tabStrip.TabIndex = 0;
      // 
      // generalTabPage
      // 
      this.generalTabPage.Anchor = AnchorStyles.None;
      this.generalTabPage.Controls.Add(this.generalPage);
      this.generalTabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
      this.generalTabPage.Location = new System.Drawing.Point(0, 22);
      this.generalTabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
      this.generalTabPage.Size = new System.Drawing.Size(608, 348);
      this.generalTabPage.TabIndex = 0;
      this.generalTabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
      // 
      // DetailForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(608, 411);
      this.Controls.Add(this.tabStrip);
      this.Controls.Add(this.mainPanel);
      this.Controls.Add(this.leftDockArea);
      this.Controls.Add(this.rightDockArea);
      this.Controls.Add(this.topDockArea);
      this.Controls.Add(this.bottomDockArea);
      this.Controls.Add(this.statusBar);
      this.MinimumSize = new System.Drawing.Size(544, 344);
      this.Name = StringDecoder.DecodeString("\n(50?9.\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7");
      this.Text = StringDecoder.DecodeString("\n(50?9.\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7");
      ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabStrip)).EndInit();
      this.tabStrip.ResumeLayout(false);
      this.generalTabPage.ResumeLayout(false);
      this.ResumeLayout(false);
   }

   #endregion InitializeComponent Support Routines

   #endregion Initialization

   protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager {
      get {
         return this.toolbarsManager;
      }
   }

   protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar {
      get {
         return this.statusBar;
      }
   }

   protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip {
      get {
         return this.tabStrip;
      }
   }

   #region Everything else

   protected override int ApplicationFormId {
      get {
         return 160;
      }
    }

   protected TeamRole2 GetRecordTypeCode() {
      return (TeamRole2)Record;
   }

   protected void SetCurrentRecord(TeamRole2 value) {
      Record = value;
   }

   #region Instance Variables

   private static AttributeCommandHandler formAccessor;
   private System.ComponentModel.IContainer components;
   private UltraStatusBar statusBar;
   private UltraToolbarsManager toolbarsManager;
   private Panel mainPanel;
   private TeamRoleEditor generalPage;
   private UltraToolbarsDockArea leftDockArea;
   private UltraToolbarsDockArea rightDockArea;
   private UltraToolbarsDockArea topDockArea;
   private UltraToolbarsDockArea bottomDockArea;
   private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
   private ActiproSoftware.UIStudio.TabStrip.TabStripPage generalTabPage;

    #endregion Instance Variables

   #endregion Everything else
}
