/*
 * Edits a goal's baseline and limiting-factor text and lists the goal's obstacles in a grid. The
 * constructor places three panels in a vertical SpringLayout with weights 1, 1 and 3, so the
 * obstacles panel gets three of five parts. LoadData refreshes both text editors from the goal
 * record on every call. Only when its flag is true does it copy obstacle rows into the page's data
 * set and bind a goal-filtered list to the grid.
 */
using Dalriza.Common.Layout;
using Dalriza.Record;
using System.ComponentModel;
using System.Windows.Forms;

public class BaselinePage : GoalDetailForm.RecordPageBase
{
	private IContainer components;
	private System.Windows.Forms.Panel containerPanel;
	private System.Windows.Forms.Panel limitingFactorPanel;
	private ActionTrackingBase limitingFactorEditor;
	private System.Windows.Forms.Label limitingFactorLabel;
	private System.Windows.Forms.Panel baselinePanel;
	private ActionTrackingBase baselineEditor;
	private System.Windows.Forms.Label baselineLabel;
	private System.Windows.Forms.Panel obstaclesPanel;
	private NoteItemView obstaclesGrid;
	private SpringLayout springLayout;
	private ObstacleListView obstacles;

	public BaselinePage()
	{
		this.components = null;
		this.InitializeComponent();
		this.springLayout = new SpringLayout(this.components);
		this.springLayout.SetOrientation(SpringerOrientation.Vertical);
		// SpringLayout needs the panels InitializeComponent created, so this must follow that
		// call.
		this.springLayout.SetContainer(this.containerPanel);
		this.springLayout.AddControl(this.baselinePanel, 1.0);
		this.springLayout.AddControl(this.limitingFactorPanel, 1.0);
		this.springLayout.AddControl(this.obstaclesPanel, 3.0);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		this.RegisterRecordGrid(this.obstaclesGrid);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);
		Project3 project = base.GetProject();
		ProjectGoal goal = project.GetGoalRecord(true);
		this.baselineEditor.Text = goal.Baseline;
		this.limitingFactorEditor.Text = goal.LimitingFactor;
		if (on)
		{
			// The rows are copied into the page's table before the table is registered and before
			// the list is built over it, so both see the copied obstacles.
			base.g().TableOf(DataSetBase.RecordType.GoalObstaclesTable).CopyFrom(base.h().GetDatabase().TableOf(DataSetBase.RecordType.GoalObstaclesTable), base.e());
			this.RegisterRecordTable(base.g().TableOf(DataSetBase.RecordType.GoalObstaclesTable));
			this.obstacles = new ObstacleListView(base.g(), base.e());
			this.obstacles.FilterOnGoalId(base.c());
			this.obstaclesGrid.a(this.obstacles);
			this.obstaclesGrid.a(base.h().GetRecordView(500L));
		}
	}

	protected override void SaveData()
	{
		base.SaveData();
		Project3 project = base.GetProject();
		ProjectGoal goal = project.GetGoalRecord(true);
		// The goal record is fetched the same way LoadData read it. The edited text is written
		// back to it before UpdateData pushes the grid's own edits.
		goal.Baseline = this.baselineEditor.Text;
		goal.LimitingFactor = this.limitingFactorEditor.Text;
		this.obstaclesGrid.UpdateData();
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
		this.limitingFactorPanel = new System.Windows.Forms.Panel();
		this.limitingFactorEditor = new ActionTrackingBase();
		this.limitingFactorLabel = new System.Windows.Forms.Label();
		this.baselinePanel = new System.Windows.Forms.Panel();
		this.baselineEditor = new ActionTrackingBase();
		this.baselineLabel = new System.Windows.Forms.Label();
		this.obstaclesPanel = new System.Windows.Forms.Panel();
		this.obstaclesGrid = new NoteItemView();
		this.containerPanel.SuspendLayout();
		this.limitingFactorPanel.SuspendLayout();
		((ISupportInitialize)this.limitingFactorEditor).BeginInit();
		this.baselinePanel.SuspendLayout();
		((ISupportInitialize)this.baselineEditor).BeginInit();
		this.obstaclesPanel.SuspendLayout();
		((ISupportInitialize)this.obstaclesGrid).BeginInit();
		base.SuspendLayout();
		this.containerPanel.Controls.Add(this.limitingFactorPanel);
		this.containerPanel.Controls.Add(this.baselinePanel);
		this.containerPanel.Controls.Add(this.obstaclesPanel);
		this.containerPanel.Dock = DockStyle.Fill;
		this.containerPanel.Location = new System.Drawing.Point(0, 0);
		this.containerPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		this.containerPanel.Size = new System.Drawing.Size(512, 296);
		StatusBarHelper.SetStatusBarText(this.containerPanel, StringDecoder.DecodeString(""));
		this.containerPanel.TabIndex = 0;
		this.limitingFactorPanel.Controls.Add(this.limitingFactorEditor);
		this.limitingFactorPanel.Controls.Add(this.limitingFactorLabel);
		this.limitingFactorPanel.Location = new System.Drawing.Point(0, 80);
		this.limitingFactorPanel.Name = StringDecoder.DecodeString("7\u0016373.34=\u001C;9.5(\n;4?6");
		this.limitingFactorPanel.Size = new System.Drawing.Size(512, 56);
		StatusBarHelper.SetStatusBarText(this.limitingFactorPanel, StringDecoder.DecodeString(""));
		this.limitingFactorPanel.TabIndex = 1;
		this.limitingFactorEditor.AcceptsReturn = true;
		this.limitingFactorEditor.AlwaysInEditMode = true;
		this.limitingFactorEditor.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.limitingFactorEditor.Location = new System.Drawing.Point(8, 24);
		this.limitingFactorEditor.Multiline = true;
		this.limitingFactorEditor.Name = StringDecoder.DecodeString("7\u0016373.34=\u001C;9.5(\u001F>3.5(");
		this.limitingFactorEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.limitingFactorEditor.a(System.Windows.Forms.ScrollBars.Vertical);
		this.limitingFactorEditor.Size = new System.Drawing.Size(496, 24);
		StatusBarHelper.SetStatusBarText(this.limitingFactorEditor, StringDecoder.DecodeString(""));
		this.limitingFactorEditor.TabIndex = 1;
		this.limitingFactorLabel.Location = new System.Drawing.Point(8, 8);
		this.limitingFactorLabel.Name = StringDecoder.DecodeString("");
		StatusBarHelper.SetStatusBarText(this.limitingFactorLabel, StringDecoder.DecodeString(""));
		this.limitingFactorLabel.TabIndex = 0;
		this.limitingFactorLabel.Text = StringDecoder.DecodeString("");
		this.baselinePanel.Controls.Add(this.baselineEditor);
		this.baselinePanel.Controls.Add(this.baselineLabel);
		this.baselinePanel.Location = new System.Drawing.Point(0, 8);
		this.baselinePanel.Name = StringDecoder.DecodeString("7\u0018;)?634?\n;4?6");
		this.baselinePanel.Size = new System.Drawing.Size(512, 56);
		StatusBarHelper.SetStatusBarText(this.baselinePanel, StringDecoder.DecodeString(""));
		this.baselinePanel.TabIndex = 0;
		this.baselineEditor.AcceptsReturn = true;
		this.baselineEditor.AlwaysInEditMode = true;
		this.baselineEditor.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.baselineEditor.Location = new System.Drawing.Point(8, 24);
		this.baselineEditor.Multiline = true;
		this.baselineEditor.Name = StringDecoder.DecodeString("7\u0018;)?634?\u001F>3.5(");
		this.baselineEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.baselineEditor.a(System.Windows.Forms.ScrollBars.Vertical);
		this.baselineEditor.Size = new System.Drawing.Size(496, 24);
		StatusBarHelper.SetStatusBarText(this.baselineEditor, StringDecoder.DecodeString(""));
		this.baselineEditor.TabIndex = 1;
		this.baselineLabel.Location = new System.Drawing.Point(8, 8);
		this.baselineLabel.Name = StringDecoder.DecodeString("");
		this.baselineLabel.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.baselineLabel, StringDecoder.DecodeString(""));
		this.baselineLabel.TabIndex = 0;
		this.baselineLabel.Text = StringDecoder.DecodeString("|\u0018;)?634?`");
		this.obstaclesPanel.Controls.Add(this.obstaclesGrid);
		this.obstaclesPanel.Location = new System.Drawing.Point(0, 200);
		this.obstaclesPanel.Name = StringDecoder.DecodeString("7\u00158).;96?)\n;4?6");
		this.obstaclesPanel.Size = new System.Drawing.Size(512, 80);
		StatusBarHelper.SetStatusBarText(this.obstaclesPanel, StringDecoder.DecodeString(""));
		this.obstaclesPanel.TabIndex = 2;
		this.obstaclesGrid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.obstaclesGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.obstaclesGrid.e(StringDecoder.DecodeString(""));
		this.obstaclesGrid.Location = new System.Drawing.Point(8, 0);
		this.obstaclesGrid.Name = StringDecoder.DecodeString("7\u00158).;96?)\u001D(3>");
		this.obstaclesGrid.f(StringDecoder.DecodeString("\u00158).;96?)"));
		this.obstaclesGrid.u(true);
		this.obstaclesGrid.t(true);
		this.obstaclesGrid.Size = new System.Drawing.Size(496, 72);
		StatusBarHelper.SetStatusBarText(this.obstaclesGrid, StringDecoder.DecodeString(""));
		this.obstaclesGrid.TabIndex = 0;
		this.obstaclesGrid.Text = StringDecoder.DecodeString("\u00158).;96?)");
		base.Controls.Add(this.containerPanel);
		base.Name = StringDecoder.DecodeString("\u001D\u0013\u00158).;96?)\n;=?");
		base.Size = new System.Drawing.Size(512, 296);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		this.containerPanel.ResumeLayout(false);
		this.limitingFactorPanel.ResumeLayout(false);
		((ISupportInitialize)this.limitingFactorEditor).EndInit();
		this.baselinePanel.ResumeLayout(false);
		((ISupportInitialize)this.baselineEditor).EndInit();
		this.obstaclesPanel.ResumeLayout(false);
		((ISupportInitialize)this.obstaclesGrid).EndInit();
		base.ResumeLayout(false);
	}
}
