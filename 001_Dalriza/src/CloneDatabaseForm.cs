/*
 * A wizard form that works on a cloned copy of the database for one project. The constructor flags
 * that a database clone is required and records the project id. It then runs the shared
 * initialization and turns off saving on close. InitializeFormControls adds the menus and makes
 * the task chooser the only, active tab. LoadFormGeneralData copies that project's task records
 * from MainDatabase into ClonedDatabase, so m_gProjectId must be set before loading happens.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Record;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

public class CloneDatabaseForm : WizardForm2
{
	public override long GetCommandContextId()
	{
		return 10000L;
	}
	
	public CloneDatabaseForm( ViewContext Application, object pArg ) : base(Application, false)
	{
		InitializeComponent();

		RequiresDatabaseClone = true;

		// The project captured is the one handed in; it is known before the pages load its tasks.
		if (pArg is Guid)
			SetProjectId((Guid)pArg);
		else
			m_gProjectId = Application.GetCurrentProject(true).ProjectId;

		CommonInitialization();

		// Together with SaveFormGeneralData, which only defers to the base, this keeps the form
		// from writing data of its own when it closes.
		SetSaveOnClose(false);
	}

	protected override void InitializeFormControls()
	{
		AddStandardMenus(false, -1, false, false, false, false);

		AddWizardMenu(2, false, true);

		// Only the task chooser page is registered, under id 0, and it must be registered before
		// it can be made the active tab.
		RegisterTab( 0L, m_pgTaskChooser );

		SetActiveTab( m_pgTaskChooser );

		base.InitializeFormControls();
	}

	protected override void UpdateCaption()
	{
		string strCaption = string.Format(StringDecoder.DecodeString("!j'"), TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u000E;)1z\u0019;*./(?z\r3 ;(>")));
		this.Text = strCaption;
		base.UpdateCaption();
	}

	protected override bool LoadFormGeneralData()
	{
		RecordSelectCriteria objSelect;

		base.LoadFormGeneralData();

		// The base load runs first; the filter then keeps only task records whose project column
		// equals m_gProjectId before they are copied into ClonedDatabase.
		objSelect = new RecordSelectCriteria(true);
		objSelect.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, m_gProjectId);

		ClonedDatabase.TaskTable.CopyRecords(MainDatabase.TaskTable, objSelect);

		return true;
	}

	protected override void SaveFormGeneralData()
	{
		base.SaveFormGeneralData();
	}

	protected override void Dispose( bool disposing )
	{
		// Child components are released only on explicit disposal, not when called from a
		// finalizer.
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Member Property Methods

	/// <summary>
	/// Returns the same project id that SetProjectId writes and the constructor captures.
	/// </summary>
	public Guid GetRecordTypeCode()
	{
		return m_gProjectId;
	}

	public void SetProjectId( Guid gProjectId )
	{
		m_gProjectId = gProjectId;
	}

	protected override UltraToolbarsManager ToolbarsManager 
	{
		get	{ return m_tbManager; }
	}

	protected override UltraStatusBar StatusBar
	{
		get	{ return sbInfo; }
	}

	protected override TabStrip TabStrip
	{
		get	{ return m_tsTabs; }
	}

	protected override int ApplicationFormId
	{
		get { return 230; }
	}

	#endregion

	#region Member Variables

	/// <summary>
	/// Created once per type by the static constructor below, with both handler arguments null.
	/// </summary>
	private static AttributeCommandHandler m_formInfo;

	private Guid m_gProjectId;

	#endregion

	static CloneDatabaseForm()
	{
		m_formInfo = new AttributeCommandHandler(typeof(CloneDatabaseForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
	}

	public class ParentFormAccessor : WizardForm2.WizardPage
	{
		/// <summary>
		/// Pages derived from this class use this to reach their owning form; the cast throws if
		/// InformationForm is set to some other form type.
		/// </summary>
		protected CloneDatabaseForm GetRecordTypeCode()
		{
			return (CloneDatabaseForm)InformationForm;
		}

		public ParentFormAccessor()
		{
		}
	}

	#region Component Designer generated code

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_tbManager;
	private System.Windows.Forms.Panel m_pInformation;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip m_tsTabs;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea m_tbDockLeft;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea m_tbDockTop;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea m_tbDockBottom;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea m_tbDockRight;
	private Infragistics.Win.UltraWinStatusBar.UltraStatusBar sbInfo;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage tabStripPageWrapper;
	/// <summary>
	/// The form's single wizard page, placed by InitializeComponent inside tabStripPageWrapper
	/// within m_tsTabs.
	/// </summary>
	private TaskChooserPage m_pgTaskChooser;

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar Infragistics_Win_UltraWinToolbars_UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar Infragistics_Win_UltraWinToolbars_UltraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CloneDatabaseForm));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		this.sbInfo = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		this.m_tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.m_pInformation = new System.Windows.Forms.Panel();
		this.m_pgTaskChooser = new TaskChooserPage();
		this.m_tbDockLeft = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.m_tbDockRight = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.m_tbDockTop = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.m_tbDockBottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.m_tsTabs = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.tabStripPageWrapper = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		((System.ComponentModel.ISupportInitialize)(this.m_tbManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_tsTabs)).BeginInit();
		this.m_tsTabs.SuspendLayout();
		this.tabStripPageWrapper.SuspendLayout();
		this.SuspendLayout();
		// 
		// sbInfo
		// 
		this.sbInfo.Location = new System.Drawing.Point(0, 532);
		this.sbInfo.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this.sbInfo.Size = new System.Drawing.Size(720, 23);
		this.sbInfo.TabIndex = 0;
		this.sbInfo.Text = "";
		// 
		// m_tbManager
		// 
		this.m_tbManager.DesignerFlags = 1;
		this.m_tbManager.DockWithinContainer = this;
		this.m_tbManager.DockWithinContainerBaseType = typeof(WizardForm2);
		this.m_tbManager.ShowFullMenusDelay = 500;
		Infragistics_Win_UltraWinToolbars_UltraToolbar1.DockedColumn = 0;
		Infragistics_Win_UltraWinToolbars_UltraToolbar1.DockedRow = 0;
		Infragistics_Win_UltraWinToolbars_UltraToolbar1.IsMainMenuBar = true;
		Infragistics_Win_UltraWinToolbars_UltraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		Infragistics_Win_UltraWinToolbars_UltraToolbar3.DockedColumn = 0;
		Infragistics_Win_UltraWinToolbars_UltraToolbar3.DockedRow = 1;
		Infragistics_Win_UltraWinToolbars_UltraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																																																										buttonTool26,
																																																										buttonTool16});
		Infragistics_Win_UltraWinToolbars_UltraToolbar3.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
		this.m_tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																															Infragistics_Win_UltraWinToolbars_UltraToolbar1,
																															Infragistics_Win_UltraWinToolbars_UltraToolbar3});
		appearance1.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"));
		buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance1;
		buttonTool6.SharedProps.Caption = StringDecoder.DecodeString("|\n(?,35/)z\u0013.?7");
		buttonTool6.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
		buttonTool6.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\n(?,35/)z\u0013.?7");
		appearance2.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?ht\u00137;=?"));
		buttonTool30.SharedProps.AppearancesSmall.Appearance = appearance2;
		buttonTool30.SharedProps.Caption = StringDecoder.DecodeString("|\u0014?\".z\u0013.?7");
		buttonTool30.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
		buttonTool30.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0014?\".z\u0013.?7");
		this.m_tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																															buttonTool6,
																															buttonTool30});
		// 
		// m_pInformation
		// 
		this.m_pInformation.Cursor = System.Windows.Forms.Cursors.Default;
		this.m_pInformation.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_pInformation.Location = new System.Drawing.Point(0, 40);
		this.m_pInformation.Name = StringDecoder.DecodeString("\n(50?9.\u000E;)1\u0019;*./(?\r3 ;(>\u0005\u001C366\u0005\n;4?6");
		this.m_pInformation.Size = new System.Drawing.Size(720, 492);
		this.m_pInformation.TabIndex = 1;
		// 
		// m_pgTaskChooser
		// 
		this.m_pgTaskChooser.SetAppearanceEnabled(true);
		this.m_pgTaskChooser.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_pgTaskChooser.InformationForm = null;
		this.m_pgTaskChooser.Questions = null;
		this.m_pgTaskChooser.Location = new System.Drawing.Point(0, 0);
		this.m_pgTaskChooser.Name = StringDecoder.DecodeString("7\u0018(;34).5(734=\n;=?");
		this.m_pgTaskChooser.Size = new System.Drawing.Size(720, 470);
		this.m_pgTaskChooser.TabIndex = 1;
		// 
		// m_tbDockLeft
		// 
		this.m_tbDockLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.m_tbDockLeft.BackColor = System.Drawing.SystemColors.Control;
		this.m_tbDockLeft.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.m_tbDockLeft.ForeColor = System.Drawing.SystemColors.ControlText;
		this.m_tbDockLeft.Location = new System.Drawing.Point(0, 40);
		this.m_tbDockLeft.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000E;)1\u0019;*./(?\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.m_tbDockLeft.Size = new System.Drawing.Size(0, 492);
		this.m_tbDockLeft.ToolbarsManager = this.m_tbManager;
		// 
		// m_tbDockRight
		// 
		this.m_tbDockRight.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.m_tbDockRight.BackColor = System.Drawing.SystemColors.Control;
		this.m_tbDockRight.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.m_tbDockRight.ForeColor = System.Drawing.SystemColors.ControlText;
		this.m_tbDockRight.Location = new System.Drawing.Point(720, 40);
		this.m_tbDockRight.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000E;)1\u0019;*./(?\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.m_tbDockRight.Size = new System.Drawing.Size(0, 492);
		this.m_tbDockRight.ToolbarsManager = this.m_tbManager;
		// 
		// m_tbDockTop
		// 
		this.m_tbDockTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.m_tbDockTop.BackColor = System.Drawing.SystemColors.Control;
		this.m_tbDockTop.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.m_tbDockTop.ForeColor = System.Drawing.SystemColors.ControlText;
		this.m_tbDockTop.Location = new System.Drawing.Point(0, 0);
		this.m_tbDockTop.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000E;)1\u0019;*./(?\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.m_tbDockTop.Size = new System.Drawing.Size(720, 40);
		this.m_tbDockTop.ToolbarsManager = this.m_tbManager;
		// 
		// m_tbDockBottom
		// 
		this.m_tbDockBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.m_tbDockBottom.BackColor = System.Drawing.SystemColors.Control;
		this.m_tbDockBottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.m_tbDockBottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this.m_tbDockBottom.Location = new System.Drawing.Point(0, 532);
		this.m_tbDockBottom.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000E;)1\u0019;*./(?\r3 ;(>\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.m_tbDockBottom.Size = new System.Drawing.Size(720, 0);
		this.m_tbDockBottom.ToolbarsManager = this.m_tbManager;
		// 
		// m_tsTabs
		// 
		this.m_tsTabs.AutoSetFocusOnClick = true;
		this.m_tsTabs.Controls.Add(this.tabStripPageWrapper);
		this.m_tsTabs.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_tsTabs.Location = new System.Drawing.Point(0, 40);
		this.m_tsTabs.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.m_tsTabs.Renderer = tabStripRenderer;
		this.m_tsTabs.Size = new System.Drawing.Size(720, 492);
		this.m_tsTabs.TabIndex = 0;
		// 
		// tabStripPageWrapper
		// 
		this.tabStripPageWrapper.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.tabStripPageWrapper.Controls.Add(this.m_pgTaskChooser);
		this.tabStripPageWrapper.Key = "key_temp";
		this.tabStripPageWrapper.Location = new System.Drawing.Point(0, 22);
		this.tabStripPageWrapper.Name = "tabStripPageWrapper";
		this.tabStripPageWrapper.Size = new System.Drawing.Size(720, 470);
		this.tabStripPageWrapper.TabIndex = 0;
		this.tabStripPageWrapper.Text = StringDecoder.DecodeString("\u0019;*./(?");
		// 
		// CloneDatabaseForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(720, 555);
		this.Controls.Add(this.m_tsTabs);
		this.Controls.Add(this.m_pInformation);
		this.Controls.Add(this.m_tbDockLeft);
		this.Controls.Add(this.m_tbDockRight);
		this.Controls.Add(this.m_tbDockTop);
		this.Controls.Add(this.m_tbDockBottom);
		this.Controls.Add(this.sbInfo);
		this.MinimumSize = new System.Drawing.Size(640, 528);
		this.Name = StringDecoder.DecodeString("\n(50?9.\u000E;)1\u0019;*./(?\r3 ;(>");
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringDecoder.DecodeString("\n(50?9.\u000E;)1\u0019;*./(?\r3 ;(>");
		((System.ComponentModel.ISupportInitialize)(this.m_tbManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_tsTabs)).EndInit();
		this.m_tsTabs.ResumeLayout(false);
		this.tabStripPageWrapper.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
}
