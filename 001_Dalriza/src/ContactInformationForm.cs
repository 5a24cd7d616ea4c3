/*
 * A tabbed record form for a single contact. The constructor builds the controls, filters detail
 * records by the contact id, registers that id's row in the contact table as the main record and
 * requests a database clone before CommonInitialization. InitializeFormControls maps the five
 * child pages to tab indexes 0 to 4 and activates the first one. The caption and GetContactName
 * both take the name from that first page. The nested ContactTab lets a child page reach this form
 * and its record as a PersonContact.
 */
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

public class ContactInformationForm : RecordFormBase
{
	private System.ComponentModel.Container components;
	private UltraStatusBar m_StatusBar;
	private UltraToolbarsManager m_ToolbarsManager;
	private Panel fillPanel;
	private CommandIdAttribute m_ActivityIntroForm;
	private SecondaryInfoTab m_ActivityAttachmentsForm;
	private ActivityGridPage m_ActivityContactsForm;
	private FourthInfoTab m_ActivityOutcomesForm;
	private FifthInfoTab m_ActivityDetailsForm;
	private UltraToolbarsDockArea leftDockArea;
	private UltraToolbarsDockArea rightDockArea;
	private UltraToolbarsDockArea topDockArea;
	private UltraToolbarsDockArea bottomDockArea;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip m_TabStrip;
	private ContactHistoryEntry introPage;
	private ContactHistoryEntry detailsPage;
	private ContactHistoryEntry outcomesPage;
	private ContactHistoryEntry contactsPage;
	private ContactHistoryEntry attachmentsPage;

	public ContactInformationForm( ViewContext host, object contactId, bool add )
		: base( host, add )
	{
		// Building the controls comes first, so the tab fields are already set when
		// CommonInitialization runs.
		InitializeComponent();
		RecordSelectCriteria criteria = new RecordSelectCriteria( true );
		criteria.AddFilter( StringDecoder.DecodeString( "\u001954.;9.\u0013>" ), RecordFilterOperator.Equal, contactId );
		DetailRecordCriteria = criteria;
		RegisterMainRecordTable( ((DataSetBase) host.GetDatabase()).GetTables().GetContactTable(), contactId );
		RequiresDatabaseClone = true;
		CommonInitialization();
	}

	protected override void InitializeFormControls()
	{
		AddStandardMenus( true, -1, true, true, false, true );
		// Indexes 0 to 4 follow the TabIndex order of the pages added to m_TabStrip: intro,
		// details, outcomes, contacts, then attachments, each page holding the field registered
		// here.
		RegisterTab( 0, m_ActivityIntroForm );
		RegisterTab( 1, m_ActivityDetailsForm );
		RegisterTab( 2, m_ActivityOutcomesForm );
		RegisterTab( 3, m_ActivityContactsForm );
		RegisterTab( 4, m_ActivityAttachmentsForm );
		SetActiveTab( m_ActivityIntroForm );
		base.InitializeFormControls();
	}

	protected override void UpdateCaption()
	{
		string tempCurrCaption = this.CurrentCaption;
		string tempNewCaption = null;
		tempNewCaption = m_ActivityIntroForm.ContactFullName + StringDecoder.DecodeString( "" );
		// Text is reassigned only when the caption built from ContactFullName differs from
		// CurrentCaption. The base update runs in both cases.
		if ( tempCurrCaption != tempNewCaption )
			this.Text = tempNewCaption;
		base.UpdateCaption();
	}

	protected override void Dispose( bool on )
	{
		if ( on && components != null )
			components.Dispose();
		base.Dispose( on );
	}

	public string GetContactName()
	{
		return m_ActivityIntroForm.ContactFullName;
	}

	//////////////////////

	protected override UltraToolbarsManager ToolbarsManager
	{
		get { return m_ToolbarsManager; }
	}

	protected override UltraStatusBar StatusBar
	{
		get { return m_StatusBar; }
	}

	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
	{
		get { return m_TabStrip; }
	}

	protected override int ApplicationFormId
	{
		// A constant, so every instance reports the same id, 130.
		get { return 130; }
	}

	protected PersonContact GetRecord()
	{
		// A direct cast: if Record holds another type it throws InvalidCastException, and a null
		// Record is returned as null.
		return (PersonContact) Record;
	}

