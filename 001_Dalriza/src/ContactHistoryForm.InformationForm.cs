/*
 * Hosts a single contact history entry in a form whose only tab holds a ContactHistoryDetailsPage.
 * The constructor builds the controls, registers the contact history table and the given record,
 * and then runs the common initialization. InitializeFormControls later registers the page as tab
 * 0 and makes it active. Commands go first to a static router built once for the type, and reach
 * the base form only when that router does not handle them. The nested ContactHistoryFormPage
 * gives pages typed access to the owning form and its record.
 */
using System.Windows.Forms;
using Dalriza.Command;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using ActiproSoftware.UIStudio.TabStrip;

public class ContactHistoryForm : DependentInformationForm
{
	/// <summary>
	/// Shared by every instance of the form; built once in the static constructor for this type.
	/// </summary>
	private static readonly AttributeCommandHandler _commandRouter;

	private System.ComponentModel.Container components;
	private UltraStatusBar ultraStatusBar1;
	private UltraToolbarsManager ultraToolbarsManager1;
	private Panel panel1;
	private ContactHistoryDetailsPage _masterEntryControl;
	private UltraToolbarsDockArea ultraToolbarsDockArea1;
	private UltraToolbarsDockArea ultraToolbarsDockArea4;
	private UltraToolbarsDockArea mileageLabel;
	private UltraToolbarsDockArea bottomDockArea;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tabControl1;
	private TabStripPage tabPage1;

	static ContactHistoryForm()
	{
		_commandRouter = new AttributeCommandHandler(typeof(ContactHistoryForm), null, null);
	}

	protected override bool RouteFormCommand(CommandArgs command, 
		CommandHandleCode code, 
		object parameter)
	{
		// Route the command within the document class.
		bool handled = _commandRouter.Handle(this, command, code, parameter);
		// Return the command handled value to the caller now.
		if (handled == false) {
			return base.RouteFormCommand(command, code, parameter);
		}
		return handled;
	}

	#region Constructor and Event Handlers
	public ContactHistoryForm(
		RecordInformationForm masterForm, 
		ViewContext queryForm, 
		PlannerDatabase formData,
		object record) : base(masterForm, queryForm, formData)
	{
		// Call the design time support routines.
		InitializeComponent();

		// Register the main table and record now.
		RegisterMainRecordTable(formData.TableOf(DataSetBase.RecordType.ContactHistoryTable), record);

		// Override these settings.
		RequiresDatabaseClone = false;

		// Call the first chance initialization for all forms.
		CommonInitialization();
	}
	#endregion

	#region Overrides
	protected override void InitializeFormControls()
	{
		// Add the standard menus now.
		AddStandardMenus(true, -1, false);
		// Register the tab of the data entry master control.
		RegisterTab(0, _masterEntryControl);
		// Set the active tab now.
		SetActiveTab(_masterEntryControl);
		// Base class implementation comes here.
		base.InitializeFormControls();
	}

	/// <summary>
	/// Builds the caption from the details page subject, then, when the master form is a
	/// ContactForm, its record type code wrapped in two decoded strings, then a single space. Text
	/// is assigned only when the result differs from CurrentCaption, and the base update runs in
	/// either case.
	/// </summary>
	protected override void UpdateCaption()
	{
		// Get the extra stuff here.
		string contactList = string.Empty;
			// Get the query form here.
		ContactForm queryForm = MasterInformationForm as ContactForm;
		if (queryForm != null) {
			contactList = string.Concat(StringDecoder.DecodeString("z\u0001"), queryForm.GetRecordTypeCode(), StringDecoder.DecodeString("\u0007"));
		}
		// Get the master caption now.
		string oldName = CurrentCaption;
		string newName = null;
		newName = string.Concat(
			_masterEntryControl.RecordCaption,
			contactList,
			" "
			);

		// Check the old name now.
		if (oldName != newName) {
			Text = newName;
		}
		// Update the parent class.
		base.UpdateCaption ();
	}

	/// <summary>
	/// Empty and without a base call, so this form performs no document-view refresh.
	/// </summary>
	protected override void UpdateDocumentViews()
	{
	}

