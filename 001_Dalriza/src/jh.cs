using System;
using Dalriza.Command;
using Dalriza.Record;
using System.Collections;

using ActiproSoftware.UIStudio;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinToolbars;

public partial class RecordDetailForm3 : DependentInformationForm{
	protected override bool RouteFormCommand(CustomerProfilePage cc,
												Dalriza.Command.CommandHandleCode tr,
												object ev) {
		bool handled = commandRouter.a(this, cc, tr, ev);
		if (!handled) {
			handled = base.RouteFormCommand(cc, tr, ev);
		}
		return handled;
	}

	public override long GetCommandContextId() {
		return 3000L;
	}
    public RecordDetailForm3(FormContext cd,object co):base(cd) {

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        Dalriza.Record.RecordSelectCriteria cq=new Dalriza.Record.RecordSelectCriteria(true);
        cq.d(StringLookup.a("\u000E;)1\u0013>"),StringLookup.a("g"),co);
        DetailRecordCriteria=cq;
        RegisterMainRecordTable(((DatabaseContext)cd.a()).a().a(),co);
        RequiresDatabaseClone=true;
        CommonInitialization();
    }
    protected override void InitializeFormControls() {
        AddStandardMenus(true,-1,true,true,false,true);
        RegisterTab(0L,overviewForm);
        RegisterTab(1L,detailsForm);
        RegisterTab(2L,gridTabForm);
        RegisterTab(10L,billingForm);
        SetActiveTab(overviewForm);
        base.InitializeFormControls();
    }
 
    protected override void UpdateCaption() {
        string rv;
		string val;
		
        rv=CurrentCaption;
        
        val = String.Concat(overviewForm.IsDetailsEnabled(), StringLookup.a(""));
        if (rv!=val) {
            this.Text=val;
        }
        
        base.UpdateCaption();
    }

