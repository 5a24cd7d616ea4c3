/*
 * Hosts a single team role page inside one tab of a tab strip, surrounded by Infragistics toolbars
 * and a status bar. Commands go first to a handler shared by every instance and then to the base
 * form. The constructor builds the controls and registers the main record table from the database
 * together with the bound control. It then turns off database cloning before calling
 * CommonInitialization. InitializeFormControls adds the standard menus and makes the page tab 0
 * and the active tab. The caption comes from the page's Title, and the nested MasterFormHost gives
 * pages typed access to this form and its record.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Dalriza.Command;

using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// Form hosting the team role details page.
/// </summary>
public class RecordMasterForm : DependentInformationForm
{
	/// <summary>
	/// Built once in the static constructor and shared by all instances, so handler lookup for this
	/// form type is not repeated per window.
	/// </summary>
	private static AttributeCommandHandler sm_commandHandler;

	private System.ComponentModel.IContainer components;
	private UltraStatusBar m_statusBar;
	private UltraToolbarsManager m_toolbarsManager;
	private System.Windows.Forms.Panel m_fillPanel;
	private TeamRoleDetailForm m_equityPage;
	private UltraToolbarsDockArea leftDockArea;
	private UltraToolbarsDockArea rightDockArea;
	private UltraToolbarsDockArea topDockArea;
	private UltraToolbarsDockArea bottomDockArea;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tsMain;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage m_tabPage;

	/// <summary>
	/// Initializes the command router of this form.
	/// </summary>
	static RecordMasterForm()
	{
		sm_commandHandler = new AttributeCommandHandler(typeof(RecordMasterForm), null, null);
	}

	/// <summary>
	/// Routes the command to this form's command router first and, if it was not handled there,
	/// to the base implementation.
	/// </summary>
	/// <param name="command">The command to route.</param>
	/// <param name="code">The <see cref="CommandHandleCode">handle code</see> that tells the command specifics.</param>
	/// <param name="parameter">The parameter to pass to command handlers as their event argument.</param>
	/// <returns><c>true</c> if the command was handled, or <c>false</c> if otherwise.</returns>
	public override bool RouteCommand(CommandArgs command, CommandHandleCode code, object parameter)
	{
		// This form's attribute handlers are tried first, so they take precedence; the base
		// routing only sees commands they leave unhandled.
		bool handled = sm_commandHandler.Handle(this, command, code, parameter);

		if (!handled)
		{
			handled = base.RouteCommand(command, code, parameter);
		}

		return handled;
	}


	/// <summary>
	/// Constructs an instance of the <d>RecordMasterForm</d> class.
	/// </summary>
	public RecordMasterForm(DependentInformationForm owner, ViewContext host, PlannerDatabase factory, object p_boundControl) : base(owner, host, factory)
	{
		InitializeComponent();

		// The main record table is taken from the database's DreamTeamTable and tied to the
		// caller's bound control before the shared initialization runs.
		RegisterMainRecordTable(factory.TableOf(DataSetBase.RecordType.DreamTeamTable), p_boundControl);
		this.RequiresDatabaseClone = false;

		CommonInitialization();
	}


	/// <summary>Initializes form controls.</summary>
	protected override void InitializeFormControls()
	{
        AddStandardMenus(false, -1, false);

		// The page must be registered before it can be made active, and both happen before the
		// base initialization runs.
		RegisterTab(0, m_equityPage);
		this.SetActiveTab(m_equityPage);

		base.InitializeFormControls();
	}
	
	
	/// <summary>Updates the form caption.</summary>
	protected override void UpdateCaption()
	{
		TeamRoleRecord row = GetCurrentRecord();
		// With no current record, or when the master form is not a MainForm, the suffix stays
		// empty and the caption is just the page title.
		string term = string.Empty;
		if (row != null)
		{
			MainForm masterForm = MasterInformationForm as MainForm;
			if (masterForm != null)
			{
				// For example, a page titled "Lead" with active tab name "Plans" gives "Lead -
				// Plans" followed by the decoded trailing text.
				term = " - " + masterForm.ActiveTabName + StringDecoder.DecodeString("\u0007");
			}
		}

		string current = this.CurrentCaption;
		string latest = m_equityPage.Title + term;
		// Text is only assigned when it differs from the current caption, which avoids redundant
		// caption updates on each call.
		if (current != latest)
		{
			this.Text = latest;
		}
		
		base.UpdateCaption();
	}

	/// <summary>
	/// Deliberately empty, so this form does nothing when document views are updated.
	/// </summary>
	protected override void UpdateDocumentViews()
	{
	}

	/// <summary>Releases resources used by this form.</summary>
	protected override void Dispose(bool disposing)
	{
		// components is created in InitializeComponent and owns the toolbars manager, so disposing
		// it also releases the toolbars.
		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>Returns the particular form's UltraToolbarsManager object</summary>
	protected override UltraToolbarsManager ToolbarsManager
	{
		get { return m_toolbarsManager; }
	}

	/// <summary>Returns the particular form's UltraStatusBar object</summary>
	protected override UltraStatusBar StatusBar
	{
		get { return m_statusBar; }
	}

	/// <summary>Returns this particular form's tab strip </summary>
	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip 
	{
		get { return this.tsMain; }
	}

	/// <summary>Get this form's FormID</summary>
	protected override int ApplicationFormId
	{
		get { return 70; }
	}

	#region Get/Set methods

	/// <summary>Gets the record currently being displayed in this form.</summary>
	protected TeamRoleRecord GetCurrentRecord()
	{
		// The cast throws if Record holds a different type; a null Record is returned as null.
		return (TeamRoleRecord)Record;
	}

	/// <summary>Sets the record to be displayed in this form.</summary>
	protected void SetCurrentRecord(TeamRoleRecord value)
	{
		Record = value;
	}

	#endregion

	/// <summary>
	/// The tab strip holds one page, and that page holds m_equityPage; all four dock areas are
	/// bound to m_toolbarsManager, which docks inside this form.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		this.m_statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		this.m_toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.m_fillPanel = new System.Windows.Forms.Panel();
		this.m_equityPage = new TeamRoleDetailForm();
		this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.tsMain = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.m_tabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
		((System.ComponentModel.ISupportInitialize)(this.m_toolbarsManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tsMain)).BeginInit();
		this.tsMain.SuspendLayout();
		this.m_tabPage.SuspendLayout();
		this.SuspendLayout();
		// 
		// m_statusBar
		// 
		this.m_statusBar.Location = new System.Drawing.Point(0, 284);
		this.m_statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this.m_statusBar.Size = new System.Drawing.Size(536, 23);
		this.m_statusBar.TabIndex = 0;
		this.m_statusBar.Text = StringDecoder.DecodeString("");
		// 
		// m_toolbarsManager
		// 
		this.m_toolbarsManager.DesignerFlags = 1;
		this.m_toolbarsManager.DockWithinContainer = this;
		this.m_toolbarsManager.ShowFullMenusDelay = 500;
		ultraToolbar1.DockedColumn = 0;
		ultraToolbar1.DockedRow = 0;
		ultraToolbar1.IsMainMenuBar = true;
		ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		ultraToolbar2.DockedColumn = 0;
		ultraToolbar2.DockedRow = 1;
		ultraToolbar2.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
		this.m_toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			ultraToolbar1,
			ultraToolbar2});
		// 
		// m_fillPanel
		// 
		this.m_fillPanel.Cursor = System.Windows.Forms.Cursors.Default;
		this.m_fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_fillPanel.Location = new System.Drawing.Point(0, 42);
		this.m_fillPanel.Name = StringDecoder.DecodeString("\u001E(?;7\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		this.m_fillPanel.Size = new System.Drawing.Size(536, 242);
		this.m_fillPanel.TabIndex = 1;
		// 
		// m_equityPage
		// 
		this.m_equityPage.AutoScroll = true;
		this.m_equityPage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_equityPage.InformationForm = null;
		this.m_equityPage.Location = new System.Drawing.Point(0, 0);
		this.m_equityPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		this.m_equityPage.Size = new System.Drawing.Size(536, 220);
		this.m_equityPage.TabIndex = 1;
		// 
		// leftDockArea
		// 
		this.leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.leftDockArea.Location = new System.Drawing.Point(0, 42);
		this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u001E(?;7\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.leftDockArea.Size = new System.Drawing.Size(0, 242);
		this.leftDockArea.ToolbarsManager = this.m_toolbarsManager;
		// 
		// rightDockArea
		// 
		this.rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.rightDockArea.Location = new System.Drawing.Point(536, 42);
		this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u001E(?;7\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.rightDockArea.Size = new System.Drawing.Size(0, 242);
		this.rightDockArea.ToolbarsManager = this.m_toolbarsManager;
		// 
		// topDockArea
		// 
		this.topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.topDockArea.Location = new System.Drawing.Point(0, 0);
		this.topDockArea.Name = StringDecoder.DecodeString("");
		this.topDockArea.Size = new System.Drawing.Size(536, 42);
		this.topDockArea.ToolbarsManager = this.m_toolbarsManager;
		// 
		// bottomDockArea
		// 
		this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location = new System.Drawing.Point(0, 284);
		this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001E(?;7\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size = new System.Drawing.Size(536, 0);
		this.bottomDockArea.ToolbarsManager = this.m_toolbarsManager;
		// 
		// tsMain
		// 
		this.tsMain.AutoSetFocusOnClick = true;
		this.tsMain.Controls.Add(this.m_tabPage);
		this.tsMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tsMain.Location = new System.Drawing.Point(0, 42);
		this.tsMain.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.tsMain.Renderer = visualStudio2005ToolWindowTabStripRenderer1;
		this.tsMain.Size = new System.Drawing.Size(536, 242);
		this.tsMain.TabIndex = 0;
		this.tsMain.Text = StringDecoder.DecodeString(".;8\t.(3*k");
		// 
		// m_tabPage
		// 
		this.m_tabPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.m_tabPage.Controls.Add(this.m_equityPage);
		this.m_tabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
		this.m_tabPage.Location = new System.Drawing.Point(0, 22);
		this.m_tabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		this.m_tabPage.Size = new System.Drawing.Size(536, 220);
		this.m_tabPage.TabIndex = 0;
		this.m_tabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		// 
		// RecordMasterForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(536, 307);
		this.Controls.Add(this.tsMain);
		this.Controls.Add(this.m_fillPanel);
		this.Controls.Add(this.leftDockArea);
		this.Controls.Add(this.rightDockArea);
		this.Controls.Add(this.topDockArea);
		this.Controls.Add(this.bottomDockArea);
		this.Controls.Add(this.m_statusBar);
		this.MinimumSize = new System.Drawing.Size(544, 344);
		this.Name = StringDecoder.DecodeString("\u001E(?;7\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7");
		this.Text = StringDecoder.DecodeString("\u001E(?;7\u000E?;7\u000856?\u00134<5(7;.354\u001C5(7");
		((System.ComponentModel.ISupportInitialize)(this.m_toolbarsManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tsMain)).EndInit();
		this.tsMain.ResumeLayout(false);
		this.m_tabPage.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Base class for pages shown in this form. Its accessors cast the owning form and record, and
	/// they throw if the page is hosted by another form type.
	/// </summary>
	public class MasterFormHost : DetailRecordControl
	{
		/// <summary>Gets the home form object for this class instance.</summary>
		protected RecordMasterForm MyForm
		{
			get { return (RecordMasterForm)InformationForm; }
		}

		/// <summary>Gets the record currently being displayed.</summary>
		protected TeamRoleRecord RowData
		{
			get { return (TeamRoleRecord) MyForm.Record; }
		}

		public MasterFormHost()
		{
		}
	}
}
