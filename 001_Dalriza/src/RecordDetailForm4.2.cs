/*
 * Shows one Resource2 record in a form whose detail tab sits inside a tab strip, between toolbar
 * dock areas and a status bar. The constructor builds the layout first. It then limits the form to
 * the record matching recordId, registers the Resources table as the main table and asks for a
 * cloned database before CommonInitialization runs. Commands go to the shared static router first
 * and reach the base form only when the router returns false.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

// This is the form for a Resource2 record.
public class RecordDetailForm4 : DependentInformationForm
{
	protected override bool RouteFormCommand( CustomerProfilePage command, Dalriza.Command.CommandHandleCode handleCode, object arg )
	{
		// Check for generic commands.
		bool returnValue = m_CommandRouter.RouteCommand( this, command, handleCode, arg );

		// If command was not handled, send to base class.
		if( !returnValue )
			returnValue = base.RouteFormCommand( command, handleCode, arg );

		return returnValue;
	}

	public RecordDetailForm4( FormContext context, object recordId ) : base( context )
	{
		InitializeComponent();

		// A single filter on recordId becomes the detail criteria, so the form works with that one
		// record.
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria( true );
		criteria.AddFilter( StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), StringDecoder.DecodeString("g"), recordId );
		DetailRecordCriteria = criteria;
		RegisterMainRecordTable( ((DataSetBase)context.Database).Tables.Resources, recordId );
		RequiresDatabaseClone = true;
		CommonInitialization();
	}

	protected override void InitializeFormControls()
	{
		AddStandardMenus( false, -1, false );
		// The detail tab is registered under key 0 and made active before
		// base.InitializeFormControls runs.
		RegisterTab( 0L, m_DetailTab );
		SetActiveTab( m_DetailTab );
		base.InitializeFormControls();
	}

	protected override void UpdateCaption()
	{
		string currentCaption = CurrentCaption;
		// Appending an empty string turns a null caption into an empty one. Text is assigned only
		// when the caption actually changed.
		string newCaption = m_DetailTab.GetCaption() + "";
		if( currentCaption != newCaption )
			this.Text = newCaption;

		base.UpdateCaption();
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}

		base.Dispose( disposing );
	}
	
	// Required by the base form
	protected override UltraToolbarsManager ToolbarsManager 
	{
		get
		{
			return this.m_ToolbarsManager;
		}
	}
	
	// Required by the base form
	protected override UltraStatusBar StatusBar
	{
		get
		{
			return this.m_StatusBar;
		}
	}

	// Required by the base form
	protected override	ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
	{
		get
		{
			return this.m_TabStrip;
		}
	}
	
	// Let the base form know what ApplicationFormId this Form Represents.
	protected override int ApplicationFormId
	{
		// A fixed id that tells the base form which application form this class represents.
		get{return 150;}
	}
	
	// Internal pointer to the Resource2 record
	protected Resource2 GetRecord()
	{
		// A null Record casts to null; a Record of another type throws InvalidCastException.
		return (Resource2)Record;
	}

	protected void SetRecord( Resource2 record )
	{
		Record = record;
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		UltraToolbar mainMenuToolbar = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		UltraToolbar commandToolbar = new UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		m_StatusBar = new UltraStatusBar();
		m_ToolbarsManager = new UltraToolbarsManager(components);
		m_FormPanel = new System.Windows.Forms.Panel();
		m_DetailTab = new DetailTab();
		leftDockArea = new UltraToolbarsDockArea();
		rightDockArea = new UltraToolbarsDockArea();
		mileageLabel = new UltraToolbarsDockArea();
		bottomDockArea = new UltraToolbarsDockArea();
		m_TabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		m_TabStripPage = new PhoneBase();
		((System.ComponentModel.ISupportInitialize)(m_ToolbarsManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(m_TabStrip)).BeginInit();
		m_TabStrip.SuspendLayout();
		m_TabStripPage.SuspendLayout();
		SuspendLayout();
		// 
		// m_StatusBar
		// 
		m_StatusBar.Location = new System.Drawing.Point(0, 388);
		m_StatusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		m_StatusBar.Size = new System.Drawing.Size(440, 23);
		m_StatusBar.TabIndex = 0;
		m_StatusBar.Text = "";
		// 
		// m_ToolbarsManager
		// 
		m_ToolbarsManager.DesignerFlags = 1;
		m_ToolbarsManager.DockWithinContainer = this;
		m_ToolbarsManager.ShowFullMenusDelay = 500;
		mainMenuToolbar.DockedColumn = 0;
		mainMenuToolbar.DockedRow = 0;
		mainMenuToolbar.IsMainMenuBar = true;
		mainMenuToolbar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		commandToolbar.DockedColumn = 0;
		commandToolbar.DockedRow = 1;
		commandToolbar.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
		m_ToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { mainMenuToolbar, commandToolbar });
		// 
		// m_FormPanel
		// 
		m_FormPanel.Cursor = System.Windows.Forms.Cursors.Default;
		m_FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		m_FormPanel.Location = new System.Drawing.Point(0, 42);
		m_FormPanel.Name = StringDecoder.DecodeString("\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		m_FormPanel.Size = new System.Drawing.Size(440, 346);
		m_FormPanel.TabIndex = 1;
		// 
		// m_DetailTab
		// 
		m_DetailTab.IsDetailsEnabled(true);
		m_DetailTab.Dock = System.Windows.Forms.DockStyle.Fill;
		m_DetailTab.InformationForm = null;
		m_DetailTab.Location = new System.Drawing.Point(0, 0);
		m_DetailTab.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		m_DetailTab.Size = new System.Drawing.Size(440, 324);
		m_DetailTab.TabIndex = 1;
		// 
		// leftDockArea
		// 
		leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		leftDockArea.BackColor = System.Drawing.SystemColors.Control;
		leftDockArea.DockedPosition = DockedPosition.Left;
		leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		leftDockArea.Location = new System.Drawing.Point(0, 42);
		leftDockArea.Name = StringDecoder.DecodeString("\u0005\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		leftDockArea.Size = new System.Drawing.Size(0, 346);
		leftDockArea.ToolbarsManager = m_ToolbarsManager;
		// 
		// rightDockArea
		// 
		rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		rightDockArea.BackColor = System.Drawing.SystemColors.Control;
		rightDockArea.DockedPosition = DockedPosition.Right;
		rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		rightDockArea.Location = new System.Drawing.Point(440, 42);
		rightDockArea.Name = StringDecoder.DecodeString("\u0005\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		rightDockArea.Size = new System.Drawing.Size(0, 346);
		rightDockArea.ToolbarsManager = m_ToolbarsManager;
		// 
		// mileageLabel
		// 
		mileageLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		mileageLabel.BackColor = System.Drawing.SystemColors.Control;
		mileageLabel.DockedPosition = DockedPosition.Top;
		mileageLabel.ForeColor = System.Drawing.SystemColors.ControlText;
		mileageLabel.Location = new System.Drawing.Point(0, 0);
		mileageLabel.Name = StringDecoder.DecodeString("\u0005\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		mileageLabel.Size = new System.Drawing.Size(440, 42);
		mileageLabel.ToolbarsManager = m_ToolbarsManager;
		// 
		// bottomDockArea
		// 
		bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		bottomDockArea.DockedPosition = DockedPosition.Bottom;
		bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		bottomDockArea.Location = new System.Drawing.Point(0, 388);
		bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u0008?)5/(9?\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		bottomDockArea.Size = new System.Drawing.Size(440, 0);
		bottomDockArea.ToolbarsManager = m_ToolbarsManager;
		// 
		// m_TabStrip
		// 
		m_TabStrip.AutoSetFocusOnClick = true;
		m_TabStrip.Controls.Add(m_TabStripPage);
		m_TabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
		m_TabStrip.Location = new System.Drawing.Point(0, 42);
		m_TabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		m_TabStrip.Renderer = tabStripRenderer;
		m_TabStrip.Size = new System.Drawing.Size(440, 346);
		m_TabStrip.TabIndex = 6;
		m_TabStrip.Text = StringDecoder.DecodeString(".;8\t.(3*k");
		// 
		// m_TabStripPage
		// 
		m_TabStripPage.Anchor = System.Windows.Forms.AnchorStyles.None;
		m_TabStripPage.Controls.Add(m_DetailTab);
		m_TabStripPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
		m_TabStripPage.Location = new System.Drawing.Point(0, 22);
		m_TabStripPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		m_TabStripPage.Size = new System.Drawing.Size(440, 324);
		m_TabStripPage.TabIndex = 0;
		m_TabStripPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		// 
		// RecordDetailForm4
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		ClientSize = new System.Drawing.Size(440, 411);
		Controls.Add(m_TabStrip);
		Controls.Add(m_FormPanel);
		Controls.Add(leftDockArea);
		Controls.Add(rightDockArea);
		Controls.Add(mileageLabel);
		Controls.Add(bottomDockArea);
		Controls.Add(m_StatusBar);
		MinimumSize = new System.Drawing.Size(448, 448);
		Name = StringDecoder.DecodeString("\u0008?)5/(9?\u00134<5(7;.354\u001C5(7");
		this.Text = StringDecoder.DecodeString("\u0008?)5/(9?\u00134<5(7;.354\u001C5(7");
		((System.ComponentModel.ISupportInitialize)(m_ToolbarsManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(m_TabStrip)).EndInit();
		m_TabStrip.ResumeLayout(false);
		m_TabStripPage.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>
	/// Runs once, before the first instance is created or any static member is used.
	/// </summary>
	static RecordDetailForm4()
	{
		m_CommandRouter = new CommandRouter( typeof(RecordDetailForm4), null, null );
	}

	// Routes the commands of this form.
	private static CommandRouter m_CommandRouter;

	private System.ComponentModel.Container components;
	private UltraStatusBar m_StatusBar;
	private UltraToolbarsManager m_ToolbarsManager;
	private System.Windows.Forms.Panel m_FormPanel;
	private DetailTab m_DetailTab;
	private UltraToolbarsDockArea leftDockArea;
	private UltraToolbarsDockArea rightDockArea;
	private UltraToolbarsDockArea mileageLabel;
	private UltraToolbarsDockArea bottomDockArea;
	// Contains the Information Tabs...
	private ActiproSoftware.UIStudio.TabStrip.TabStrip m_TabStrip;
	private PhoneBase m_TabStripPage;

	public class DetailInformationForm : DetailRecordControl
	{
		protected new RecordDetailForm4 IsDetailsEnabled()
		{
			return (RecordDetailForm4)InformationForm;
		}

		protected new Resource2 GetInformationForm()
		{
			// If the host form is null, reading Record throws NullReferenceException.
			return (Resource2)IsDetailsEnabled().Record;
		}

		public DetailInformationForm()
		{
		}
	}
}
