/*
 * Shows the goal's empowering beliefs in a single grid. The grid sits in a panel that a vertical
 * SpringLayout sizes with weight 2.0. LoadData does all its work only when its flag is true. It
 * copies the belief rows into the page's data set and registers that table. It then binds a list
 * filtered on the goal id and attaches the record view fetched with id 530. SaveData only flushes
 * pending grid edits after the base save.
 */
using Dalriza.Common.Layout;
using Dalriza.Record;
using System.ComponentModel;
using System.Windows.Forms;

public class ItemListPage : GoalDetailForm.RecordPageBase
{
	private IContainer components;
	private System.Windows.Forms.Panel containerPanel;
	private System.Windows.Forms.Panel beliefsPanel;
	private NoteItemView beliefsGrid;
	private SpringLayout springLayout;
	private BeliefCollection beliefs;

	public ItemListPage()
	{
		this.components = null;
		this.InitializeComponent();
		this.springLayout = new SpringLayout(this.components);
		this.springLayout.SetOrientation(SpringerOrientation.Vertical);
		this.springLayout.SetContainer(this.containerPanel);
		this.springLayout.AddControl(this.beliefsPanel, 2.0);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		this.RegisterRecordGrid(this.beliefsGrid);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);
		if (on)
		{
			// The copy must come before registration and before the list is built, because both
			// work on this page-level table.
			base.g().TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).CopyFrom(base.h().GetDatabase().TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable), base.e());
			this.RegisterRecordTable(base.g().TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable));
			this.beliefs = new BeliefCollection(base.g(), base.e());
			this.beliefs.FilterOnGoalId(base.c());
			this.beliefsGrid.a(this.beliefs);
			object panel = base.h().GetRecordView(530L);
			this.beliefsGrid.a(panel);
		}
	}

	protected override void SaveData()
	{
		base.SaveData();
		this.beliefsGrid.UpdateData();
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
		this.containerPanel = new System.Windows.Forms.Panel();
		this.beliefsPanel = new System.Windows.Forms.Panel();
		this.beliefsGrid = new NoteItemView();
		this.containerPanel.SuspendLayout();
		this.beliefsPanel.SuspendLayout();
		((ISupportInitialize)this.beliefsGrid).BeginInit();
		base.SuspendLayout();
		this.containerPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.containerPanel.Controls.Add(this.beliefsPanel);
		this.containerPanel.Location = new System.Drawing.Point(0, 8);
		this.containerPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		this.containerPanel.Size = new System.Drawing.Size(568, 256);
		StatusBarHelper.SetStatusBarText(this.containerPanel, StringDecoder.DecodeString(""));
		this.containerPanel.TabIndex = 0;
		this.beliefsPanel.Controls.Add(this.beliefsGrid);
		this.beliefsPanel.Location = new System.Drawing.Point(0, 8);
		this.beliefsPanel.Name = StringDecoder.DecodeString("7\u001F7*5-?(34=\u0018?63?<)\n;4?6");
		this.beliefsPanel.Size = new System.Drawing.Size(568, 216);
		StatusBarHelper.SetStatusBarText(this.beliefsPanel, StringDecoder.DecodeString(""));
		this.beliefsPanel.TabIndex = 0;
		this.beliefsGrid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.beliefsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.beliefsGrid.e(StringDecoder.DecodeString(""));
		this.beliefsGrid.Location = new System.Drawing.Point(8, 8);
		this.beliefsGrid.Name = StringDecoder.DecodeString("7\u001F7*5-?(34=\u0018?63?<)\u001D(3>");
		this.beliefsGrid.f(StringDecoder.DecodeString(""));
		this.beliefsGrid.u(true);
		this.beliefsGrid.t(true);
		this.beliefsGrid.Size = new System.Drawing.Size(552, 200);
		StatusBarHelper.SetStatusBarText(this.beliefsGrid, StringDecoder.DecodeString(""));
		this.beliefsGrid.TabIndex = 0;
		this.beliefsGrid.Text = StringDecoder.DecodeString("");
		base.Controls.Add(this.containerPanel);
		base.Name = StringDecoder.DecodeString("\u001D\u0013\u0018?63?<)\n;=?");
		base.Size = new System.Drawing.Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		this.containerPanel.ResumeLayout(false);
		this.beliefsPanel.ResumeLayout(false);
		((ISupportInitialize)this.beliefsGrid).EndInit();
		base.ResumeLayout(false);
	}
}
