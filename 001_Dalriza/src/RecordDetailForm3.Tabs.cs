/*
 * Shows one task record in a detail form with tabs. RecordDetailForm3 selects its record with a
 * single filter on the key passed to its constructor. It sends commands first to an
 * attribute-based router and then to its base class. Both tabs derive from FormTabBase, which
 * reaches the hosting form and its TaskRecord through casts. BillingTab copies four task fields
 * into editors on load and back on save. RecordGridTab commits its grid and then verifies contacts
 * when saving, and in both tabs the base-class work runs before the tab's own steps.
 */
using System;
using Dalriza.Command;
using Dalriza.Record;
using System.Collections;

using ActiproSoftware.UIStudio;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinToolbars;

public partial class RecordDetailForm3 {
	/// <summary>
	/// The static attribute router runs first and dispatches to methods marked with CommandId, such
	/// as ProcessRecordEstablished. The base class sees the command only when the router reports it
	/// unhandled, so a handler on this form takes precedence over base handling.
	/// </summary>
	protected override bool RouteFormCommand(CommandArgs cc,
												Dalriza.Command.CommandHandleCode tr,
												object ev) {
		bool handled = commandRouter.Handle(this, cc, tr, ev);
		if (!handled) {
			handled = base.RouteFormCommand(cc, tr, ev);
		}
		return handled;
	}

	/// <summary>
	/// Returns a constant, so every instance of this form reports the same command context id.
	/// </summary>
	public override long GetCommandContextId() {
		return 3000L;
	}
    /// <summary>
    /// The criteria's single filter takes co as its value, and the tasks table is registered with
    /// the same co. The database-clone flag is set before CommonInitialization runs.
    /// </summary>
    public RecordDetailForm3(ViewContext cd,object co):base(cd) {

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        Dalriza.Record.RecordSelectCriteria cq=new Dalriza.Record.RecordSelectCriteria(true);
        cq.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"),StringDecoder.DecodeString("g"),co);
        DetailRecordCriteria=cq;
        RegisterMainRecordTable(((DataSetBase)cd.GetDatabase()).TableOf(DataSetBase.RecordType.TasksTable),co);
        RequiresDatabaseClone=true;
        CommonInitialization();
    }
 
    /// <summary>
    /// Text is assigned only when the header-derived string differs from CurrentCaption. The base
    /// caption update always runs afterwards.
    /// </summary>
    protected override void UpdateCaption() {
        string rv;
		string val;
		
        rv=CurrentCaption;
        
        val = String.Concat(_header.IsDetailsEnabled, StringDecoder.DecodeString(""));
        if (rv!=val) {
            this.Text=val;
        }
        
        base.UpdateCaption();
    }

    /// <summary>
    /// Designer components are disposed only on explicit disposal (disposing true), while the base
    /// call runs in both cases.
    /// </summary>
    protected override void Dispose( bool disposing ) {
        if( disposing ) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Acts only when a value control is present and the args flag is not yet set. Setting the flag
    /// makes a later call with the same args do nothing. Enabled then follows Document.CanEdit for
    /// whether a master form exists.
    /// </summary>
    [CommandId(4082L)]
    protected void ProcessRecordEstablished(CommandEventArgs e){
        if(e.ValueControl != null && !e.IsDetailsEnabled()){
            e.IsDetailsEnabled(true);
            e.ValueControl.Enabled=Document.CanEdit(HasMasterForm());
        }
    }

    /// <summary>
    /// Returns the same header string that UpdateCaption shows as the window text.
    /// </summary>
    public string GetTitle() {
        return _header.IsDetailsEnabled;
    }

    protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager {
        get{
            return _tbManager;
        }
    }
    protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar{
        get{
            return _statusBar;
        }
    }
    protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip{
        get{
            return _tabstrip;
        }
    }
    protected override int ApplicationFormId{
        get {
            return 120;
        }
    }
    
    /// <summary>
    /// Sets the Record that FormTabBase.GetInformationForm later casts back to TaskRecord.
    /// </summary>
    protected void SetJobRecord(TaskRecord job) {
        this.Record=job;
    }
    #region Windows Form Designer generated code
    #endregion
    /// <summary>
    /// Routing strategy for
    /// <see cref="RecordDetailForm3"/>
    /// objects. This specifies the routing methods used to handle
    /// commands directed towards <see cref="RecordDetailForm3"/> objects.
    /// </summary>
    private static AttributeCommandHandler commandRouter = new AttributeCommandHandler(typeof(RecordDetailForm3), null, null);

    /// <summary>
    /// Both helpers cast without checks, so a tab hosted by another form type, or whose record is
    /// not a TaskRecord, throws InvalidCastException.
    /// </summary>
    public class FormTabBase : DetailRecordControl {
        /// <summary>
        /// Get main form that contains this information form.
        /// </summary>
        protected RecordDetailForm3 IsDetailsEnabled()
        {
            return (RecordDetailForm3) InformationForm;
        }

        protected TaskRecord GetInformationForm() {
            return (TaskRecord) IsDetailsEnabled().Record;
        }
    }

}

public partial class RecordGridTab : RecordDetailForm3.FormTabBase {
    

