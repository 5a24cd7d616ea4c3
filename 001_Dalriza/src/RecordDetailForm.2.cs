/*
 * A tabbed detail window for the single record whose Guid is passed to the constructor. It hosts
 * five panels (general, mission, history, motivation, notes), toolbars and a status bar. The
 * constructor builds the controls first, then sets select criteria filtered on that Guid,
 * registers the main record table and sets the clone flag before common initialization. Commands
 * go to a class-wide static router before the base class. The nested accessor lets controls reach
 * the owning form and its record by casting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTabControl;
using Dalriza.Command;
using Dalriza.Record;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabbedMdi;

public class RecordDetailForm : DependentInformationForm
{
	/// <summary>
	/// One router is shared by every instance; the static constructor creates it once for this
	/// type, with null owner and null parent router.
	/// </summary>
	private static CommandRouter commandRouter;

	static RecordDetailForm()
	{
		commandRouter = new CommandRouter(typeof(RecordDetailForm), (CommandOwner)null, (CommandRouter)null);
	}

	/// <summary>
	/// Casting Record to ResultArea throws InvalidCastException if Record holds another type.
	/// </summary>
	protected ResultArea GetCurrentRecord()
	{
		return (ResultArea)Record;
	}
	protected void SetCurrentRecord(ResultArea aRecord)
	{
		Record = aRecord;
	}
	protected override int ApplicationFormId { get { return 40; } }

	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _ToolbarsManager;
	private System.Windows.Forms.Panel pnlContainer;
	private ItemDetailForm GeneralInformationFormTopLevel;
	private MissionGridForm MissionInformationForm;
	private HistoryTabPanel HistoryInformationForm;
	private MotivationForm MotivationInformationForm;
	private NotesTabPanel NotesInformationForm;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UltraToolbarsDockAreaLeft;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UltraToolbarsDockAreaRight;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UltraToolbarsDockAreaTop;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
	private Infragistics.Win.UltraWinStatusBar.UltraStatusBar _StatusBar;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip TabControl;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage TabGeneralInfoForm;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage TabMissionPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage TabHistoryPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage TabMotivationPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage TabNotesPage;
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// InitializeComponent runs first so every control field exists before the criteria,
	/// registration and CommonInitialization steps run.
	/// </summary>
	public RecordDetailForm(FormContext aParent, System.Guid aCID ) : base(aParent)
	{
		this.InitializeComponent();
		// The criteria get one filter whose value is aCID, with the field and operator strings
		// passed through StringDecoder.
		RecordSelectCriteria lCriteria = new RecordSelectCriteria(true);
		lCriteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), StringDecoder.DecodeString("g"), aCID);
		this.DetailRecordCriteria = lCriteria;
		this.RegisterMainRecordTable(((DataSetBase)aParent.a()).a().a(), aCID);
		this.RequiresDatabaseClone = true;
		this.CommonInitialization();
	}
	/// <summary>
	/// The static router gets first chance, and the base only sees commands it leaves unhandled;
	/// the result is true if either handled it.
	/// </summary>
	public override bool RouteCommand(CustomerProfilePage aCommand, CommandHandleCode aCode, object aData)
	{
		bool lHandled = commandRouter.a(this, aCommand, aCode, aData);
		if (!lHandled)
			lHandled = base.RouteCommand(aCommand, aCode, aData);
		return lHandled;
	}
	public override long GetCommandContextId()
	{
		return 4000L;
	}
	/// <summary>
	/// Indexes 0–4 follow the order and TabIndex of the pages added in InitializeComponent, and the
	/// base runs only after all five are registered.
	/// </summary>
	protected override void InitializeFormControls()
	{
		AddStandardMenus(true, -1, true, true, false, true);
		RegisterTab(0, GeneralInformationFormTopLevel);
		RegisterTab(1, MissionInformationForm);
		RegisterTab(2, HistoryInformationForm);
		RegisterTab(3, MotivationInformationForm);
		RegisterTab(4, NotesInformationForm);
		SetActiveTab(this.GeneralInformationFormTopLevel);
		base.InitializeFormControls();
	}
	/// <summary>
	/// Concatenating the bool with "" yields "True" or "False"; Text changes only when that differs
	/// from CurrentCaption, but the base update always runs.
	/// </summary>
	protected override void UpdateCaption()
	{
		string aNewCaption = this.GeneralInformationFormTopLevel.IsDetailsEnabled + "";
		if ( CurrentCaption != aNewCaption)
			this.Text = aNewCaption;

		base.UpdateCaption();
	}
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// The container owns components such as the toolbars manager, which was created with
		// this.components, so disposing it releases them before the base cleans up.
		if( disposing )
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	/// <summary>
	/// These overrides hand the designer-created controls to the base class.
	/// </summary>
	protected override UltraToolbarsManager ToolbarsManager { get { return this._ToolbarsManager; } }
	protected override UltraStatusBar StatusBar { get { return this._StatusBar; } }
	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip { get { return this.TabControl; } }

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u001C5(7;.\u000E5568;("));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		this._ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.pnlContainer = new System.Windows.Forms.Panel();
		this.GeneralInformationFormTopLevel = new ItemDetailForm();
		this.NotesInformationForm = new NotesTabPanel();
		this.MotivationInformationForm = new MotivationForm();
		this.HistoryInformationForm = new HistoryTabPanel();
		this.MissionInformationForm = new MissionGridForm();
		this._UltraToolbarsDockAreaLeft = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._UltraToolbarsDockAreaRight = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._UltraToolbarsDockAreaTop = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._StatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		this.TabControl = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.TabGeneralInfoForm = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		this.TabMissionPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		this.TabHistoryPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		this.TabMotivationPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		this.TabNotesPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		((System.ComponentModel.ISupportInitialize)(this._ToolbarsManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
		this.TabControl.SuspendLayout();
		this.TabGeneralInfoForm.SuspendLayout();
		this.TabMissionPage.SuspendLayout();
		this.TabHistoryPage.SuspendLayout();
		this.TabMotivationPage.SuspendLayout();
		this.TabNotesPage.SuspendLayout();
		this.SuspendLayout();
		this._ToolbarsManager.DesignerFlags = 1;
		this._ToolbarsManager.DockWithinContainer = this;
		this._ToolbarsManager.ShowFullMenusDelay = 500;
		toolbar1.DockedColumn = 0;
		toolbar1.DockedRow = 0;
		toolbar1.IsMainMenuBar = true;
		toolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		toolbar2.DockedColumn = 0;
		toolbar2.DockedRow = 1;
		toolbar2.Text = StringDecoder.DecodeString("\t.;4>;(>z\u000E5568;(");
		toolbar3.DockedColumn = 1;
		toolbar3.DockedRow = 1;
		toolbar3.Text = "Current Filter";
		this._ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
        toolbar1,
        toolbar2,
        toolbar3});
		this.pnlContainer.Cursor = System.Windows.Forms.Cursors.Default;
		this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlContainer.Location = new System.Drawing.Point(0, 71);
		this.pnlContainer.Name = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		this.pnlContainer.Size = new System.Drawing.Size(672, 349);
		this.pnlContainer.TabIndex = 0;
		this.GeneralInformationFormTopLevel.IsDetailsEnabled = true;
		this.GeneralInformationFormTopLevel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.GeneralInformationFormTopLevel.InformationForm = null;
		this.GeneralInformationFormTopLevel.Location = new System.Drawing.Point(0, 0);
		this.GeneralInformationFormTopLevel.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		this.GeneralInformationFormTopLevel.Size = new System.Drawing.Size(672, 327);
		this.GeneralInformationFormTopLevel.TabIndex = 7;
		this.NotesInformationForm.IsDetailsEnabled = true;
		this.NotesInformationForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.NotesInformationForm.InformationForm = null;
		this.NotesInformationForm.Location = new System.Drawing.Point(0, 0);
		this.NotesInformationForm.Name = StringDecoder.DecodeString("7\t\r\u0015\u000E\n;=?");
		this.NotesInformationForm.Size = new System.Drawing.Size(472, 278);
		this.NotesInformationForm.TabIndex = 11;
		this.MotivationInformationForm.IsDetailsEnabled = true;
		this.MotivationInformationForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.MotivationInformationForm.InformationForm = null;
		this.MotivationInformationForm.Location = new System.Drawing.Point(0, 0);
		this.MotivationInformationForm.Name = StringDecoder.DecodeString("7\r3)2\n;=?");
		this.MotivationInformationForm.Size = new System.Drawing.Size(472, 278);
		this.MotivationInformationForm.TabIndex = 10;
		this.HistoryInformationForm.IsDetailsEnabled = true;
		this.HistoryInformationForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.HistoryInformationForm.InformationForm = null;
		this.HistoryInformationForm.Location = new System.Drawing.Point(0, 0);
		this.HistoryInformationForm.Name = StringDecoder.DecodeString("7\u000C3)354\n;=?");
		this.HistoryInformationForm.Size = new System.Drawing.Size(472, 278);
		this.HistoryInformationForm.TabIndex = 9;
		((DetailRecordControl)this.MissionInformationForm).IsDetailsEnabled = true;
		this.MissionInformationForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.MissionInformationForm.InformationForm = null;
		this.MissionInformationForm.Location = new System.Drawing.Point(0, 0);
		this.MissionInformationForm.Name = StringDecoder.DecodeString("7\u00173))354\n;=?");
		this.MissionInformationForm.Size = new System.Drawing.Size(472, 278);
		this.MissionInformationForm.TabIndex = 8;
		this._UltraToolbarsDockAreaLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._UltraToolbarsDockAreaLeft.BackColor = System.Drawing.SystemColors.Control;
		this._UltraToolbarsDockAreaLeft.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this._UltraToolbarsDockAreaLeft.ForeColor = System.Drawing.SystemColors.ControlText;
		this._UltraToolbarsDockAreaLeft.Location = new System.Drawing.Point(0, 71);
		this._UltraToolbarsDockAreaLeft.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this._UltraToolbarsDockAreaLeft.Size = new System.Drawing.Size(0, 349);
		this._UltraToolbarsDockAreaLeft.ToolbarsManager = this._ToolbarsManager;
		this._UltraToolbarsDockAreaRight.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._UltraToolbarsDockAreaRight.BackColor = System.Drawing.SystemColors.Control;
		this._UltraToolbarsDockAreaRight.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this._UltraToolbarsDockAreaRight.ForeColor = System.Drawing.SystemColors.ControlText;
		this._UltraToolbarsDockAreaRight.Location = new System.Drawing.Point(672, 71);
		this._UltraToolbarsDockAreaRight.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this._UltraToolbarsDockAreaRight.Size = new System.Drawing.Size(0, 349);
		this._UltraToolbarsDockAreaRight.ToolbarsManager = this._ToolbarsManager;
		this._UltraToolbarsDockAreaTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._UltraToolbarsDockAreaTop.BackColor = System.Drawing.SystemColors.Control;
		this._UltraToolbarsDockAreaTop.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this._UltraToolbarsDockAreaTop.ForeColor = System.Drawing.SystemColors.ControlText;
		this._UltraToolbarsDockAreaTop.Location = new System.Drawing.Point(0, 0);
		this._UltraToolbarsDockAreaTop.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this._UltraToolbarsDockAreaTop.Size = new System.Drawing.Size(672, 71);
		this._UltraToolbarsDockAreaTop.ToolbarsManager = this._ToolbarsManager;
		this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location = new System.Drawing.Point(0, 420);
		this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size = new System.Drawing.Size(672, 0);
		this.bottomDockArea.ToolbarsManager = this._ToolbarsManager;
		this._StatusBar.Location = new System.Drawing.Point(0, 420);
		this._StatusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this._StatusBar.Size = new System.Drawing.Size(672, 23);
		this._StatusBar.TabIndex = 5;
		this._StatusBar.Text = "Ready";
		this.TabControl.AutoSetFocusOnClick = true;
		this.TabControl.Controls.Add(this.TabGeneralInfoForm);
		this.TabControl.Controls.Add(this.TabMissionPage);
		this.TabControl.Controls.Add(this.TabHistoryPage);
		this.TabControl.Controls.Add(this.TabMotivationPage);
		this.TabControl.Controls.Add(this.TabNotesPage);
		this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.TabControl.Location = new System.Drawing.Point(0, 71);
		this.TabControl.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.TabControl.Renderer = tabStripRenderer1;
		this.TabControl.Size = new System.Drawing.Size(672, 349);
		this.TabControl.TabIndex = 0;
		//
		// TabGeneralInfoForm
		//
		this.TabGeneralInfoForm.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.TabGeneralInfoForm.Controls.Add(this.GeneralInformationFormTopLevel);
		this.TabGeneralInfoForm.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
		this.TabGeneralInfoForm.Location = new System.Drawing.Point(0, 22);
		this.TabGeneralInfoForm.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		this.TabGeneralInfoForm.Size = new System.Drawing.Size(672, 327);
		this.TabGeneralInfoForm.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		this.TabGeneralInfoForm.TabIndex = 0;
		//
		// TabMissionPage
		//
		this.TabMissionPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.TabMissionPage.Controls.Add(this.MissionInformationForm);
		this.TabMissionPage.Key = StringDecoder.DecodeString("\u00173))354\n;=?");
		this.TabMissionPage.Location = new System.Drawing.Point(286, 85);
		this.TabMissionPage.Name = StringDecoder.DecodeString("7\u00173))354\u000E;8\t.(3*\n;=?");
		this.TabMissionPage.Size = new System.Drawing.Size(472, 278);
		this.TabMissionPage.Text = StringDecoder.DecodeString("\u00173))354");
		this.TabMissionPage.TabIndex = 1;
		//
		// TabHistoryPage
		//
		this.TabHistoryPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.TabHistoryPage.Controls.Add(this.HistoryInformationForm);
		this.TabHistoryPage.Key = StringDecoder.DecodeString("\u000C3)354\n;=?");
		this.TabHistoryPage.Location = new System.Drawing.Point(286, 85);
		this.TabHistoryPage.Name = StringDecoder.DecodeString("7\u000C3)354\u000E;8\t.(3*\n;=?");
		this.TabHistoryPage.Size = new System.Drawing.Size(472, 278);
		this.TabHistoryPage.Text = StringDecoder.DecodeString("\u000C3)354");
		this.TabHistoryPage.TabIndex = 2;
		//
		// TabMotivationPage
		//
		this.TabMotivationPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.TabMotivationPage.Controls.Add(this.MotivationInformationForm);
		this.TabMotivationPage.Key = StringDecoder.DecodeString("\r3)2\n;=?");
		this.TabMotivationPage.Location = new System.Drawing.Point(286, 85);
		this.TabMotivationPage.Name = StringDecoder.DecodeString("7\r3)2\u000E;8\t.(3*\n;=?");
		this.TabMotivationPage.Size = new System.Drawing.Size(472, 278);
		this.TabMotivationPage.Text = StringDecoder.DecodeString("\r3)2");
		this.TabMotivationPage.TabIndex = 3;
		//
		// TabNotesPage
		//
		this.TabNotesPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.TabNotesPage.Controls.Add(this.NotesInformationForm);
		this.TabNotesPage.Key = StringDecoder.DecodeString("\t\r\u0015\u000E\n;=?");
		this.TabNotesPage.Location = new System.Drawing.Point(286, 85);
		this.TabNotesPage.Name = StringDecoder.DecodeString("7\t\r\u0015\u000E\u000E;8\t.(3*\n;=?");
		this.TabNotesPage.Size = new System.Drawing.Size(472, 278);
		this.TabNotesPage.Text = "";
		this.TabNotesPage.TabIndex = 4;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(672, 443);
		this.Controls.Add(this.TabControl);
		this.Controls.Add(this.pnlContainer);
		this.Controls.Add(this._UltraToolbarsDockAreaLeft);
		this.Controls.Add(this._UltraToolbarsDockAreaRight);
		this.Controls.Add(this._UltraToolbarsDockAreaTop);
		this.Controls.Add(this.bottomDockArea);
		this.Controls.Add(this._StatusBar);
		this.Name = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7");
		this.Text = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u00134<5(7;.354\u001C5(7");
		((System.ComponentModel.ISupportInitialize)(this._ToolbarsManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
		this.TabControl.ResumeLayout(false);
		this.TabGeneralInfoForm.ResumeLayout(false);
		this.TabMissionPage.ResumeLayout(false);
		this.TabHistoryPage.ResumeLayout(false);
		this.TabMotivationPage.ResumeLayout(false);
		this.TabNotesPage.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	/// <summary>
	/// GetDetailForm casts InformationForm; a null InformationForm yields null, so GetDetailRecord
	/// then throws NullReferenceException.
	/// </summary>
	public class RecordFormAccessor : DetailRecordControl
	{
		protected RecordDetailForm GetDetailForm()
		{
			return (RecordDetailForm)base.InformationForm;
		}
		protected ResultArea GetDetailRecord()
		{
			return (ResultArea)this.GetDetailForm().Record;
		}
		public RecordFormAccessor()
		{
		}
	}
}
