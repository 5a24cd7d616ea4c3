/*
 * Shows the wishes linked to the current record in four grids, one for each pairing of want or
 * don't want with have or don't have. The constructor builds the controls, then nests spring
 * layouts: a vertical one holding a top and a bottom panel, and a horizontal one inside each
 * holding two quadrant panels. LoadData copies the wishes table into the cloned database and gives
 * each grid a collection filtered to this record and one motivation type. SaveData runs the base
 * save first and then lets each grid update its data.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Common.Layout;
using Dalriza.Achieve.BRANOLIO;

public class MotivationQuadrantScreen : RecordDetailForm.RecordDetailPanel
{
	private System.ComponentModel.IContainer components;
	private SpringLayoutManager mainLayout;
	private SpringLayoutManager topLayout;
	private SpringLayoutManager bottomLayout;
	private System.Windows.Forms.Panel topPanel;
	private System.Windows.Forms.Panel bottomPanel;
	private System.Windows.Forms.Panel wantDontHavePanel;
	private System.Windows.Forms.Panel dontWantHavePanel;
	private System.Windows.Forms.Panel wantHavePanel;
	private System.Windows.Forms.Panel dontWantDontHavePanel;
	private System.Windows.Forms.Label wantDontHaveLabel;
	private System.Windows.Forms.Label dontWantHaveLabel;
	private System.Windows.Forms.Label wantHaveLabel;
	private System.Windows.Forms.Label dontWantDontHaveLabel;
	/// <summary>
	/// The grids are created in InitializeComponent, so they are non-null once the constructor has
	/// run.
	/// </summary>
	NoteItemView wantDontHaveGrid = null;
	NoteItemView dontWantHaveGrid = null;
	NoteItemView wantHaveGrid = null;
	NoteItemView dontWantDontHaveGrid = null;
	/// <summary>
	/// These stay null until LoadData runs with on set to true.
	/// </summary>
	WishCollection wantDontHaveWishes = null;
	WishCollection dontWantHaveWishes = null;
	WishCollection wantHaveWishes = null;
	WishCollection dontWantDontHaveWishes = null;

	public MotivationQuadrantScreen()
		: base()
	{
		// InitializeComponent never assigns components, so every SpringLayoutManager below is
		// built with null, and Dispose skips disposing it.
		components = null;

		InitializeComponent();

		// The layouts must be built after InitializeComponent, because they take the panels it
		// creates and would otherwise receive null controls.
		mainLayout = new SpringLayoutManager(components);

		mainLayout.SetContainer(this);
		mainLayout.SetOrientation(SpringerOrientation.Vertical);
		mainLayout.AddControl(topPanel, 1);
		mainLayout.AddControl(this.bottomPanel, 1);

		topLayout = new SpringLayoutManager(components);

		topLayout.SetContainer(topPanel);
		topLayout.SetOrientation(SpringerOrientation.Horizontal);
		topLayout.AddControl(this.wantDontHavePanel, 1);
		topLayout.AddControl(this.dontWantHavePanel, 1);

		bottomLayout = new SpringLayoutManager(components);

		bottomLayout.SetContainer(this.bottomPanel);
		bottomLayout.SetOrientation(SpringerOrientation.Horizontal);
		bottomLayout.AddControl(this.wantHavePanel, 1);
		bottomLayout.AddControl(this.dontWantDontHavePanel, 1);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();

		// Relies on the constructor having already created the four grids.
		RegisterRecordGrid(wantDontHaveGrid);
		RegisterRecordGrid(dontWantHaveGrid);
		RegisterRecordGrid(wantHaveGrid);
		RegisterRecordGrid(dontWantDontHaveGrid);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);

		GetRecordInformationForm();

		if (on)
		{
			// The wishes matching the detail criteria are copied from the document's database into
			// the clone. The clone's table is then registered before any collection reads it.
			GetClonedDatabase().TableOf(DataSetBase.RecordType.WishesTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.WishesTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.WishesTable));
			RegisterDetailRecordType(29, GetClonedDatabase().TableOf(DataSetBase.RecordType.WishesTable));

			// Each collection reads from the clone with the same criteria, then is narrowed to
			// this record's id and one motivation type. When on is false, the collections and
			// grids keep whatever they held before.
			wantDontHaveWishes = new WishCollection(GetClonedDatabase(), GetDetailRecordCriteria());
			wantDontHaveWishes.FilterOnResultAreaId(GetRecordId());
			wantDontHaveWishes.FilterOnType(true, MotivationType.WantAndDontHave);
			wantDontHaveGrid.a(wantDontHaveWishes);
			wantDontHaveGrid.a(GetDocument().GetRecordView(220L));

			wantHaveWishes = new WishCollection(GetClonedDatabase(), GetDetailRecordCriteria());
			wantHaveWishes.FilterOnResultAreaId(GetRecordId());
			wantHaveWishes.FilterOnType(true, MotivationType.WantAndHave);
			wantHaveGrid.a(wantHaveWishes);
			wantHaveGrid.a(GetDocument().GetRecordView(220L));

			dontWantHaveWishes = new WishCollection(GetClonedDatabase(), GetDetailRecordCriteria());
			dontWantHaveWishes.FilterOnResultAreaId(GetRecordId());
			dontWantHaveWishes.FilterOnType(true, MotivationType.DontWantAndHave);
			dontWantHaveGrid.a(dontWantHaveWishes);
			dontWantHaveGrid.a(GetDocument().GetRecordView(220L));

			dontWantDontHaveWishes = new WishCollection(GetClonedDatabase(), GetDetailRecordCriteria());
			dontWantDontHaveWishes.FilterOnResultAreaId(GetRecordId());
			dontWantDontHaveWishes.FilterOnType(true, MotivationType.DontWantAndDontHave);
			dontWantDontHaveGrid.a(dontWantDontHaveWishes);
			dontWantDontHaveGrid.a(GetDocument().GetRecordView(220L));
		}
	}

	protected override void SaveData()
	{
		base.SaveData();

		// Every grid is updated after the base save, in the order listed.
		wantDontHaveGrid.UpdateData();
		dontWantHaveGrid.UpdateData();
		wantHaveGrid.UpdateData();
		dontWantDontHaveGrid.UpdateData();
	}

	protected override bool ValidateData()
	{
		// Adds no checks of its own, so the result always equals the base result.
		if (!base.ValidateData())
			return false;

		return true;
	}

	protected override void Dispose(bool on)
	{
		if (on)
		{
			if (components != null)
				components.Dispose();
		}

		base.Dispose(on);
	}

	/// <summary>
	/// Layout is suspended on every container and the grids are wrapped in BeginInit/EndInit. This
	/// way all properties are set before any layout or initialization runs.
	/// </summary>
	private void InitializeComponent()
	{
        this.topPanel = new System.Windows.Forms.Panel();
        this.dontWantHavePanel = new System.Windows.Forms.Panel();
        this.dontWantHaveGrid = new NoteItemView();
        this.dontWantHaveLabel = new System.Windows.Forms.Label();
        this.wantDontHavePanel = new System.Windows.Forms.Panel();
        this.wantDontHaveGrid = new NoteItemView();
        this.wantDontHaveLabel = new System.Windows.Forms.Label();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.dontWantDontHavePanel = new System.Windows.Forms.Panel();
        this.dontWantDontHaveGrid = new NoteItemView();
        this.dontWantDontHaveLabel = new System.Windows.Forms.Label();
        this.wantHavePanel = new System.Windows.Forms.Panel();
        this.wantHaveGrid = new NoteItemView();
        this.wantHaveLabel = new System.Windows.Forms.Label();
        this.topPanel.SuspendLayout();
        this.dontWantHavePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dontWantHaveGrid)).BeginInit();
        this.wantDontHavePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.wantDontHaveGrid)).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.dontWantDontHavePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dontWantDontHaveGrid)).BeginInit();
        this.wantHavePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.wantHaveGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // topPanel
        // 
        this.topPanel.Controls.Add(this.wantDontHavePanel);
        this.topPanel.Controls.Add(this.dontWantHavePanel);
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = "brc";
        this.topPanel.Size = new System.Drawing.Size(520, 136);
        StatusBarHelper.SetStatusBarText(this.topPanel, "");
        this.topPanel.TabIndex = 0;
        // 
        // dontWantHavePanel
        // 
        this.dontWantHavePanel.Controls.Add(this.dontWantHaveGrid);
        this.dontWantHavePanel.Controls.Add(this.dontWantHaveLabel);
        this.dontWantHavePanel.Location = new System.Drawing.Point(240, 8);
        this.dontWantHavePanel.Name = "d";
        this.dontWantHavePanel.Size = new System.Drawing.Size(264, 120);
        StatusBarHelper.SetStatusBarText(this.dontWantHavePanel, "");
        this.dontWantHavePanel.TabIndex = 1;
        // 
        // dontWantHaveGrid
        // 
        this.dontWantHaveGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.dontWantHaveGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;

        this.dontWantHaveGrid.MergeExcludedColumns = "";

        this.dontWantHaveGrid.Location = new System.Drawing.Point(8, 32);
        this.dontWantHaveGrid.Name = StringDecoder.DecodeString("7\u001E54.\r;4.\u001B4>\u0012;,?\u001D(3>");

        this.dontWantHaveGrid.RestrictedColumns = null;
        this.dontWantHaveGrid.RestrictReadOnlyColumns = true;
        this.dontWantHaveGrid.ShowDeleteMenuItem = true;
        this.dontWantHaveGrid.Size = new System.Drawing.Size(248, 80);
        StatusBarHelper.SetStatusBarText(this.dontWantHaveGrid, "");
        this.dontWantHaveGrid.TabIndex = 1;
        this.dontWantHaveGrid.Text = null;
        // 
        // dontWantHaveLabel
        // 
        this.dontWantHaveLabel.Location = new System.Drawing.Point(8, 8);
        this.dontWantHaveLabel.Name = "brf";
        this.dontWantHaveLabel.Size = new System.Drawing.Size(120, 23);
        StatusBarHelper.SetStatusBarText(this.dontWantHaveLabel, "");
        this.dontWantHaveLabel.TabIndex = 0;
        this.dontWantHaveLabel.Text = "brf";
        this.dontWantHaveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // wantDontHavePanel
        // 
        this.wantDontHavePanel.Controls.Add(this.wantDontHaveGrid);
        this.wantDontHavePanel.Controls.Add(this.wantDontHaveLabel);
        this.wantDontHavePanel.Location = new System.Drawing.Point(0, 8);
        this.wantDontHavePanel.Name = "c";
        this.wantDontHavePanel.Size = new System.Drawing.Size(232, 120);
        StatusBarHelper.SetStatusBarText(this.wantDontHavePanel, "");
        this.wantDontHavePanel.TabIndex = 0;
        // 
        // wantDontHaveGrid
        // 
        this.wantDontHaveGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.wantDontHaveGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;

        this.wantDontHaveGrid.MergeExcludedColumns = "";

        this.wantDontHaveGrid.Location = new System.Drawing.Point(8, 32);
        this.wantDontHaveGrid.Name = StringDecoder.DecodeString("7\r;4.\u001B4>\u001E54.\u0012;,?\u001D(3>");

        this.wantDontHaveGrid.RestrictedColumns = null;
        this.wantDontHaveGrid.RestrictReadOnlyColumns = true;
        this.wantDontHaveGrid.ShowDeleteMenuItem = true;
        this.wantDontHaveGrid.Size = new System.Drawing.Size(216, 80);
        StatusBarHelper.SetStatusBarText(this.wantDontHaveGrid, "");
        this.wantDontHaveGrid.TabIndex = 1;
        this.wantDontHaveGrid.Text = null;
        // 
        // wantDontHaveLabel
        // 
        this.wantDontHaveLabel.Location = new System.Drawing.Point(8, 8);
        this.wantDontHaveLabel.Name = "brd";
        this.wantDontHaveLabel.Size = new System.Drawing.Size(120, 23);
        StatusBarHelper.SetStatusBarText(this.wantDontHaveLabel, "");
        this.wantDontHaveLabel.TabIndex = 0;
        this.wantDontHaveLabel.Text = "brd";
        this.wantDontHaveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.dontWantDontHavePanel);
        this.bottomPanel.Controls.Add(this.wantHavePanel);
        this.bottomPanel.Location = new System.Drawing.Point(0, 160);
        this.bottomPanel.Name = StringDecoder.DecodeString("7\u000B/;>(;4.in\n;4?6");
        this.bottomPanel.Size = new System.Drawing.Size(520, 144);
        StatusBarHelper.SetStatusBarText(this.bottomPanel, "");
        this.bottomPanel.TabIndex = 1;
        // 
        // dontWantDontHavePanel
        // 
        this.dontWantDontHavePanel.Controls.Add(this.dontWantDontHaveGrid);
        this.dontWantDontHavePanel.Controls.Add(this.dontWantDontHaveLabel);
        this.dontWantDontHavePanel.Location = new System.Drawing.Point(240, 8);
        this.dontWantDontHavePanel.Name = "f";
        this.dontWantDontHavePanel.Size = new System.Drawing.Size(264, 128);
        StatusBarHelper.SetStatusBarText(this.dontWantDontHavePanel, "");
        this.dontWantDontHavePanel.TabIndex = 1;
        // 
        // dontWantDontHaveGrid
        // 
        this.dontWantDontHaveGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.dontWantDontHaveGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;

        this.dontWantDontHaveGrid.MergeExcludedColumns = "";

        this.dontWantDontHaveGrid.Location = new System.Drawing.Point(8, 32);
        this.dontWantDontHaveGrid.Name = StringDecoder.DecodeString("7\r;4.\u000E5\u001B,53>\u001D(3>");

        this.dontWantDontHaveGrid.RestrictedColumns = null;
        this.dontWantDontHaveGrid.RestrictReadOnlyColumns = true;
        this.dontWantDontHaveGrid.ShowDeleteMenuItem = true;
        this.dontWantDontHaveGrid.Size = new System.Drawing.Size(248, 88);
        StatusBarHelper.SetStatusBarText(this.dontWantDontHaveGrid, "");
        this.dontWantDontHaveGrid.TabIndex = 1;
        this.dontWantDontHaveGrid.Text = null;
        // 
        // dontWantDontHaveLabel
        // 
        this.dontWantDontHaveLabel.Location = new System.Drawing.Point(8, 8);
        this.dontWantDontHaveLabel.Name = "brj";
        this.dontWantDontHaveLabel.Size = new System.Drawing.Size(80, 23);
        StatusBarHelper.SetStatusBarText(this.dontWantDontHaveLabel, "");
        this.dontWantDontHaveLabel.TabIndex = 0;
        this.dontWantDontHaveLabel.Text = "brj";
        this.dontWantDontHaveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // wantHavePanel
        // 
        this.wantHavePanel.Controls.Add(this.wantHaveGrid);
        this.wantHavePanel.Controls.Add(this.wantHaveLabel);
        this.wantHavePanel.Location = new System.Drawing.Point(0, 8);
        this.wantHavePanel.Name = "e";
        this.wantHavePanel.Size = new System.Drawing.Size(232, 128);
        StatusBarHelper.SetStatusBarText(this.wantHavePanel, "");
        this.wantHavePanel.TabIndex = 0;
        // 
        // wantHaveGrid
        // 
        this.wantHaveGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.wantHaveGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;

        this.wantHaveGrid.MergeExcludedColumns = "";

        this.wantHaveGrid.Location = new System.Drawing.Point(8, 32);
        this.wantHaveGrid.Name = StringDecoder.DecodeString("7\r;4.\u001B4>\u0012;,?\u001D(3>");

        this.wantHaveGrid.RestrictedColumns = new string[] { StringDecoder.DecodeString("\r;4.z;4>z\u0012;,?") };
        this.wantHaveGrid.RestrictReadOnlyColumns = true;
        this.wantHaveGrid.ShowDeleteMenuItem = true;
        this.wantHaveGrid.Size = new System.Drawing.Size(216, 88);
        StatusBarHelper.SetStatusBarText(this.wantHaveGrid, "");
        this.wantHaveGrid.TabIndex = 1;
        this.wantHaveGrid.Text = StringDecoder.DecodeString("\r;4.z;4>z\u0012;,?");
        // 
        // wantHaveLabel
        // 
        this.wantHaveLabel.Location = new System.Drawing.Point(8, 8);
        this.wantHaveLabel.Name = "brh";
        this.wantHaveLabel.Size = new System.Drawing.Size(88, 23);
        StatusBarHelper.SetStatusBarText(this.wantHaveLabel, "");
        this.wantHaveLabel.TabIndex = 0;
        this.wantHaveLabel.Text = StringDecoder.DecodeString("\r;4.z;4>z|\u0012;,?`");
        this.wantHaveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // MotivationQuadrantScreen
        // 
        this.Controls.Add(this.topPanel);
        this.Controls.Add(this.bottomPanel);
        this.Name = StringDecoder.DecodeString("\u0008\u001B\u0013\r3)2\n;=?");
        this.Size = new System.Drawing.Size(520, 304);
        StatusBarHelper.SetStatusBarText(this, "");
        this.topPanel.ResumeLayout(false);
        this.dontWantHavePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dontWantHaveGrid)).EndInit();
        this.wantDontHavePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.wantDontHaveGrid)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.dontWantDontHavePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dontWantDontHaveGrid)).EndInit();
        this.wantHavePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.wantHaveGrid)).EndInit();
        this.ResumeLayout(false);

	}
}
