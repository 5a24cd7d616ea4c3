using Dalriza.Record;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Shows the goal's benefits in a grid. When LoadData's flag is true, it copies the benefit rows
/// into the page's data set and registers that table. It then binds a list filtered on the goal id
/// and attaches the record view fetched with id 590. SaveData flushes the grid's pending edits
/// after the base save.
/// </summary>
public class SubItemPage : GoalDetailForm.RecordPageBase
{
	private IContainer components;
	private NoteItemView benefitsGrid;
	private BenefitTable benefits;

	public SubItemPage()
	{
		this.components = null;
		this.InitializeComponent();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		this.RegisterRecordGrid(this.benefitsGrid);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);
		if (on)
		{
			// The copy runs before registration and list creation so both operate on the populated
			// page table.
			base.g().TableOf(DataSetBase.RecordType.GoalBenefitsTable).CopyFrom(base.h().GetDatabase().TableOf(DataSetBase.RecordType.GoalBenefitsTable), base.e());
			this.RegisterRecordTable(base.g().TableOf(DataSetBase.RecordType.GoalBenefitsTable));
			this.benefits = new BenefitTable(base.g(), base.e());
			this.benefits.FilterOnGoalId(base.c());
			this.benefitsGrid.a(this.benefits);
			object panel = base.h().GetRecordView(590L);
			this.benefitsGrid.a(panel);
		}
	}

	protected override void SaveData()
	{
		base.SaveData();
		this.benefitsGrid.UpdateData();
	}

	protected override bool ValidateData()
	{
		return  (!base.ValidateData())? false : true;
	}

	protected override void Dispose(bool on)
	{
		if (on && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(on);
	}

	private void InitializeComponent()
	{
		this.benefitsGrid = new NoteItemView();
		((ISupportInitialize)this.benefitsGrid).BeginInit();
		base.SuspendLayout();
		this.benefitsGrid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.benefitsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.benefitsGrid.e(StringDecoder.DecodeString(""));
		this.benefitsGrid.Location = new System.Drawing.Point(8, 8);
		this.benefitsGrid.Name = StringDecoder.DecodeString("7\u0018?4?<3.)\u001D(3>");
		this.benefitsGrid.f(StringDecoder.DecodeString("\u0018?4?<3.)"));
		this.benefitsGrid.u(true);
		this.benefitsGrid.t(true);
		this.benefitsGrid.Size = new System.Drawing.Size(552, 256);
		StatusBarHelper.SetStatusBarText(this.benefitsGrid, StringDecoder.DecodeString(""));
		this.benefitsGrid.TabIndex = 0;
		this.benefitsGrid.Text = StringDecoder.DecodeString("\u0018?4?<3.)");
		base.Controls.Add(this.benefitsGrid);
		base.Name = StringDecoder.DecodeString("\u001D\u0013\u0018?4?<3.)\n;=?");
		base.Size = new System.Drawing.Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((ISupportInitialize)this.benefitsGrid).EndInit();
		base.ResumeLayout(false);
	}
}
