/*
 * Hosts one FileItem record in an edit form with standard menus, toolbars, a status bar and a
 * single general tab holding a RecordDetailPanel. The constructor filters the detail criteria on
 * FileItemId against recordId and registers the FileItems table as the main record table. It then
 * runs the common initialization. Commands go first to a static attribute-based handler and fall
 * back to the base form. RecordEditFormPart gives hosted panels typed access to this form and its
 * FileItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Dalriza;
using Dalriza.Achieve;
using Dalriza.Achieve.DWP;
using Dalriza.Command;
using Dalriza.Record;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using ActiproSoftware.UIStudio.TabStrip;

public partial class RecordEditForm:DependentInformationForm {
	protected override bool RouteFormCommand(CommandArgs command,CommandHandleCode how,Object with) {
		// The attribute handler gets the first chance; base routing is tried only when the handler
		// reports the command as unhandled.
		bool result=routeECHO.Handle(this,command,how,with);

		if (!result) {
			result=base.RouteFormCommand(command,how,with);
		}

		return result;
	}

	public RecordEditForm(ViewContext @this,Object recordId,bool isAdd) : base(@this,isAdd) {
		InitializeComponent();

		Dalriza.Record.RecordSelectCriteria selectCriteria=new Dalriza.Record.RecordSelectCriteria(true);
		selectCriteria.AddFilter("FileItemId",StringDecoder.DecodeString("g"),recordId);

		DetailRecordCriteria=selectCriteria;

		RegisterMainRecordTable(@this.GetDatabase().TableOf(DataSetBase.RecordType.FileItemsTable),recordId);

		RequiresDatabaseClone=false;
		CommonInitialization();
	}

	protected override void InitializeFormControls() {
		// Use standard menus;

		AddStandardMenus(false,-1,false,false,false,false);

		// Add Views;

		RegisterTab(0L,organizerGeneralView);

		// Activate general view.

		SetActiveTab(organizerGeneralView);

		// Base initialization runs only after the general tab has been registered and made active.
		base.InitializeFormControls();
	}

	protected override void UpdateCaption() {
		String paCurrentText=CurrentCaption;
		String pstrText=null;

		// The caption is built from the general view's title text followed by a decoded string.
		pstrText=organizerGeneralView.IsDetailsEnabled()+StringDecoder.DecodeString("");

		// Text is assigned only when the built caption differs from CurrentCaption.
		if (paCurrentText!=pstrText) {
			Text=pstrText;
		}

		base.UpdateCaption();
	}

	protected override void Dispose(bool releaseResources) {
		if (releaseResources && components!=null) {
			components.Dispose();
		}
		
		base.Dispose(releaseResources);
	}

	protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager {
		get {
			return ultraToolbarsManager1;
		}
	}

	protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar {
		get {
			return ultraStatusBar;
		}
	}

	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip {
		get {
			return mainTabStrip;
		}
	}

	protected override int ApplicationFormId {
		get {
			return 210;
		}
	}

	protected FileItem GetRecord() {
		return (FileItem) Record;
	}

	protected void SetRecord(FileItem @this) {
		Record=@this;
	}

	/// <summary>
	/// Builds the layout in this order: two toolbars in the manager, a filling main panel holding
	/// the tab strip, one general page hosting the detail panel, four dock areas and a status bar.
	/// Each BeginInit and SuspendLayout at the start is matched by an EndInit or ResumeLayout at
	/// the end.
	/// </summary>
	private void InitializeComponent() {
		this.components=new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar mainMenuToolbar=new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar standardToolbar=new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer=new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		this.ultraStatusBar=new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		this.ultraToolbarsManager1=new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.mainPanel=new System.Windows.Forms.Panel();
		this.organizerGeneralView=new RecordDetailPanel();
		this.leftDockArea=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.rightDockArea=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.mileageLabel=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.mainTabStrip=new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.generalTabPage=new TabStripPage();
		((System.ComponentModel.ISupportInitialize) (this.ultraToolbarsManager1)).BeginInit();
		this.mainPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) (this.mainTabStrip)).BeginInit();
		this.mainTabStrip.SuspendLayout();
		this.generalTabPage.SuspendLayout();
		base.SuspendLayout();
		// 
		// ultraStatusBar
		// 
		this.ultraStatusBar.Location=new System.Drawing.Point(0,436);
		this.ultraStatusBar.Name=StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this.ultraStatusBar.Size=new System.Drawing.Size(496,23);
		this.ultraStatusBar.TabIndex=0;
		this.ultraStatusBar.Text=StringDecoder.DecodeString("");
		// 
		// ultraToolbarsManager1
		// 
		this.ultraToolbarsManager1.DesignerFlags=1;
		this.ultraToolbarsManager1.DockWithinContainer=this;
		this.ultraToolbarsManager1.ShowFullMenusDelay=500;
		mainMenuToolbar.DockedColumn=0;
		mainMenuToolbar.DockedRow=0;
		mainMenuToolbar.IsMainMenuBar=true;
		mainMenuToolbar.Text=StringDecoder.DecodeString("\u0017;34\u0017?4/");
		standardToolbar.DockedColumn=0;
		standardToolbar.DockedRow=1;
		standardToolbar.Text=StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
		this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			mainMenuToolbar,
			standardToolbar});
		// 
		// mainPanel
		// 
		this.mainPanel.Controls.Add(this.mainTabStrip);
		this.mainPanel.Cursor=System.Windows.Forms.Cursors.Default;
		this.mainPanel.Dock=System.Windows.Forms.DockStyle.Fill;
		this.mainPanel.Location=new System.Drawing.Point(0,42);
		this.mainPanel.Name=StringDecoder.DecodeString("\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		this.mainPanel.Size=new System.Drawing.Size(496,394);
		this.mainPanel.TabIndex=1;
		// 
		// organizerGeneralView
		// 
		this.organizerGeneralView.SetAppearanceEnabled(true);
		this.organizerGeneralView.Dock=System.Windows.Forms.DockStyle.Fill;
		this.organizerGeneralView.InformationForm=null;
		this.organizerGeneralView.Location=new System.Drawing.Point(0,0);
		this.organizerGeneralView.Name=StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		this.organizerGeneralView.Size=new System.Drawing.Size(496,372);
		this.organizerGeneralView.TabIndex=1;
		// 
		// leftDockArea
		// 
		this.leftDockArea.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
		this.leftDockArea.BackColor=System.Drawing.SystemColors.Control;
		this.leftDockArea.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.leftDockArea.ForeColor=System.Drawing.SystemColors.ControlText;
		this.leftDockArea.Location=new System.Drawing.Point(0,42);
		this.leftDockArea.Name=StringDecoder.DecodeString("");
		this.leftDockArea.Size=new System.Drawing.Size(0,394);
		this.leftDockArea.ToolbarsManager=this.ultraToolbarsManager1;
		// 
		// rightDockArea
		// 
		this.rightDockArea.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
		this.rightDockArea.BackColor=System.Drawing.SystemColors.Control;
		this.rightDockArea.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.rightDockArea.ForeColor=System.Drawing.SystemColors.ControlText;
		this.rightDockArea.Location=new System.Drawing.Point(496,42);
		this.rightDockArea.Name=StringDecoder.DecodeString("\u0005\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.rightDockArea.Size=new System.Drawing.Size(0,394);
		this.rightDockArea.ToolbarsManager=this.ultraToolbarsManager1;
		// 
		// mileageLabel
		// 
		this.mileageLabel.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
		this.mileageLabel.BackColor=System.Drawing.SystemColors.Control;
		this.mileageLabel.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.mileageLabel.ForeColor=System.Drawing.SystemColors.ControlText;
		this.mileageLabel.Location=new System.Drawing.Point(0,0);
		this.mileageLabel.Name=StringDecoder.DecodeString("");
		this.mileageLabel.Size=new System.Drawing.Size(496,42);
		this.mileageLabel.ToolbarsManager=this.ultraToolbarsManager1;
		// 
		// bottomDockArea
		// 
		this.bottomDockArea.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor=System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor=System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location=new System.Drawing.Point(0,436);
		this.bottomDockArea.Name=StringDecoder.DecodeString("\u0005\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size=new System.Drawing.Size(496,0);
		this.bottomDockArea.ToolbarsManager=this.ultraToolbarsManager1;
		// 
		// mainTabStrip
		// 
		this.mainTabStrip.AutoSetFocusOnClick=true;
		this.mainTabStrip.Controls.Add(this.generalTabPage);
		this.mainTabStrip.Dock=System.Windows.Forms.DockStyle.Fill;
		this.mainTabStrip.Location=new System.Drawing.Point(0,0);
		this.mainTabStrip.Name=StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.mainTabStrip.Renderer=tabStripRenderer;
		this.mainTabStrip.Size=new System.Drawing.Size(496,394);
		this.mainTabStrip.TabIndex=0;
		// 
		// generalTabPage
		// 
		this.generalTabPage.Anchor=System.Windows.Forms.AnchorStyles.None;
		this.generalTabPage.Controls.Add(this.organizerGeneralView);
		this.generalTabPage.Key=StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
		this.generalTabPage.Location=new System.Drawing.Point(0,22);
		this.generalTabPage.Name=StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		this.generalTabPage.Size=new System.Drawing.Size(496,372);
		this.generalTabPage.TabIndex=0;
		this.generalTabPage.Text=StringDecoder.DecodeString("\u001D?4?(;6");
		// 
		// RecordEditForm
		// 
		this.AutoScaleBaseSize=new System.Drawing.Size(5,13);
		base.ClientSize=new System.Drawing.Size(496,459);
		base.Controls.Add(this.mainPanel);
		base.Controls.Add(this.leftDockArea);
		base.Controls.Add(this.rightDockArea);
		base.Controls.Add(this.mileageLabel);
		base.Controls.Add(this.bottomDockArea);
		base.Controls.Add(this.ultraStatusBar);
		base.MinimumSize=new System.Drawing.Size(504,496);
		base.Name=StringDecoder.DecodeString("\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7");
		this.Text=StringDecoder.DecodeString("\u001C36?\u0013.?7\u00134<5(7;.354\u001C5(7");
		((System.ComponentModel.ISupportInitialize) (this.ultraToolbarsManager1)).EndInit();
		this.mainPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) (this.mainTabStrip)).EndInit();
		this.mainTabStrip.ResumeLayout(false);
		this.generalTabPage.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	/// <summary>
	/// One handler is shared by every RecordEditForm and is created once in the static constructor.
	/// </summary>
	private static AttributeCommandHandler routeECHO;

	static RecordEditForm() {
		routeECHO=new AttributeCommandHandler(typeof(RecordEditForm),null,null);
	}

	public class RecordEditFormPart:DetailRecordControl {
		/// <summary>
		/// Hides the base member and returns the host form cast to RecordEditForm; the cast throws
		/// if the panel sits on another form type.
		/// </summary>
		protected new RecordEditForm IsDetailsEnabled() {
			return (RecordEditForm) base.InformationForm;
		}

		/// <summary>
		/// Reads the record through the host form, so the result is whatever record the form holds
		/// at the time of the call.
		/// </summary>
		protected new FileItem GetInformationForm() {
			return (FileItem) IsDetailsEnabled().Record;
		}

		public RecordEditFormPart() {
		}
	}
}