    protected override void Dispose( bool disposing ) {
        if( disposing ) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    [ContactDiscussion(4082L)]
    protected void ProcessRecordEstablished(ContactDiscussionBase e){
        if(e.ClearInvalid != null && !e.IsDetailsEnabled()){
            e.IsDetailsEnabled(true);
            e.ClearInvalid.Enabled=Document.jqv(HasMasterForm());
        }
    }

    public string GetTitle() {
        return overviewForm.IsDetailsEnabled();
    }

    protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager {
        get{
            return toolbarsManager;
        }
    }
    protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar{
        get{
            return statusBar;
        }
    }
    protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip{
        get{
            return tabStrip;
        }
    }
    protected override int ApplicationFormId{
        get {
            return 120;
        }
    }
    ///<summary>
    /// Return the record that is being displayed
    ///</summary>
    protected TaskRecord2 HasMasterForm() {
        return (TaskRecord2) Record;
    }
    
    protected void SetJobRecord(TaskRecord2 job) {
        this.Record=job;
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinToolbars.UltraToolbar mainMenuBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringLookup.a("\u0017;34\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.UltraToolbar secondToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringLookup.a("\t.;4>;(>\u000E5568;("));
        Infragistics.Win.UltraWinToolbars.UltraToolbar thirdToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringLookup.a("\u001C5(7;.\u000E5568;("));
        ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
        mainPanel = new System.Windows.Forms.Panel();
        overviewForm = new TaskDetailsForm();
        gridTabForm = new RecordGridTab();
        detailsForm = new TaskSchedulingForm();
        billingForm = new BillingTab();
        leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        tabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        overviewTabPage = new PhoneBase();
        detailsTabPage = new PhoneBase();
        gridTabPage = new PhoneBase();
        billingTabPage = new PhoneBase();
        ((System.ComponentModel.ISupportInitialize)toolbarsManager).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tabStrip).BeginInit();
        tabStrip.SuspendLayout();
        overviewTabPage.SuspendLayout();
        detailsTabPage.SuspendLayout();
        gridTabPage.SuspendLayout();
        billingTabPage.SuspendLayout();
        SuspendLayout();
        // 
        // toolbarsManager
        // 
        toolbarsManager.DesignerFlags = 1;
        toolbarsManager.DockWithinContainer = this;
        toolbarsManager.ShowFullMenusDelay = 500;
        mainMenuBar.DockedColumn = 0;
        mainMenuBar.DockedRow = 0;
        mainMenuBar.IsMainMenuBar = true;
        mainMenuBar.Text = StringLookup.a("\u0017;34\u0017?4/");
        secondToolbar.DockedColumn = 0;
        secondToolbar.DockedRow = 1;
        secondToolbar.Text = StringLookup.a("\t.;4>;(>z\u000E5568;(");
        thirdToolbar.DockedColumn = 1;
        thirdToolbar.DockedRow = 1;
        thirdToolbar.Text = StringLookup.a("");
        toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[]     {
                                                                                           mainMenuBar,
                                                                                           secondToolbar,
                                                                                           thirdToolbar});
        // 
        // mainPanel
        // 
        mainPanel.Cursor = System.Windows.Forms.Cursors.Default;
        mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        mainPanel.Location = new System.Drawing.Point(0, 71);
        mainPanel.Name = StringLookup.a("\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        mainPanel.Size = new System.Drawing.Size(648, 381);
        mainPanel.TabIndex = 0;
        // 
        // overviewForm
        // 
        overviewForm.IsDetailsEnabled(true);
        overviewForm.Dock = System.Windows.Forms.DockStyle.Fill;
        overviewForm.InformationForm = null;
        overviewForm.Location = new System.Drawing.Point(0, 0);
        overviewForm.Name = StringLookup.a("7\u001D?4?(;6\n;=?");
        overviewForm.Size = new System.Drawing.Size(648, 359);
        overviewForm.TabIndex = 1;
        // 
        // detailsForm
        // 
        detailsForm.IsDetailsEnabled(true);
        detailsForm.Dock = System.Windows.Forms.DockStyle.Fill;
        detailsForm.InformationForm = null;
        detailsForm.Location = new System.Drawing.Point(0, 0);
        detailsForm.Name = StringLookup.a("7\t92?>/6?\n;=?");
        detailsForm.Size = new System.Drawing.Size(568, 278);
        detailsForm.TabIndex = 2;
        // 
        // billingForm
        // 
        billingForm.IsDetailsEnabled(true);
        billingForm.Dock = System.Windows.Forms.DockStyle.Fill;
        billingForm.InformationForm = null;
        billingForm.Location = new System.Drawing.Point(0, 0);
        billingForm.Name = StringLookup.a("7\u001E?.;36)\n;=?");
        billingForm.Size = new System.Drawing.Size(568, 278);
        billingForm.TabIndex = 3;
        // 
        // gridTabForm
        // 
        gridTabForm.IsDetailsEnabled(true);
        gridTabForm.Dock = System.Windows.Forms.DockStyle.Fill;
        gridTabForm.InformationForm = null;
        gridTabForm.Location = new System.Drawing.Point(0, 0);
        gridTabForm.Name = StringLookup.a("7\u001954.;9.)\n;=?");
        gridTabForm.Size = new System.Drawing.Size(568, 278);
        gridTabForm.TabIndex = 4;
        // 
        // leftDockArea
        // 
        leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        leftDockArea.BackColor = System.Drawing.SystemColors.Control;
        leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        leftDockArea.Location = new System.Drawing.Point(0, 71);
        leftDockArea.Name = StringLookup.a("+>7+*&:-+(9");
        leftDockArea.Size = new System.Drawing.Size(0, 381);
        leftDockArea.ToolbarsManager = toolbarsManager;
        // 
        // rightDockArea
        // 
        rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        rightDockArea.BackColor = System.Drawing.SystemColors.Control;
        rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        rightDockArea.Location = new System.Drawing.Point(648, 71);
        rightDockArea.Name = StringLookup.a("\u0005\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        rightDockArea.Size = new System.Drawing.Size(0, 381);
        rightDockArea.ToolbarsManager = toolbarsManager;
        // 
        // topDockArea
        // 
        topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        topDockArea.BackColor = System.Drawing.SystemColors.Control;
        topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        topDockArea.Location = new System.Drawing.Point(0, 0);
        topDockArea.Name = StringLookup.a("");
        topDockArea.Size = new System.Drawing.Size(648, 71);
        topDockArea.ToolbarsManager = toolbarsManager;
        // 
        // bottomDockArea
        // 
        bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
        bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        bottomDockArea.Location = new System.Drawing.Point(0, 452);
        bottomDockArea.Name = StringLookup.a("\u0005\u000E;)1\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        bottomDockArea.Size = new System.Drawing.Size(648, 0);
        bottomDockArea.ToolbarsManager = toolbarsManager;
        // 
        // statusBar
        // 
        statusBar.Location = new System.Drawing.Point(0, 452);
        statusBar.Name = StringLookup.a("7\t.;./)\u0018;(");
        statusBar.Size = new System.Drawing.Size(648, 23);
        statusBar.TabIndex = 5;
        statusBar.Text = StringLookup.a("");
        // 
        // tabStrip
        // 
        tabStrip.AutoSetFocusOnClick = true;
        tabStrip.Controls.Add(overviewTabPage);
        tabStrip.Controls.Add(detailsTabPage);
        tabStrip.Controls.Add(gridTabPage);
        tabStrip.Controls.Add(billingTabPage);
        tabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
        tabStrip.Location = new System.Drawing.Point(0, 71);
        tabStrip.Name = StringLookup.a("7\u000E;8\t.(3*");
        tabStrip.Renderer = tabStripRenderer;
        tabStrip.Size = new System.Drawing.Size(648, 381);
        tabStrip.TabIndex = 0;
        // 
        // overviewTabPage
        // 
        overviewTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        overviewTabPage.Controls.Add(overviewForm);
        overviewTabPage.Key = StringLookup.a("\u001D?4?(;6\n;=?");
        overviewTabPage.Location = new System.Drawing.Point(0, 22);
        overviewTabPage.Name = StringLookup.a("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        overviewTabPage.Size = new System.Drawing.Size(648, 359);
        overviewTabPage.TabIndex = 0;
        overviewTabPage.Text = StringLookup.a("\u001D?4?(;6");
        // 
        // detailsTabPage
        // 
        detailsTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        detailsTabPage.Controls.Add(detailsForm);
        detailsTabPage.Key = StringLookup.a("\t92?>/6?\n;=?");
        detailsTabPage.Location = new System.Drawing.Point(214, 117);
        detailsTabPage.Name = StringLookup.a("7\t92?>/6?\u000E;8\t.(3*\n;=?");
        detailsTabPage.Size = new System.Drawing.Size(568, 278);
        detailsTabPage.TabIndex = 1;
        detailsTabPage.Text = StringLookup.a("\t92?>/6?");
        // 
        // gridTabPage
        // 
        gridTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        gridTabPage.Controls.Add(gridTabForm);
        gridTabPage.Key = StringLookup.a("\u001954.;9.)\n;=?");
        gridTabPage.Location = new System.Drawing.Point(214, 117);
        gridTabPage.Name = StringLookup.a("7\u001954.;9.)\u000E;8\t.(3*\n;=?");
        gridTabPage.Size = new System.Drawing.Size(568, 278);
        gridTabPage.TabIndex = 2;
        gridTabPage.Text = StringLookup.a("\u001954.;9.)");
        // 
        // billingTabPage
        // 
        billingTabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
        billingTabPage.Controls.Add(billingForm);
        billingTabPage.Key = StringLookup.a("\u001E?.;36)\n;=?");
        billingTabPage.Location = new System.Drawing.Point(214, 117);
        billingTabPage.Name = StringLookup.a("7\u001E?.;36)\u000E;8\t.(3*\n;=?");
        billingTabPage.Size = new System.Drawing.Size(568, 278);
        billingTabPage.TabIndex = 3;
        billingTabPage.Text = StringLookup.a("\u001E?.;36)");
        // 
        // RecordDetailForm3
        // 
        AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        ClientSize = new System.Drawing.Size(648, 475);
        Controls.Add(tabStrip);
        Controls.Add(mainPanel);
        Controls.Add(leftDockArea);
        Controls.Add(rightDockArea);
        Controls.Add(topDockArea);
        Controls.Add(bottomDockArea);
        Controls.Add(statusBar);
        MinimumSize = new System.Drawing.Size(656, 512);
        Name = StringLookup.a("\u000E;)1\u00134<5(7;.354\u001C5(7");
        Text = StringLookup.a("\u000E;)1\u00134<5(7;.354\u001C5(7");
        ((System.ComponentModel.ISupportInitialize)toolbarsManager).EndInit();
        ((System.ComponentModel.ISupportInitialize)tabStrip).EndInit();
        tabStrip.ResumeLayout(false);
        overviewTabPage.ResumeLayout(false);
        detailsTabPage.ResumeLayout(false);
        gridTabPage.ResumeLayout(false);
        billingTabPage.ResumeLayout(false);
        ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Routing strategy for
    /// <see cref="RecordDetailForm3"/>
    /// objects. This specifies the routing methods used to handle
    /// commands directed towards <see cref="RecordDetailForm3"/> objects.
    /// </summary>
    private static CommandRouter commandRouter = new CommandRouter(typeof(RecordDetailForm3), null, null);

    public class FormTabBase : DetailRecordControl {
        /// <summary>
        /// Get main form that contains this information form.
        /// </summary>
        protected RecordDetailForm3 IsDetailsEnabled()
        {
            return (RecordDetailForm3) InformationForm;
        }

        protected TaskRecord2 GetInformationForm() {
            return (TaskRecord2) IsDetailsEnabled().Record;
        }
    }

}

public partial class RecordGridTab : RecordDetailForm3.FormTabBase {
    

    public RecordGridTab() {
        // This call is required by the Windows Form Designer.       
        components2 = null;
        InitializeComponent();
    }

    protected override void InitializeControls() {
        base.InitializeControls();
        RegisterRecordGrid(recordGrid);
    }
    protected override void SaveData() {
        base.SaveData();
        
        recordGrid.UpdateData();
        ArrayList copy;

        
        copy=(ArrayList) contacts.Snapshot();
        foreach (ContactRow item in copy)
        {
            item.VerifyContact();
        }        
    }
    protected override bool ValidateData()
    {
        if (!base.ValidateData()) return false;
        return true;
    }
    protected override void Dispose( bool disposing ) {
        if( disposing ) {
            if (components2 != null) {
                components2.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
		this.recordGrid = new ScheduleItem();
		((System.ComponentModel.ISupportInitialize)(this.recordGrid)).BeginInit();
		this.SuspendLayout();
		// 
		// recordGrid
		// 
		this.recordGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.recordGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.recordGrid.a("grid_view_configuration11");
		this.recordGrid.Location = new System.Drawing.Point(8, 8);
		this.recordGrid.Name = StringLookup.a("7\u001954.;9.)\u001D(3>");
		this.recordGrid.b(StringLookup.a("\u001954.;9.)"));
		this.recordGrid.c(true);
		this.recordGrid.ShowRowNumbers = true;
		this.recordGrid.Size = new System.Drawing.Size(552, 256);
		StatusBarHelper.SetStatusBarText(this.recordGrid, StringLookup.a(""));
		this.recordGrid.TabIndex = 0;
		this.recordGrid.Text = StringLookup.a("\u001954.;9.)");
		// 
		// RecordGridTab
		// 
		this.Controls.Add(this.recordGrid);
		this.Name = StringLookup.a("\u000E\u0013\u001954.;9.)\n;=?");
		this.Size = new System.Drawing.Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, StringLookup.a(""));
		((System.ComponentModel.ISupportInitialize)(this.recordGrid)).EndInit();
		this.ResumeLayout(false);

    }
	#endregion
}


public partial class BillingTab : RecordDetailForm3.FormTabBase {
    

    public BillingTab()
	{
		// This call is required by the Windows Form Designer.       
		components3=null;
		InitializeComponent();
    }

    protected override void InitializeControls(){
        base.InitializeControls();

    }
    protected override void LoadData(bool linked) {
         base.LoadData(linked);

 		TaskRecord2 job = GetInformationForm();
		billingInfoBox.Text = job.BillingInformation;
		mileageBox.Text = job.Mileage;
		companyBox.Text = job.Company;
		notesEditor.a(job.Notes);
	}

   protected override void SaveData(){
        base.SaveData();

        TaskRecord2 job = GetInformationForm();
		job.BillingInformation = billingInfoBox.Text;
		job.Mileage = mileageBox.Text;
		job.Company = companyBox.Text;
		job.Notes= notesEditor.c();
    }
    protected override bool ValidateData() {
        if (!base.ValidateData()) return false;
        return true;
    }
    protected override void Dispose( bool disposing ) {
    if( disposing ) {
        if (components3 != null) {
        components3.Dispose();
        }
    }
    base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
	{
		this.headerLabel = new System.Windows.Forms.Label();
		this.billingInfoBox = new System.Windows.Forms.TextBox();
		this.companyLabel = new System.Windows.Forms.Label();
		this.companyBox = new System.Windows.Forms.TextBox();
		this.mileageLabel = new System.Windows.Forms.Label();
		this.mileageBox = new System.Windows.Forms.TextBox();
		this.bottomDockArea = new System.Windows.Forms.Label();
		this.notesEditor = new NotesEditor();
		this.SuspendLayout();
		// 
		// headerLabel
		// 
		this.headerLabel.Location = new System.Drawing.Point(8, 8);
		this.headerLabel.Name = "invoiceCodeLabel";
		this.headerLabel.Size = new System.Drawing.Size(104, 23);
		this.headerLabel.TabIndex = 0;
		this.headerLabel.Text = "Invoice Code:";
		this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// billingInfoBox
		// 
		this.billingInfoBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.billingInfoBox.Location = new System.Drawing.Point(104, 8);
		this.billingInfoBox.Name = StringLookup.a("7\u001836634=\u00134<5(7;.354\u001F>3.5(");
		this.billingInfoBox.Size = new System.Drawing.Size(264, 20);
		this.billingInfoBox.TabIndex = 1;
		this.billingInfoBox.Text = "";
		// 
		// companyLabel
		// 
		this.companyLabel.Location = new System.Drawing.Point(8, 40);
		this.companyLabel.Name = "billingPaneLabel";
		this.companyLabel.Size = new System.Drawing.Size(56, 23);
		this.companyLabel.TabIndex = 2;
		this.companyLabel.Text = StringLookup.a("|\u001957*;4#`");
		this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// companyBox
		// 
		this.companyBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.companyBox.Location = new System.Drawing.Point(104, 40);
		this.companyBox.Name = StringLookup.a("7\u001957*;4#\u001F>3.5(");
		this.companyBox.Size = new System.Drawing.Size(264, 20);
		this.companyBox.TabIndex = 3;
		this.companyBox.Text = "";
		// 
		// mileageLabel
		// 
		this.mileageLabel.Location = new System.Drawing.Point(8, 72);
		this.mileageLabel.Name = "lumpSumLabel";
		this.mileageLabel.Size = new System.Drawing.Size(48, 23);
		this.mileageLabel.TabIndex = 4;
		this.mileageLabel.Text = StringLookup.a("|\u001736?;=?`");
		this.mileageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mileageBox
		// 
		this.mileageBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.mileageBox.Location = new System.Drawing.Point(104, 72);
		this.mileageBox.Name = StringLookup.a("7\u001736?;=?\u001F>3.5(");
		this.mileageBox.Size = new System.Drawing.Size(264, 20);
		this.mileageBox.TabIndex = 5;
		this.mileageBox.Text = "";
		// 
		// bottomDockArea
		// 
		this.bottomDockArea.Location = new System.Drawing.Point(8, 104);
		this.bottomDockArea.Name = "notesLabel";
		this.bottomDockArea.Size = new System.Drawing.Size(48, 23);
		this.bottomDockArea.TabIndex = 6;
		this.bottomDockArea.Text = StringLookup.a("|\u00145.?)`");
		this.bottomDockArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// notesEditor
		// 
		this.notesEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.notesEditor.Location = new System.Drawing.Point(8, 128);
		this.notesEditor.Name = StringLookup.a("7\u00145.?)\u001F>3.5(");
		this.notesEditor.Size = new System.Drawing.Size(360, 152);
		this.notesEditor.TabIndex = 7;
		this.notesEditor.Text = "";
		// 
		// BillingTab
		// 
		this.Controls.Add(this.notesEditor);
		this.Controls.Add(this.bottomDockArea);
		this.Controls.Add(this.mileageBox);
		this.Controls.Add(this.mileageLabel);
		this.Controls.Add(this.companyBox);
		this.Controls.Add(this.companyLabel);
		this.Controls.Add(this.billingInfoBox);
		this.Controls.Add(this.headerLabel);
		this.Name = StringLookup.a("\u000E\u0013\u001E?.;36)\n;=?");
		this.Size = new System.Drawing.Size(376, 288);
		this.ResumeLayout(false);

	}
    #endregion
}
