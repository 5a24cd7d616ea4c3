/*
 * Shows two grids of this contact's child rows in two panels, stacked vertically with equal spring
 * weights. On the first load, each grid gets the same steps in turn. The rows of one child table
 * are copied from the document database into the cloned database under the detail criteria, and
 * that table is registered. Next a source is built on the clone and filtered to the record id, and
 * the grid receives the source and a record view. SaveData runs the base save first and then calls
 * UpdateData on each grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalriza.Record;
using Dalriza.Common.Layout;

using Infragistics.Win.UltraWinGrid;

public class ContactRecordsTab : ContactForm.ContactTabBase
{
	public ContactRecordsTab()
	{
		// Design properties
		components = null;

		InitializeComponent();

		// Built after InitializeComponent because it attaches to mainPanel and its child panels,
		// which must already exist; the equal weights of 1.0 split the height evenly.
		layout = new SpringLayoutManager(components);
		layout.Orientation = SpringerOrientation.Vertical;
		layout.Attach(mainPanel);
		layout.AddControl(notesPanel, 1.0);
		layout.AddControl(historyPanel, 1.0);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();

		// Both grids are registered with the base page here, before any LoadData call fills them.
		RegisterRecordGrid(notesGrid);
		RegisterRecordGrid(historyGrid);
	}

	protected override void LoadData(bool isFirstTime)
	{
		base.LoadData(isFirstTime);

		// The copies and sources are created once for each page, and later loads leave them in
		// place.
		if (isFirstTime)
		{
			// The order matters: copy the rows, register the cloned table, then build the source
			// over that clone.
			GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactAddressTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ContactAddressTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactAddressTable));

			addressCollection = new AddressCollection(GetClonedDatabase(), GetDetailRecordCriteria());
			addressCollection.FilterOnContactId(GetRecordId());
			notesGrid.a(addressCollection);
			notesGrid.a(GetDocument().GetRecordView(4020L));

			GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactWebTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ContactWebTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactWebTable));

			historySource = new ContactHistorySource(GetClonedDatabase(), GetDetailRecordCriteria());
			historySource.FilterOnContactId(GetRecordId());
			historyGrid.a(historySource);
			historyGrid.a(GetDocument().GetRecordView(4030L));
		}
	}


	protected override void SaveData()
	{
		base.SaveData();

		// Grid edits are pushed after the base save has run.
		notesGrid.UpdateData();
		historyGrid.UpdateData();
	}


	protected override bool ValidateData()
	{
		// No checks of its own are added, so validity depends only on the base class.
		if (!base.ValidateData()) return false;

		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		historyPanel = new System.Windows.Forms.Panel();
		historyGrid = new NoteItemView();
		notesPanel = new System.Windows.Forms.Panel();
		notesGrid = new NoteItemView();
		mainPanel = new System.Windows.Forms.Panel();
		notesLabel = new System.Windows.Forms.Label();
		historyLabel = new System.Windows.Forms.Label();


		historyPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(historyGrid)).BeginInit();
		notesPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(notesGrid)).BeginInit();
		mainPanel.SuspendLayout();
		SuspendLayout();
		//
		// historyPanel
		//
		historyPanel.Controls.Add(historyGrid);
		historyPanel.Controls.Add(historyLabel);
		historyPanel.Location = new System.Drawing.Point(0, 192);
		historyPanel.Name = StringDecoder.DecodeString("7\r?8\n;4?6");
		historyPanel.Size = new System.Drawing.Size(680, 120);
		StatusBarHelper.SetStatusBarText(historyPanel, "");
		historyPanel.TabIndex = 1;
		//
		// historyGrid
		//
		historyGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		historyGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		historyGrid.e("");
		historyGrid.Location = new System.Drawing.Point(8, 24);
		historyGrid.Name = StringDecoder.DecodeString("7\r?8\u001D(3>");
		historyGrid.f(StringDecoder.DecodeString("\r?8"));
		historyGrid.u(true);
		historyGrid.t(true);
		historyGrid.Size = new System.Drawing.Size(664, 88);
		StatusBarHelper.SetStatusBarText(historyGrid, "");
		historyGrid.TabIndex = 1;
		historyGrid.Text = StringDecoder.DecodeString("\r?8");
		//
		// notesPanel
		//
		notesPanel.Controls.Add(notesGrid);
		notesPanel.Controls.Add(notesLabel);
		notesPanel.Location = new System.Drawing.Point(0, 32);
		notesPanel.Name = StringDecoder.DecodeString("7\u001B>>(?))\n;4?6");
		notesPanel.Size = new System.Drawing.Size(680, 144);
		StatusBarHelper.SetStatusBarText(notesPanel, "");
		notesPanel.TabIndex = 0;
		//
		// notesGrid
		//
		notesGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		notesGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		notesGrid.e("");
		notesGrid.Location = new System.Drawing.Point(8, 24);
		notesGrid.Name = StringDecoder.DecodeString("7\u001B>>(?))\u001D(3>");
		notesGrid.f(StringDecoder.DecodeString("\u001B>>(?))?)"));
		notesGrid.u(true);
		notesGrid.t(true);
		notesGrid.Size = new System.Drawing.Size(664, 112);
		StatusBarHelper.SetStatusBarText(notesGrid, "");
		notesGrid.TabIndex = 1;
		notesGrid.Text = StringDecoder.DecodeString("\u001B>>(?))?)");
		//
		// mainPanel
		//
		mainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		mainPanel.Controls.Add(notesPanel);
		mainPanel.Controls.Add(historyPanel);
		mainPanel.Location = new System.Drawing.Point(0, 0);
		mainPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		mainPanel.Size = new System.Drawing.Size(680, 392);
		StatusBarHelper.SetStatusBarText(mainPanel, "");
		mainPanel.TabIndex = 0;
		//
		// notesLabel
		//
		notesLabel.Location = new System.Drawing.Point(8, 8);
		notesLabel.Name = "label1";
		notesLabel.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(notesLabel, "");
		notesLabel.TabIndex = 0;
		notesLabel.Text = StringDecoder.DecodeString("|\u001B>>(?))`");
		//
		// historyLabel
		//
		historyLabel.Location = new System.Drawing.Point(8, 8);
		historyLabel.Name = "label5";
		historyLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(historyLabel, "");
		historyLabel.TabIndex = 0;
		historyLabel.Text = "`Communications History";
		//
		// ContactRecordsTab
		//
		base.Controls.Add(mainPanel);


		Name = StringDecoder.DecodeString("\u0019\u0013\u001B>>(?))\n;=?");
		Size = new System.Drawing.Size(680, 400);
		StatusBarHelper.SetStatusBarText(this, "");


		historyPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(historyGrid)).EndInit();
		notesPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(notesGrid)).EndInit();
		mainPanel.ResumeLayout(false);
		ResumeLayout(false);


	}
	#endregion

	#region Variable declarations
	// Designer Declarations
	private NoteItemView notesGrid, historyGrid;
	private System.Windows.Forms.Label notesLabel;
	private System.Windows.Forms.Label historyLabel;
	private System.Windows.Forms.Panel notesPanel, historyPanel, mainPanel;

	// Program Declarations
	private IContainer components;
	/// <summary>
	/// Null until the first LoadData call creates it.
	/// </summary>
	private AddressCollection addressCollection;
	private ContactHistorySource historySource;
	private SpringLayoutManager layout;
	#endregion
}