	#region Disposal Operations
	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose (disposing);
	}
	#endregion

	protected override UltraToolbarsManager ToolbarsManager
	{
		get { return ultraToolbarsManager1; }
	}

	protected override UltraStatusBar StatusBar
	{
		get { return ultraStatusBar1; }
	}

	protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip
	{
		get { return tabControl1; }
	}

	protected override int ApplicationFormId
	{
		get { return 140; }
	}

	/// <summary>
	/// Uses as, so it yields null when the record is not a HistoryEntry. The nested page's
	/// HistoryRecord casts directly instead.
	/// </summary>
	protected HistoryEntry ContactHistoryRecord
	{
		get { return Record as HistoryEntry; }
	}

	/// <summary>
	/// Designer layout: the toolbar manager and tab strip stay inside BeginInit and suspended
	/// layout while their properties are set. The details page fills tabPage1 inside tabControl1,
	/// which fills the area between the dock areas and the status bar.
	/// </summary>
	void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        this.panel1 = new System.Windows.Forms.Panel();
        this._masterEntryControl = new ContactHistoryDetailsPage();
        this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.ultraToolbarsDockArea4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.mileageLabel = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.tabControl1 = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        this.tabPage1 = new TabStripPage();
        ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.SuspendLayout();
        // 
        // ultraStatusBar1
        // 
        this.ultraStatusBar1.Location = new System.Drawing.Point(0, 372);
        this.ultraStatusBar1.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.ultraStatusBar1.Size = new System.Drawing.Size(624, 23);
        this.ultraStatusBar1.TabIndex = 0;
        this.ultraStatusBar1.Text = "ultraStatusBar1";
        // 
        // ultraToolbarsManager1
        // 
        this.ultraToolbarsManager1.DesignerFlags = 1;
        this.ultraToolbarsManager1.DockWithinContainer = this;
        this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.IsMainMenuBar = true;
        ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
        ultraToolbar1});
        // 
        // panel1
        // 
        this.panel1.Cursor = System.Windows.Forms.Cursors.Default;
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 18);
        this.panel1.Name = StringDecoder.DecodeString("\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.panel1.Size = new System.Drawing.Size(624, 354);
        this.panel1.TabIndex = 1;
        // 
        // _masterEntryControl
        // 
        this._masterEntryControl.SetAppearanceEnabled(true);
        this._masterEntryControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._masterEntryControl.InformationForm = null;
        this._masterEntryControl.Location = new System.Drawing.Point(0, 0);
        this._masterEntryControl.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        this._masterEntryControl.Size = new System.Drawing.Size(624, 332);
        this._masterEntryControl.TabIndex = 1;
        // 
        // ultraToolbarsDockArea1
        // 
        this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.ultraToolbarsDockArea1.BackColor = System.Drawing.SystemColors.Control;
        this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 18);
        this.ultraToolbarsDockArea1.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(0, 354);
        this.ultraToolbarsDockArea1.ToolbarsManager = this.ultraToolbarsManager1;
        // 
        // ultraToolbarsDockArea4
        // 
        this.ultraToolbarsDockArea4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.ultraToolbarsDockArea4.BackColor = System.Drawing.SystemColors.Control;
        this.ultraToolbarsDockArea4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this.ultraToolbarsDockArea4.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ultraToolbarsDockArea4.Location = new System.Drawing.Point(624, 18);
        this.ultraToolbarsDockArea4.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.ultraToolbarsDockArea4.Size = new System.Drawing.Size(0, 354);
        this.ultraToolbarsDockArea4.ToolbarsManager = this.ultraToolbarsManager1;
        // 
        // mileageLabel
        // 
        this.mileageLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.mileageLabel.BackColor = System.Drawing.SystemColors.Control;
        this.mileageLabel.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this.mileageLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.mileageLabel.Location = new System.Drawing.Point(0, 0);
        this.mileageLabel.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.mileageLabel.Size = new System.Drawing.Size(624, 18);
        this.mileageLabel.ToolbarsManager = this.ultraToolbarsManager1;
        // 
        // bottomDockArea
        // 
        this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.bottomDockArea.Location = new System.Drawing.Point(0, 372);
        this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.bottomDockArea.Size = new System.Drawing.Size(624, 0);
        this.bottomDockArea.ToolbarsManager = this.ultraToolbarsManager1;
        // 
        // tabControl1
        // 
        this.tabControl1.AutoSetFocusOnClick = true;
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.Location = new System.Drawing.Point(0, 18);
        this.tabControl1.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.tabControl1.Renderer = visualStudio2005ToolWindowTabStripRenderer1;
        this.tabControl1.Size = new System.Drawing.Size(624, 354);
        this.tabControl1.TabIndex = 6;
        this.tabControl1.Text = StringDecoder.DecodeString("\u000E;8\t.(3*");
        // 
        // tabPage1
        // 
        this.tabPage1.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tabPage1.Controls.Add(this._masterEntryControl);
        this.tabPage1.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        this.tabPage1.Location = new System.Drawing.Point(0, 22);
        this.tabPage1.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this.tabPage1.Size = new System.Drawing.Size(624, 332);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        // 
        // ContactHistoryForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(624, 395);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.ultraToolbarsDockArea1);
        this.Controls.Add(this.ultraToolbarsDockArea4);
        this.Controls.Add(this.mileageLabel);
        this.Controls.Add(this.bottomDockArea);
        this.Controls.Add(this.ultraStatusBar1);
        this.MinimumSize = new System.Drawing.Size(520, 328);
        this.Name = StringDecoder.DecodeString("\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\u001954.;9.\u00123).5(#\u00134<5(7;.354\u001C5(7");
        ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
	#endregion

	public class ContactHistoryFormPage : DetailRecordControl
	{
		public ContactHistoryFormPage()
		{
		}

		/// <summary>
		/// HistoryRecord depends on this cast, so InformationForm must be a ContactHistoryForm; a
		/// different form type makes the cast throw.
		/// </summary>
		protected ContactHistoryForm HistoryForm
		{
			get { return (ContactHistoryForm)InformationForm; }
		}

		protected HistoryEntry HistoryRecord
		{
			get { return (HistoryEntry)HistoryForm.Record; }
		}
	}
}
