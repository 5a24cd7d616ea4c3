/*
 * Shows one contact record in a window with five tab pages, a status bar and two toolbars. The
 * constructor builds the controls and sets a detail filter that matches one field against
 * keyValue. It then registers the contacts table from the context database for that key, asks for
 * a cloned database, and only then runs CommonInitialization. InitializeFormControls ties tab
 * numbers 0 to 4 to the pages and opens the details page. The nested ContactTabBase gives each
 * page typed access to this form and its Contact record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinToolbars;

using Dalriza.Record;
using Dalriza.Common.Layout;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using TXTextControl;

public partial class ContactForm : RecordInformationForm
{
	/// <summary>
	/// Base for the pages hosted in this form; each accessor casts, so it throws if the host is not
	/// a ContactForm or its Record is not a Contact.
	/// </summary>
	public class ContactTabBase : DetailInformationFormBase
	{
		// Used to access the form containing the tab
		protected new ContactForm GetRecordTypeCode() { return (ContactForm)InformationForm; }
		protected new Contact GetRecordInformationForm() { return (Contact)GetRecordTypeCode().Record; } // Convenient access to information form's record

		public ContactTabBase()
		{
		}
	}

	/// <summary>
	/// Runs once, before the first ContactForm is created or a static member is used, and fills the
	/// shared defaultInstance.
	/// </summary>
	static ContactForm()
	{
		defaultInstance = new AttributeCommandHandler(typeof(ContactForm), null, null);
	}

	public ContactForm(ViewContext context, object keyValue, bool isAdd) : base (context, isAdd)
	{
		InitializeComponent();

		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		// The Equal operator with keyValue limits the detail rows to those of this single contact.
		criteria.AddFilter(StringDecoder.DecodeString("\u001954.;9.\u0013>"), RecordFilterOperator.Equal, keyValue);
		DetailRecordCriteria = criteria;

		RegisterMainRecordTable(context.GetDatabase().TableOf(DataSetBase.RecordType.ContactsTable), keyValue);
		// The tab pages read and edit rows through GetClonedDatabase(), which depends on this
		// flag.
		RequiresDatabaseClone = true;

		// Called last so that it sees the criteria and the registered main table.
		CommonInitialization();
	}

	protected override void InitializeFormControls()
	{
		AddStandardMenus(true, -1, true, true, false, true);
		// The numbers 0 to 4 follow the TabIndex order given to detailsTab, recordsTab,
		// customerTab, profileTab and notesTab in InitializeComponent.
		RegisterTab(0, contactDetailsPanel);
		RegisterTab(1, recordsForm);
		RegisterTab(2, customerForm);
		RegisterTab(3, profileForm);
		RegisterTab(4, notesForm);

		// Set before the base call, so the base runs with the details page already active.
		SetActiveTab(contactDetailsPanel);

		base.InitializeFormControls();
	}

	protected override void UpdateCaption()
	{
		String sss = CurrentCaption;
		string s3 = null;
		// Appending "" turns a null full name into an empty string, so a null name gives an empty
		// caption instead of null.
		s3 = contactDetailsPanel.ContactFullName + "";
		// Text is assigned only when the caption changes, which avoids a needless title update.
		if (sss != s3)
		{
			Text = s3;
		}
		base.UpdateCaption();
	}

	protected override void Dispose(bool disposing)
	{
		// The container is released only on an explicit Dispose, not from the finalizer path.
		if (disposing)
		{
			if (componentContainer != null)
			{
				componentContainer.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Returns the same full name that UpdateCaption puts in the title bar.
	/// </summary>
	public string GetRecordTypeCode()
	{
		return contactDetailsPanel.ContactFullName;
	}

#region Windows Form Designer generated code

	// NOTE: The following procedure is required by the Windows Form Designer
	// It can be modified using the Windows Form Designer.  
	// Do not modify it using the code editor.

	private void InitializeComponent()
	{
		// Create tools for this form
		componentContainer = new System.ComponentModel.Container();
		UltraToolbar ultraToolbar1 = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		UltraToolbar ultraToolbar2 = new UltraToolbar(StringDecoder.DecodeString("\t.;4>;(>\u000E5568;("));
		VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer1 = new VisualStudio2005ToolWindowTabStripRenderer();

		statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
		toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(componentContainer);
		contentPanel = new System.Windows.Forms.Panel();
		contactDetailsPanel = new ContactDetailPage();
		notesForm = new ContactGridPage();
		profileForm = new ActivityGridPage();
		customerForm = new CustomerDetailsTab();
		recordsForm = new ContactRecordsTab();
		leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		tabStripControl = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
		detailsTab = new TabStripPage();
		recordsTab = new TabStripPage();
		customerTab = new TabStripPage();
		profileTab = new TabStripPage();
		notesTab = new TabStripPage();
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tabStripControl)).BeginInit();
		this.tabStripControl.SuspendLayout();
		this.detailsTab.SuspendLayout();
		this.recordsTab.SuspendLayout();
		this.customerTab.SuspendLayout();
		this.profileTab.SuspendLayout();
		this.notesTab.SuspendLayout();
		this.SuspendLayout();
		// 
		// statusBar
		// 
		this.statusBar.Location = new System.Drawing.Point(0, 436);
		this.statusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
		this.statusBar.Size = new System.Drawing.Size(672, 23);
		this.statusBar.TabIndex = 0;
		this.statusBar.Text = "";
		// 
		// toolbarsManager
		// 
		this.toolbarsManager.DesignerFlags = 1;
		this.toolbarsManager.DockWithinContainer = this;
		this.toolbarsManager.ShowFullMenusDelay = 500;
		ultraToolbar1.DockedColumn = 0;
		ultraToolbar1.DockedRow = 0;
		ultraToolbar1.IsMainMenuBar = true;
		ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		ultraToolbar2.DockedColumn = 0;
		ultraToolbar2.DockedRow = 1;
		ultraToolbar2.Text = StringDecoder.DecodeString("\t.;4>;(>\u000E5568;(");
		this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																										  ultraToolbar1,
																										  ultraToolbar2});
		// 
		// contentPanel
		// 
		this.contentPanel.Cursor = System.Windows.Forms.Cursors.Default;
		this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentPanel.Location = new System.Drawing.Point(0, 42);
		this.contentPanel.Name = StringDecoder.DecodeString("\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
		this.contentPanel.Size = new System.Drawing.Size(672, 394);
		this.contentPanel.TabIndex = 1;
		// 
		// contactDetailsPanel
		// 
		this.contactDetailsPanel.SetAppearanceEnabled(true);
		this.contactDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contactDetailsPanel.InformationForm = null;
		this.contactDetailsPanel.Location = new System.Drawing.Point(0, 0);
		this.contactDetailsPanel.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
		this.contactDetailsPanel.Size = new System.Drawing.Size(672, 372);
		this.contactDetailsPanel.TabIndex = 1;
		// 
		// notesForm
		// 
		this.notesForm.SetAppearanceEnabled(true);
		this.notesForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.notesForm.InformationForm = null;
		this.notesForm.Location = new System.Drawing.Point(0, 0);
		this.notesForm.Name = StringDecoder.DecodeString("7\u00123).5(#\n;=?");
		this.notesForm.Size = new System.Drawing.Size(672, 372);
		this.notesForm.TabIndex = 5;
		// 
		// profileForm
		// 
		((DetailInformationFormBase)this.profileForm).SetAppearanceEnabled(true);
		this.profileForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.profileForm.InformationForm = null;
		this.profileForm.Location = new System.Drawing.Point(0, 0);
		this.profileForm.Name = StringDecoder.DecodeString("7\u001E3)9/))354\u0013.?7)\n;=?");
		this.profileForm.Size = new System.Drawing.Size(672, 372);
		this.profileForm.TabIndex = 4;
		// 
		// customerForm
		// 
		this.customerForm.SetAppearanceEnabled(true);
		this.customerForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.customerForm.InformationForm = null;
		this.customerForm.Location = new System.Drawing.Point(0, 0);
		this.customerForm.Name = StringDecoder.DecodeString("7\u001E?.;36)\n;=?");
		this.customerForm.Size = new System.Drawing.Size(672, 372);
		this.customerForm.TabIndex = 3;
		// 
		// recordsForm
		// 
		this.recordsForm.SetAppearanceEnabled(true);
		this.recordsForm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.recordsForm.InformationForm = null;
		this.recordsForm.Location = new System.Drawing.Point(0, 0);
		this.recordsForm.Name = StringDecoder.DecodeString("7\u001B>>(?))\n;=?");
		this.recordsForm.Size = new System.Drawing.Size(672, 372);
		this.recordsForm.TabIndex = 2;
		// 
		// leftDockArea
		// 
		this.leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.leftDockArea.Location = new System.Drawing.Point(0, 42);
		this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.leftDockArea.Size = new System.Drawing.Size(0, 394);
		this.leftDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// rightDockArea
		// 
		this.rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.rightDockArea.Location = new System.Drawing.Point(672, 42);
		this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.rightDockArea.Size = new System.Drawing.Size(0, 394);
		this.rightDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// topDockArea
		// 
		this.topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.topDockArea.Location = new System.Drawing.Point(0, 0);
		this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.topDockArea.Size = new System.Drawing.Size(672, 42);
		this.topDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// bottomDockArea
		// 
		this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location = new System.Drawing.Point(0, 436);
		this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size = new System.Drawing.Size(672, 0);
		this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// tabStripControl
		// 
		this.tabStripControl.AutoSetFocusOnClick = true;
		this.tabStripControl.Controls.Add(this.detailsTab);
		this.tabStripControl.Controls.Add(this.recordsTab);
		this.tabStripControl.Controls.Add(this.customerTab);
		this.tabStripControl.Controls.Add(this.profileTab);
		this.tabStripControl.Controls.Add(this.notesTab);
		this.tabStripControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabStripControl.Location = new System.Drawing.Point(0, 42);
		this.tabStripControl.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
		this.tabStripControl.Renderer = visualStudio2005ToolWindowTabStripRenderer1;
		this.tabStripControl.Size = new System.Drawing.Size(672, 394);
		this.tabStripControl.TabIndex = 0;
		this.tabStripControl.Text = StringDecoder.DecodeString("\u000E;8\t.(3*");
		// 
		// detailsTab
		// 
		this.detailsTab.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.detailsTab.Controls.Add(this.contactDetailsPanel);
		this.detailsTab.Key = StringDecoder.DecodeString("\u000E;8\t.(3*\n;=?");
		this.detailsTab.Location = new System.Drawing.Point(0, 22);
		this.detailsTab.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
		this.detailsTab.Size = new System.Drawing.Size(672, 372);
		this.detailsTab.TabIndex = 0;
		this.detailsTab.Text = StringDecoder.DecodeString("\u001D?4?(;6");
		// 
		// recordsTab
		// 
		this.recordsTab.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.recordsTab.Controls.Add(this.recordsForm);
		this.recordsTab.Key = StringDecoder.DecodeString("\u001B>>(?))\n;=?");
		this.recordsTab.Location = new System.Drawing.Point(0, 22);
		this.recordsTab.Name = StringDecoder.DecodeString("7\u001B>>(?))\u000E;8\t.(3*\n;=?");
		this.recordsTab.Size = new System.Drawing.Size(672, 372);
		this.recordsTab.TabIndex = 1;
		this.recordsTab.Text = StringDecoder.DecodeString("\u001B>>(?))");
		// 
		// customerTab
		// 
		this.customerTab.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.customerTab.Controls.Add(this.customerForm);
		this.customerTab.Key = StringDecoder.DecodeString("\u001E?.;36)\n;=?");
		this.customerTab.Location = new System.Drawing.Point(0, 22);
		this.customerTab.Name = StringDecoder.DecodeString("7\u001E?.;36)\u000E;8\t.(3*\n;=?");
		this.customerTab.Size = new System.Drawing.Size(672, 372);
		this.customerTab.TabIndex = 2;
		this.customerTab.Text = StringDecoder.DecodeString("\u001E?.;36)");
		// 
		// profileTab
		// 
		this.profileTab.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.profileTab.Controls.Add(this.profileForm);
		this.profileTab.Key = StringDecoder.DecodeString("\u001E3)9/))354\u0013.?7)\n;=?");
		this.profileTab.Location = new System.Drawing.Point(0, 22);
		this.profileTab.Name = StringDecoder.DecodeString("7\u001E3)9/))354\u0013.?7)\u000E;8\t.(3*\n;=?");
		this.profileTab.Size = new System.Drawing.Size(672, 372);
		this.profileTab.TabIndex = 3;
		this.profileTab.Text = "";
		// 
		// notesTab
		// 
		this.notesTab.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.notesTab.Controls.Add(this.notesForm);
		this.notesTab.Key = StringDecoder.DecodeString("\u00123).5(#\n;=?");
		this.notesTab.Location = new System.Drawing.Point(0, 22);
		this.notesTab.Name = StringDecoder.DecodeString("7\u00123).5(#\u000E;8\t.(3*\n;=?");
		this.notesTab.Size = new System.Drawing.Size(672, 372);
		this.notesTab.TabIndex = 4;
		this.notesTab.Text = StringDecoder.DecodeString("\u00123).5(#");
		// 
		// ContactForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(672, 459);
		this.Controls.Add(this.tabStripControl);
		this.Controls.Add(this.contentPanel);
		this.Controls.Add(this.leftDockArea);
		this.Controls.Add(this.rightDockArea);
		this.Controls.Add(this.topDockArea);
		this.Controls.Add(this.bottomDockArea);
		this.Controls.Add(this.statusBar);
		this.MinimumSize = new System.Drawing.Size(680, 496);
		this.Name = StringDecoder.DecodeString("\u001954.;9.\u00134<5(7;.354\u001C5(7");
		this.Text = StringDecoder.DecodeString("\u001954.;9.\u00134<5(7;.354\u001C5(7");
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tabStripControl)).EndInit();
		this.tabStripControl.ResumeLayout(false);
		this.detailsTab.ResumeLayout(false);
		this.recordsTab.ResumeLayout(false);
		this.customerTab.ResumeLayout(false);
		this.profileTab.ResumeLayout(false);
		this.notesTab.ResumeLayout(false);
		this.ResumeLayout(false);

	}
#endregion

	/// <summary>
	/// These overrides give the base form the toolbars manager, status bar and tab strip built in
	/// InitializeComponent.
	/// </summary>
	protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get { return toolbarsManager; } }
	protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar { get { return statusBar; } }
	protected override TabStrip TabStrip { get { return tabStripControl; } }
	protected override int ApplicationFormId { get { return 130; } }

	// Convenient access to information form's record
	protected new Contact HasMasterForm() { return (Contact)Record; }
	/// <summary>
	/// HasMasterForm casts this value back to Contact, so only Contact records should be assigned
	/// here.
	/// </summary>
	protected void SetRecord(Contact record) { Record = record; }

	#region Designer declarations
	private static AttributeCommandHandler defaultInstance;
	private System.ComponentModel.IContainer componentContainer;
	private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
	private System.Windows.Forms.Panel contentPanel;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
	private ContactRecordsTab recordsForm;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStripControl;
	private TabStripPage detailsTab;
	private TabStripPage recordsTab;
	private TabStripPage customerTab;
	private TabStripPage profileTab;
	private TabStripPage notesTab;
	private ContactDetailPage contactDetailsPanel;
	private ContactGridPage notesForm;
	private ActivityGridPage profileForm;
	private CustomerDetailsTab customerForm;
	#endregion
}