	protected void SetRecord( PersonContact record )
	{
		Record = record;
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		UltraToolbar mainMenuToolbar = new UltraToolbar( StringDecoder.DecodeString( "\u0017;34\u0017?4/" ) );
		UltraToolbar standardToolbar = new UltraToolbar( StringDecoder.DecodeString( "\t.;4>;(>\u000E5568;(" ) );
		ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
		this.m_StatusBar = new UltraStatusBar();
		this.m_ToolbarsManager = new UltraToolbarsManager( this.components );
		this.fillPanel = new Panel();
		this.m_ActivityIntroForm = new CommandIdAttribute();
		this.m_ActivityAttachmentsForm = new SecondaryInfoTab();
		this.m_ActivityContactsForm = new ActivityGridPage();
		this.m_ActivityOutcomesForm = new FourthInfoTab();
		this.m_ActivityDetailsForm = new FifthInfoTab();
		this.leftDockArea = new UltraToolbarsDockArea();
		this.rightDockArea = new UltraToolbarsDockArea();
		this.topDockArea = new UltraToolbarsDockArea();
		this.bottomDockArea = new UltraToolbarsDockArea();
		this.m_TabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		this.introPage = new ContactHistoryEntry();
		this.detailsPage = new ContactHistoryEntry();
		this.outcomesPage = new ContactHistoryEntry();
		this.contactsPage = new ContactHistoryEntry();
		this.attachmentsPage = new ContactHistoryEntry();
		((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_TabStrip)).BeginInit();
		this.m_TabStrip.SuspendLayout();
		this.introPage.SuspendLayout();
		this.detailsPage.SuspendLayout();
		this.outcomesPage.SuspendLayout();
		this.contactsPage.SuspendLayout();
		this.attachmentsPage.SuspendLayout();
		this.SuspendLayout();

		this.m_StatusBar.Location = new Point( 0, 436 );
		this.m_StatusBar.Name = StringDecoder.DecodeString( "7\t.;./)\u0018;(" );
		this.m_StatusBar.Size = new Size( 672, 23 );
		this.m_StatusBar.TabIndex = 0;
		this.m_StatusBar.Text = StringDecoder.DecodeString( "" );

		this.m_ToolbarsManager.DesignerFlags = 1;
		this.m_ToolbarsManager.DockWithinContainer = this;
		this.m_ToolbarsManager.ShowFullMenusDelay = 500;
		mainMenuToolbar.DockedColumn = 0;
		mainMenuToolbar.DockedRow = 0;
		mainMenuToolbar.IsMainMenuBar = true;
		mainMenuToolbar.Text = StringDecoder.DecodeString( "\u0017;34\u0017?4/" );
		standardToolbar.DockedColumn = 0;
		standardToolbar.DockedRow = 1;
		standardToolbar.Text = StringDecoder.DecodeString( "\t.;4>;(>\u000E5568;(" );
		this.m_ToolbarsManager.Toolbars.AddRange( new UltraToolbar[] { mainMenuToolbar, standardToolbar } );

		this.fillPanel.Cursor = Cursors.Default;
		this.fillPanel.Dock = DockStyle.Fill;
		this.fillPanel.Location = new Point( 0, 42 );
		this.fillPanel.Name = StringDecoder.DecodeString( "\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6" );
		this.fillPanel.Size = new Size( 672, 394 );
		this.fillPanel.TabIndex = 1;

		this.m_ActivityIntroForm.TrackChanges = true;
		this.m_ActivityIntroForm.Dock = DockStyle.Fill;
		this.m_ActivityIntroForm.InformationForm = null;
		this.m_ActivityIntroForm.Location = new Point( 0, 0 );
		this.m_ActivityIntroForm.Name = StringDecoder.DecodeString( "7\u001D?4?(;6\n;=?" );
		this.m_ActivityIntroForm.Size = new Size( 672, 372 );
		this.m_ActivityIntroForm.TabIndex = 1;

		this.m_ActivityAttachmentsForm.TrackChanges = true;
		this.m_ActivityAttachmentsForm.Dock = DockStyle.Fill;
		this.m_ActivityAttachmentsForm.InformationForm = null;
		this.m_ActivityAttachmentsForm.Location = new Point( 0, 0 );
		this.m_ActivityAttachmentsForm.Name = StringDecoder.DecodeString( "7\u00123).5(#\n;=?" );
		this.m_ActivityAttachmentsForm.Size = new Size( 672, 372 );
		this.m_ActivityAttachmentsForm.TabIndex = 5;

		this.m_ActivityContactsForm.TrackChanges = true;
		this.m_ActivityContactsForm.Dock = DockStyle.Fill;
		this.m_ActivityContactsForm.InformationForm = null;
		this.m_ActivityContactsForm.Location = new Point( 0, 0 );
		this.m_ActivityContactsForm.Name = StringDecoder.DecodeString( "7\u001E3)9/))354\u0013.?7)\n;=?" );
		this.m_ActivityContactsForm.Size = new Size( 672, 372 );
		this.m_ActivityContactsForm.TabIndex = 4;

		this.m_ActivityOutcomesForm.TrackChanges = true;
		this.m_ActivityOutcomesForm.Dock = DockStyle.Fill;
		this.m_ActivityOutcomesForm.InformationForm = null;
		this.m_ActivityOutcomesForm.Location = new Point( 0, 0 );
		this.m_ActivityOutcomesForm.Name = StringDecoder.DecodeString( "7\u001E?.;36)\n;=?" );
		this.m_ActivityOutcomesForm.Size = new Size( 672, 372 );
		this.m_ActivityOutcomesForm.TabIndex = 3;

		this.m_ActivityDetailsForm.TrackChanges = true;
		this.m_ActivityDetailsForm.Dock = DockStyle.Fill;
		this.m_ActivityDetailsForm.InformationForm = null;
		this.m_ActivityDetailsForm.Location = new Point( 0, 0 );
		this.m_ActivityDetailsForm.Name = StringDecoder.DecodeString( "7\u001B>>(?))\n;=?" );
		this.m_ActivityDetailsForm.Size = new Size( 672, 372 );
		this.m_ActivityDetailsForm.TabIndex = 2;

		this.leftDockArea.AccessibleRole = AccessibleRole.Grouping;
		this.leftDockArea.BackColor = SystemColors.Control;
		this.leftDockArea.DockedPosition = DockedPosition.Left;
		this.leftDockArea.ForeColor = SystemColors.ControlText;
		this.leftDockArea.Location = new Point( 0, 42 );
		this.leftDockArea.Name = StringDecoder.DecodeString( "\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<." );
		this.leftDockArea.Size = new Size( 0, 394 );
		this.leftDockArea.ToolbarsManager = this.m_ToolbarsManager;

		this.rightDockArea.AccessibleRole = AccessibleRole.Grouping;
		this.rightDockArea.BackColor = SystemColors.Control;
		this.rightDockArea.DockedPosition = DockedPosition.Right;
		this.rightDockArea.ForeColor = SystemColors.ControlText;
		this.rightDockArea.Location = new Point( 672, 42 );
		this.rightDockArea.Name = StringDecoder.DecodeString( "\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2." );
		this.rightDockArea.Size = new Size( 0, 394 );
		this.rightDockArea.ToolbarsManager = this.m_ToolbarsManager;

		this.topDockArea.AccessibleRole = AccessibleRole.Grouping;
		this.topDockArea.BackColor = SystemColors.Control;
		this.topDockArea.DockedPosition = DockedPosition.Top;
		this.topDockArea.ForeColor = SystemColors.ControlText;
		this.topDockArea.Location = new Point( 0, 0 );
		this.topDockArea.Name = StringDecoder.DecodeString( "\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*" );
		this.topDockArea.Size = new Size( 672, 42 );
		this.topDockArea.ToolbarsManager = this.m_ToolbarsManager;

		this.bottomDockArea.AccessibleRole = AccessibleRole.Grouping;
		this.bottomDockArea.BackColor = SystemColors.Control;
		this.bottomDockArea.DockedPosition = DockedPosition.Bottom;
		this.bottomDockArea.ForeColor = SystemColors.ControlText;
		this.bottomDockArea.Location = new Point( 0, 436 );
		this.bottomDockArea.Name = StringDecoder.DecodeString( "\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57" );
		this.bottomDockArea.Size = new Size( 672, 0 );
		this.bottomDockArea.ToolbarsManager = this.m_ToolbarsManager;

		this.m_TabStrip.AutoSetFocusOnClick = true;
		this.m_TabStrip.Controls.Add( this.introPage );
		this.m_TabStrip.Controls.Add( this.detailsPage );
		this.m_TabStrip.Controls.Add( this.outcomesPage );
		this.m_TabStrip.Controls.Add( this.contactsPage );
		this.m_TabStrip.Controls.Add( this.attachmentsPage );
		this.m_TabStrip.Dock = DockStyle.Fill;
		this.m_TabStrip.Location = new Point( 0, 42 );
		this.m_TabStrip.Name = StringDecoder.DecodeString( "7\u000E;8\t.(3*" );
		this.m_TabStrip.Renderer = tabStripRenderer;
		this.m_TabStrip.Size = new Size( 672, 394 );
		this.m_TabStrip.TabIndex = 0;
		this.m_TabStrip.Text = StringDecoder.DecodeString( "\u000E;8\t.(3*" );

		this.introPage.Anchor = AnchorStyles.None;
		this.introPage.Controls.Add( this.m_ActivityIntroForm );
		this.introPage.Key = StringDecoder.DecodeString( "\u000E;8\t.(3*\n;=?" );
		this.introPage.Location = new Point( 0, 22 );
		this.introPage.Name = StringDecoder.DecodeString( "7\u001D?4?(;6\u000E;8\t.(3*\n;=?" );
		this.introPage.Size = new Size( 672, 372 );
		this.introPage.TabIndex = 0;
		this.introPage.Text = StringDecoder.DecodeString( "\u001D?4?(;6" );

		this.detailsPage.Anchor = AnchorStyles.None;
		this.detailsPage.Controls.Add( this.m_ActivityDetailsForm );
		this.detailsPage.Key = StringDecoder.DecodeString( "\u001B>>(?))\n;=?" );
		this.detailsPage.Location = new Point( 0, 22 );
		this.detailsPage.Name = StringDecoder.DecodeString( "7\u001B>>(?))\u000E;8\t.(3*\n;=?" );
		this.detailsPage.Size = new Size( 672, 372 );
		this.detailsPage.TabIndex = 1;
		this.detailsPage.Text = StringDecoder.DecodeString( "\u001B>>(?))" );

		this.outcomesPage.Anchor = AnchorStyles.None;
		this.outcomesPage.Controls.Add( this.m_ActivityOutcomesForm );
		this.outcomesPage.Key = StringDecoder.DecodeString( "\u001E?.;36)\n;=?" );
		this.outcomesPage.Location = new Point( 0, 22 );
		this.outcomesPage.Name = StringDecoder.DecodeString( "7\u001E?.;36)\u000E;8\t.(3*\n;=?" );
		this.outcomesPage.Size = new Size( 672, 372 );
		this.outcomesPage.TabIndex = 2;
		this.outcomesPage.Text = StringDecoder.DecodeString( "\u001E?.;36)" );

		this.contactsPage.Anchor = AnchorStyles.None;
		this.contactsPage.Controls.Add( this.m_ActivityContactsForm );
		this.contactsPage.Key = StringDecoder.DecodeString( "\u001E3)9/))354\u0013.?7)\n;=?" );
		this.contactsPage.Location = new Point( 0, 22 );
		this.contactsPage.Name = StringDecoder.DecodeString( "7\u001E3)9/))354\u0013.?7)\u000E;8\t.(3*\n;=?" );
		this.contactsPage.Size = new Size( 672, 372 );
		this.contactsPage.TabIndex = 3;
		this.contactsPage.Text = StringDecoder.DecodeString( "" );

		this.attachmentsPage.Anchor = AnchorStyles.None;
		this.attachmentsPage.Controls.Add( this.m_ActivityAttachmentsForm );
		this.attachmentsPage.Key = StringDecoder.DecodeString( "\u00123).5(#\n;=?" );
		this.attachmentsPage.Location = new Point( 0, 22 );
		this.attachmentsPage.Name = StringDecoder.DecodeString( "7\u00123).5(#\u000E;8\t.(3*\n;=?" );
		this.attachmentsPage.Size = new Size( 672, 372 );
		this.attachmentsPage.TabIndex = 4;
		this.attachmentsPage.Text = StringDecoder.DecodeString( "\u00123).5(#" );

		this.AutoScaleBaseSize = new Size( 5, 13 );
		this.ClientSize = new Size( 672, 459 );
		this.Controls.Add( this.m_TabStrip );
		this.Controls.Add( this.fillPanel );
		this.Controls.Add( this.leftDockArea );
		this.Controls.Add( this.rightDockArea );
		this.Controls.Add( this.topDockArea );
		this.Controls.Add( this.bottomDockArea );
		this.Controls.Add( this.m_StatusBar );
		this.MinimumSize = new Size( 680, 496 );
		this.Name = StringDecoder.DecodeString( "\u001954.;9.\u00134<5(7;.354\u001C5(7" );
		this.Text = StringDecoder.DecodeString( "\u001954.;9.\u00134<5(7;.354\u001C5(7" );
		this.WindowState = FormWindowState.Maximized;
		((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_TabStrip)).EndInit();
		this.m_TabStrip.ResumeLayout( false );
		this.introPage.ResumeLayout( false );
		this.detailsPage.ResumeLayout( false );
		this.outcomesPage.ResumeLayout( false );
		this.contactsPage.ResumeLayout( false );
		this.attachmentsPage.ResumeLayout( false );
		this.ResumeLayout( false );
	}

	//////////////////////

	public class ContactTab : ChildFormBase
	{
		protected ContactInformationForm GetParentForm()
		{
			// Casts the host held in InformationForm. Null passes through as null, and any other
			// form type throws.
			return (ContactInformationForm) base.InformationForm;
		}

		protected PersonContact GetRecord()
		{
			// Goes through GetParentForm, so it throws NullReferenceException while
			// InformationForm is still unset.
			return (PersonContact) this.GetParentForm().Record;
		}
	}
}
