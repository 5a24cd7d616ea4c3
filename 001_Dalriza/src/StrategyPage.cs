using Dalriza.Record;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Edits the project's strategy text and lists goal actions in a grid. The strategy editor is
/// refreshed on every LoadData. The action rows are copied, registered and bound to a goal-filtered
/// list only when the flag is true. SaveData writes the text back to the project record, then
/// flushes grid edits.
/// </summary>
public class StrategyPage : ProjectForm.RecordPageBase
{
	private IContainer components;
	private NoteItemView actionsGrid;
	private System.Windows.Forms.Label strategyLabel;
	private TrackingRecord strategyEditor;
	private GoalActionCollection actions;

	public StrategyPage()
	{
		this.components = null;
		this.InitializeComponent();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		this.RegisterRecordGrid(this.actionsGrid);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);
		ProjectRecord project = base.b();
		this.strategyEditor.Text = project.Strategy;
		if (on)
		{
			((DataSetBase)base.g()).a().a().a(((DataSetBase)base.h().a()).a().a(), base.e());
			this.RegisterRecordTable(((DataSetBase)base.g()).a().a());
			this.actions = new GoalActionCollection(base.g(), base.e());
			this.actions.FilterOnGoalId(base.c());
			this.actionsGrid.a(this.actions);
			FormattedTextPanel panel = base.h().a(520L);
			this.actionsGrid.a(panel);
		}
	}

	protected override void SaveData()
	{
		base.SaveData();
		ProjectRecord project = base.b();
		project.Strategy = this.strategyEditor.Text;
		this.actionsGrid.UpdateData();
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
		this.actionsGrid = new NoteItemView();
		this.strategyLabel = new System.Windows.Forms.Label();
		this.strategyEditor = new TrackingRecord();
		((ISupportInitialize)this.actionsGrid).BeginInit();
		((ISupportInitialize)this.strategyEditor).BeginInit();
		base.SuspendLayout();
		this.actionsGrid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.actionsGrid.B(true);
		this.actionsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.actionsGrid.e(StringDecoder.DecodeString(""));
		this.actionsGrid.Location = new System.Drawing.Point(8, 160);
		this.actionsGrid.Name = StringDecoder.DecodeString("7\u001B9.354)\u001D(3>");
		this.actionsGrid.f(StringDecoder.DecodeString("\u001B9.354)"));
		this.actionsGrid.u(true);
		this.actionsGrid.t(true);
		this.actionsGrid.Size = new System.Drawing.Size(552, 176);
		StatusBarHelper.SetStatusBarText(this.actionsGrid, StringDecoder.DecodeString(""));
		this.actionsGrid.SyncWithCurrencyManager = false;
		this.actionsGrid.TabIndex = 2;
		this.actionsGrid.Text = StringDecoder.DecodeString("\u001B9.354)");
		this.strategyLabel.Location = new System.Drawing.Point(8, 8);
		this.strategyLabel.Name = StringDecoder.DecodeString("7\t.(;.?=#\u0016;8?6");
		StatusBarHelper.SetStatusBarText(this.strategyLabel, StringDecoder.DecodeString(""));
		this.strategyLabel.TabIndex = 0;
		this.strategyLabel.Text = StringDecoder.DecodeString("|\t.(;.?=#`");
		this.strategyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.strategyEditor.AcceptsReturn = true;
		this.strategyEditor.AlwaysInEditMode = true;
		this.strategyEditor.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.strategyEditor.Location = new System.Drawing.Point(8, 32);
		this.strategyEditor.Multiline = true;
		this.strategyEditor.Name = StringDecoder.DecodeString("7\t.(;.?=#\u001F>3.5(");
		this.strategyEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.strategyEditor.a(System.Windows.Forms.ScrollBars.Vertical);
		this.strategyEditor.Size = new System.Drawing.Size(552, 120);
		StatusBarHelper.SetStatusBarText(this.strategyEditor, StringDecoder.DecodeString(""));
		this.strategyEditor.TabIndex = 1;
		base.Controls.Add(this.strategyEditor);
		base.Controls.Add(this.strategyLabel);
		base.Controls.Add(this.actionsGrid);
		base.Name = StringDecoder.DecodeString("\u001D\u0013\u001B9.354)\n;=?");
		base.Size = new System.Drawing.Size(568, 344);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((ISupportInitialize)this.actionsGrid).EndInit();
		((ISupportInitialize)this.strategyEditor).EndInit();
		base.ResumeLayout(false);
	}
}