    public RecordGridTab() {
        // This call is required by the Windows Form Designer.       
        components = null;
        InitializeComponent();
    }

    /// <summary>
    /// Base initialization runs before the grid is registered.
    /// </summary>
    protected override void InitializeControls() {
        base.InitializeControls();
        RegisterRecordGrid(recordGrid);
    }
    /// <summary>
    /// The base save runs first, then the grid's pending data is updated, then contacts are
    /// verified. The loop walks the ArrayList returned by contacts.Snapshot() rather than contacts
    /// itself. Each element is cast to ProjectContact2, so any other element type throws.
    /// </summary>
    protected override void SaveData() {
        base.SaveData();
        
        recordGrid.UpdateData();
        ArrayList copy;

        
        copy=(ArrayList) contacts.Snapshot();
        foreach (ProjectContact2 item in copy)
        {
            item.VerifyContact();
        }        
    }
    /// <summary>
    /// Adds no checks of its own, so it returns false exactly when the base validation fails.
    /// </summary>
    protected override bool ValidateData()
    {
        if (!base.ValidateData()) return false;
        return true;
    }
    protected override void Dispose( bool disposing ) {
        if( disposing ) {
            if (components != null) {
                components.Dispose();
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
		this.recordGrid = new NoteItemView();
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
		this.recordGrid.Name = StringDecoder.DecodeString("7\u001954.;9.)\u001D(3>");
		this.recordGrid.b(StringDecoder.DecodeString("\u001954.;9.)"));
		this.recordGrid.c(true);
		this.recordGrid.ShowRowNumbers = true;
		this.recordGrid.Size = new System.Drawing.Size(552, 256);
		StatusBarHelper.SetStatusBarText(this.recordGrid, StringDecoder.DecodeString(""));
		this.recordGrid.TabIndex = 0;
		this.recordGrid.Text = StringDecoder.DecodeString("\u001954.;9.)");
		// 
		// RecordGridTab
		// 
		this.Controls.Add(this.recordGrid);
		this.Name = StringDecoder.DecodeString("\u000E\u0013\u001954.;9.)\n;=?");
		this.Size = new System.Drawing.Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((System.ComponentModel.ISupportInitialize)(this.recordGrid)).EndInit();
		this.ResumeLayout(false);

    }
	#endregion
}


public partial class BillingTab : RecordDetailForm3.FormTabBase {
    

    public BillingTab()
	{
		// This call is required by the Windows Form Designer.       
		components=null;
		InitializeComponent();
    }

    protected override void InitializeControls(){
        base.InitializeControls();

    }
    /// <summary>
    /// The base load runs first; afterwards the four editors are filled from the task record.
    /// SaveData writes the same four fields back, so a field added here needs a matching line
    /// there.
    /// </summary>
    protected override void LoadData(bool linked) {
         base.LoadData(linked);

 		TaskRecord job = GetInformationForm();
		billingInfoBox.Text = job.BillingInformation;
		mileageBox.Text = job.Mileage;
		companyBox.Text = job.Company;
		notesEditor.SetText(job.Notes);
	}

   /// <summary>
   /// Editor text, including an empty string, is copied to the record as is, and nothing here
   /// checks it.
   /// </summary>
   protected override void SaveData(){
        base.SaveData();

        TaskRecord job = GetInformationForm();
		job.BillingInformation = billingInfoBox.Text;
		job.Mileage = mileageBox.Text;
		job.Company = companyBox.Text;
		job.Notes= notesEditor.GetText();
    }
    /// <summary>
    /// Adds no checks of its own, so the result equals the base validation.
    /// </summary>
    protected override bool ValidateData() {
        if (!base.ValidateData()) return false;
        return true;
    }
    protected override void Dispose( bool disposing ) {
    if( disposing ) {
        if (components != null) {
        components.Dispose();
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
		this.notesEditor = new RecordTextEditor();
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
		this.billingInfoBox.Name = StringDecoder.DecodeString("7\u001836634=\u00134<5(7;.354\u001F>3.5(");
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
		this.companyLabel.Text = StringDecoder.DecodeString("|\u001957*;4#`");
		this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// companyBox
		// 
		this.companyBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.companyBox.Location = new System.Drawing.Point(104, 40);
		this.companyBox.Name = StringDecoder.DecodeString("7\u001957*;4#\u001F>3.5(");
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
		this.mileageLabel.Text = StringDecoder.DecodeString("|\u001736?;=?`");
		this.mileageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mileageBox
		// 
		this.mileageBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.mileageBox.Location = new System.Drawing.Point(104, 72);
		this.mileageBox.Name = StringDecoder.DecodeString("7\u001736?;=?\u001F>3.5(");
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
		this.bottomDockArea.Text = StringDecoder.DecodeString("|\u00145.?)`");
		this.bottomDockArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// notesEditor
		// 
		this.notesEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.notesEditor.Location = new System.Drawing.Point(8, 128);
		this.notesEditor.Name = StringDecoder.DecodeString("7\u00145.?)\u001F>3.5(");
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
		this.Name = StringDecoder.DecodeString("\u000E\u0013\u001E?.;36)\n;=?");
		this.Size = new System.Drawing.Size(376, 288);
		this.ResumeLayout(false);

	}
    #endregion
}
