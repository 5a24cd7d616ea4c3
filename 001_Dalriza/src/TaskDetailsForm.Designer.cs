using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.PTA.TaskScheduling;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;

partial class TaskDetailsForm
{
	private System.ComponentModel.Container components = null;
	
	
	
	#region Windows Form Designer generated code

	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
		this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
		this.ultraTabPageGrid = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.assignmentsGrid = new Dalriza.Windows.Forms.VirtualizingRecordGrid();
		this.ultraTabPageDetail = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.label1 = new System.Windows.Forms.Label();
		this.txtWBS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.chkMilestone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.chkEffortDriven = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.label7 = new System.Windows.Forms.Label();
		this.cboConstraintType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
		this.ctlConstraintDate = new Dalriza.Windows.Forms.CtlDateBox();
		this.label13 = new System.Windows.Forms.Label();
		this.label14 = new System.Windows.Forms.Label();
		this.txtExpectedCostLow = new System.Windows.Forms.TextBox();
		this.txtExpectedCostHigh = new System.Windows.Forms.TextBox();
		this.txtActualCost = new System.Windows.Forms.TextBox();
		this.label15 = new System.Windows.Forms.Label();
		this.txtActualEffort = new System.Windows.Forms.TextBox();
		this.ctlActualFinish = new Dalriza.Windows.Forms.CtlDateBox();
		this.label2 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.txtDuration = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.txtExpectedEffortHours = new System.Windows.Forms.TextBox();
		this.txtEffortLeftHours = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.ctlActualStart = new Dalriza.Windows.Forms.CtlDateBox();
		((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
		this.ultraTabControl1.SuspendLayout();
		this.ultraTabPageGrid.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.assignmentsGrid)).BeginInit();
		this.ultraTabPageDetail.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.txtWBS)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.chkMilestone)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.chkEffortDriven)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cboConstraintType)).BeginInit();
		this.SuspendLayout();
		// 
		// ultraTabControl1
		// 
		appearance1.BackColor = System.Drawing.Color.AliceBlue;
		this.ultraTabControl1.Appearance = appearance1;
		this.ultraTabControl1.Controls.Add(this.ultraTabPageGrid);
		this.ultraTabControl1.Controls.Add(this.ultraTabPageDetail);
		this.ultraTabControl1.Location = new System.Drawing.Point(0, 24);
		this.ultraTabControl1.Name = "ultraTabControl1";
		this.ultraTabControl1.Size = new System.Drawing.Size(632, 424);
		this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
		this.ultraTabControl1.TabLayoutStyle = Infragistics.Win.UltraWinTabControl.TabLayoutStyle.MultiRowTabStrip;
		ultraTab1.TabPage = this.ultraTabPageDetail;
		ultraTab1.Text = "Assignment";
		ultraTab2.TabPage = this.ultraTabPageGrid;
		ultraTab2.Text = "Assigned Resources";
		this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
        ultraTab1,
        ultraTab2});
		this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
		// 
		// ultraTabPageGrid
		// 
		this.ultraTabPageGrid.Controls.Add(this.assignmentsGrid);
		this.ultraTabPageGrid.Location = new System.Drawing.Point(1, 22);
		this.ultraTabPageGrid.Name = "ultraTabPageGrid";
		this.ultraTabPageGrid.Size = new System.Drawing.Size(630, 401);
		// 
		// assignmentsGrid
		// 
		this.assignmentsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.assignmentsGrid.Layout = Dalriza.Windows.Forms.RecordGridLayout.DetailTable;
		this.assignmentsGrid.Location = new System.Drawing.Point(0, 0);
		this.assignmentsGrid.Name = "assignmentsGrid";
		this.assignmentsGrid.Source = null;
		this.assignmentsGrid.TabIndex = 0;
		this.assignmentsGrid.DoubleClickCell += this.assignmentsGrid_DoubleClickCell;
		// 
		// ultraTabPageDetail
		// 
		appearance2.BackColor = System.Drawing.Color.Lavender;
		this.ultraTabPageDetail.Appearance = appearance2;
		this.ultraTabPageDetail.Controls.Add(this.label6);
		this.ultraTabPageDetail.Controls.Add(this.ctlActualStart);
		this.ultraTabPageDetail.Controls.Add(this.label1);
		this.ultraTabPageDetail.Controls.Add(this.txtWBS);
		this.ultraTabPageDetail.Controls.Add(this.chkMilestone);
		this.ultraTabPageDetail.Controls.Add(this.chkEffortDriven);
		this.ultraTabPageDetail.Controls.Add(this.label7);
		this.ultraTabPageDetail.Controls.Add(this.cboConstraintType);
		this.ultraTabPageDetail.Controls.Add(this.ctlConstraintDate);
		this.ultraTabPageDetail.Controls.Add(this.label13);
		this.ultraTabPageDetail.Controls.Add(this.label14);
		this.ultraTabPageDetail.Controls.Add(this.txtExpectedCostLow);
		this.ultraTabPageDetail.Controls.Add(this.txtExpectedCostHigh);
		this.ultraTabPageDetail.Controls.Add(this.txtActualCost);
		this.ultraTabPageDetail.Controls.Add(this.label15);
		this.ultraTabPageDetail.Controls.Add(this.txtActualEffort);
		this.ultraTabPageDetail.Controls.Add(this.ctlActualFinish);
		this.ultraTabPageDetail.Controls.Add(this.label2);
		this.ultraTabPageDetail.Controls.Add(this.label4);
		this.ultraTabPageDetail.Controls.Add(this.txtDuration);
		this.ultraTabPageDetail.Controls.Add(this.label3);
		this.ultraTabPageDetail.Controls.Add(this.label5);
		this.ultraTabPageDetail.Controls.Add(this.txtExpectedEffortHours);
		this.ultraTabPageDetail.Controls.Add(this.txtEffortLeftHours);
		this.ultraTabPageDetail.Location = new System.Drawing.Point(1, 22);
		this.ultraTabPageDetail.Name = "ultraTabPageDetail";
		this.ultraTabPageDetail.Size = new System.Drawing.Size(630, 401);
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(336, 312);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(48, 23);
		this.label1.TabIndex = 12;
		this.label1.Text = "WBS:";
		// 
		// txtWBS
		// 
		this.txtWBS.Location = new System.Drawing.Point(392, 312);
		this.txtWBS.Name = "txtWBS";
		this.txtWBS.Size = new System.Drawing.Size(64, 21);
		this.txtWBS.TabIndex = 13;
		// 
		// chkMilestone
		// 
		this.chkMilestone.Location = new System.Drawing.Point(168, 88);
		this.chkMilestone.Name = "chkMilestone";
		this.chkMilestone.Size = new System.Drawing.Size(136, 24);
		this.chkMilestone.TabIndex = 7;
		appearance3.BackColor = System.Drawing.Color.Lavender;
		appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		appearance3.BorderColor = System.Drawing.Color.DodgerBlue;
		appearance3.ForeColor = System.Drawing.Color.DodgerBlue;
		appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
		appearance3.TextHAlignAsString = "Left";
		appearance4.BackColor = System.Drawing.Color.Lavender;
		appearance4.BackColor2 = System.Drawing.SystemColors.Control;
		appearance4.ForeColor = System.Drawing.Color.Black;
		appearance4.TextHAlignAsString = "Left";
		this.chkMilestone.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
		this.chkMilestone.CheckedAppearance = appearance3;
		this.chkMilestone.NormalAppearance = appearance4;
		this.chkMilestone.Text = "Milestone";
		// 
		// chkEffortDriven
		// 
		this.chkEffortDriven.Location = new System.Drawing.Point(8, 88);
		this.chkEffortDriven.Name = "chkEffortDriven";
		this.chkEffortDriven.Size = new System.Drawing.Size(112, 24);
		this.chkEffortDriven.TabIndex = 6;
		this.chkEffortDriven.CheckedChanged += new System.EventHandler(this.chkEffortDriven_CheckedChanged);
		appearance6.BackColor = System.Drawing.Color.Lavender;
		appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		appearance6.BorderColor = System.Drawing.Color.DodgerBlue;
		appearance6.ForeColor = System.Drawing.Color.DodgerBlue;
		appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
		appearance6.TextHAlignAsString = "Left";
		appearance12.BackColor = System.Drawing.Color.Lavender;
		appearance12.BackColor2 = System.Drawing.SystemColors.Control;
		appearance12.ForeColor = System.Drawing.Color.Black;
		appearance12.TextHAlignAsString = "Left";
		this.chkEffortDriven.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
		this.chkEffortDriven.CheckedAppearance = appearance6;
		this.chkEffortDriven.NormalAppearance = appearance12;
		this.chkEffortDriven.Text = "Effort-driven";
		// 
		// label7
		// 
		this.label7.Location = new System.Drawing.Point(8, 144);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(112, 23);
		this.label7.TabIndex = 8;
		this.label7.Text = "Constraint:";
		// 
		// cboConstraintType
		// 
		this.cboConstraintType.Location = new System.Drawing.Point(112, 144);
		this.cboConstraintType.Name = "cboConstraintType";
		this.cboConstraintType.Size = new System.Drawing.Size(120, 21);
		this.cboConstraintType.TabIndex = 9;
		this.cboConstraintType.ViewStyleEditor = Infragistics.Win.UltraWinEditors.ViewStyleEditor.ComboBox;
		// 
		// ctlConstraintDate
		// 
		this.ctlConstraintDate.Location = new System.Drawing.Point(240, 144);
		this.ctlConstraintDate.Name = "ctlConstraintDate";
		this.ctlConstraintDate.Nullable = true;
		this.ctlConstraintDate.Size = new System.Drawing.Size(104, 21);
		this.ctlConstraintDate.TabIndex = 10;
		// 
		// label13
		// 
		this.label13.Location = new System.Drawing.Point(24, 320);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(112, 23);
		this.label13.TabIndex = 18;
		this.label13.Text = "Expected Cost:";
		// 
		// label14
		// 
		this.label14.Location = new System.Drawing.Point(24, 352);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(112, 23);
		this.label14.TabIndex = 21;
		this.label14.Text = "Actual Cost:";
		// 
		// txtExpectedCostLow
		// 
		this.txtExpectedCostLow.Location = new System.Drawing.Point(136, 320);
		this.txtExpectedCostLow.Name = "txtExpectedCostLow";
		this.txtExpectedCostLow.Size = new System.Drawing.Size(88, 21);
		this.txtExpectedCostLow.TabIndex = 19;
		this.txtExpectedCostLow.Text = "";
		// 
		// txtExpectedCostHigh
		// 
		this.txtExpectedCostHigh.Location = new System.Drawing.Point(240, 320);
		this.txtExpectedCostHigh.Name = "txtExpectedCostHigh";
		this.txtExpectedCostHigh.Size = new System.Drawing.Size(88, 21);
		this.txtExpectedCostHigh.TabIndex = 20;
		this.txtExpectedCostHigh.Text = "";
		// 
		// txtActualCost
		// 
		this.txtActualCost.Location = new System.Drawing.Point(136, 352);
		this.txtActualCost.Name = "txtActualCost";
		this.txtActualCost.ReadOnly = true;
		this.txtActualCost.Size = new System.Drawing.Size(88, 21);
		this.txtActualCost.TabIndex = 22;
		this.txtActualCost.Text = "";
		// 
		// label15
		// 
		this.label15.Location = new System.Drawing.Point(24, 384);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(112, 23);
		this.label15.TabIndex = 24;
		this.label15.Text = "Actual Effort:";
		// 
		// txtActualEffort
		// 
		this.txtActualEffort.Location = new System.Drawing.Point(136, 384);
		this.txtActualEffort.Name = "txtActualEffort";
		this.txtActualEffort.ReadOnly = true;
		this.txtActualEffort.Size = new System.Drawing.Size(88, 21);
		this.txtActualEffort.TabIndex = 25;
		this.txtActualEffort.Text = "";
		// 
		// ctlActualFinish
		// 
		this.ctlActualFinish.Location = new System.Drawing.Point(392, 120);
		this.ctlActualFinish.Name = "ctlActualFinish";
		this.ctlActualFinish.Nullable = true;
		this.ctlActualFinish.Size = new System.Drawing.Size(96, 21);
		this.ctlActualFinish.TabIndex = 17;
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(336, 120);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(80, 23);
		this.label2.TabIndex = 16;
		this.label2.Text = "Actual Finish:";
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(24, 32);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(112, 23);
		this.label4.TabIndex = 0;
		this.label4.Text = "Duration:";
		// 
		// txtDuration
		// 
		this.txtDuration.Location = new System.Drawing.Point(136, 32);
		this.txtDuration.Name = "txtDuration";
		this.txtDuration.Size = new System.Drawing.Size(88, 21);
		this.txtDuration.TabIndex = 1;
		this.txtDuration.TextChanged += new System.EventHandler(this.txtBaselineHours_TextChanged);
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(24, 64);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(112, 23);
		this.label3.TabIndex = 2;
		this.label3.Text = "Expected Effort:";
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(24, 96);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(112, 23);
		this.label5.TabIndex = 4;
		this.label5.Text = "Effort Remaining:";
		// 
		// txtExpectedEffortHours
		// 
		this.txtExpectedEffortHours.Location = new System.Drawing.Point(136, 64);
		this.txtExpectedEffortHours.Name = "txtExpectedEffortHours";
		this.txtExpectedEffortHours.Size = new System.Drawing.Size(88, 21);
		this.txtExpectedEffortHours.TabIndex = 3;
		this.txtExpectedEffortHours.Text = "";
		this.txtExpectedEffortHours.TextChanged += new System.EventHandler(this.txtBaselineHours_TextChanged);
		// 
		// txtEffortLeftHours
		// 
		this.txtEffortLeftHours.Location = new System.Drawing.Point(136, 96);
		this.txtEffortLeftHours.Name = "txtEffortLeftHours";
		this.txtEffortLeftHours.Size = new System.Drawing.Size(88, 21);
		this.txtEffortLeftHours.TabIndex = 5;
		this.txtEffortLeftHours.Text = "";
		this.txtEffortLeftHours.TextChanged += new System.EventHandler(this.txtBaselineHours_TextChanged);
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(336, 88);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(56, 23);
		this.label6.TabIndex = 14;
		this.label6.Text = "Actual Start:";
		// 
		// ctlActualStart
		// 
		this.ctlActualStart.Location = new System.Drawing.Point(392, 88);
		this.ctlActualStart.Name = "ctlActualStart";
		this.ctlActualStart.Nullable = true;
		this.ctlActualStart.Size = new System.Drawing.Size(96, 21);
		this.ctlActualStart.TabIndex = 15;
		// 
		// TaskDetailsForm
		// 
		appearance28.BackColor = System.Drawing.Color.Lavender;
		this.chrome.Appearance = appearance28;
		this.chrome.CaptionStyle = Infragistics.Win.Misc.CaptionStyle.Popup;
		this.chrome.Moveable = false;
		this.ControlBoxButtons = Dalriza.Windows.Forms.ControlBoxButtons.Close;
		this.Controls.Add(this.ultraTabControl1);
		appearance32.ForeColor = System.Drawing.Color.Black;
		this.inner.Appearance = appearance32;
		this.inner.MinimumSize = new System.Drawing.Size(640, 480);
		this.Name = "TaskDetailsForm";
		this.Size = new System.Drawing.Size(632, 448);
		((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
		this.ultraTabControl1.ResumeLayout(false);
		this.ultraTabPageGrid.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.assignmentsGrid)).EndInit();
		this.ultraTabPageDetail.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.txtWBS)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.chkMilestone)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.chkEffortDriven)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cboConstraintType)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	//---------------

	private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageDetail;
	private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageGrid;
	private System.Windows.Forms.Label label1;
	private Infragistics.Win.UltraWinEditors.UltraTextEditor txtWBS;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMilestone;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEffortDriven;
	private Infragistics.Win.UltraWinEditors.UltraComboEditor cboConstraintType;
	private System.Windows.Forms.Label label7;
	private Dalriza.Windows.Forms.CtlDateBox ctlConstraintDate;
	private Dalriza.Windows.Forms.CtlDateBox ctlActualFinish;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TextBox txtDuration;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.TextBox txtExpectedEffortHours;
	private System.Windows.Forms.TextBox txtEffortLeftHours;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.TextBox txtExpectedCostLow;
	private System.Windows.Forms.TextBox txtExpectedCostHigh;
	private System.Windows.Forms.TextBox txtActualCost;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.TextBox txtActualEffort;
	private Dalriza.Windows.Forms.VirtualizingRecordGrid assignmentsGrid;
	private System.Windows.Forms.Label label6;
	private Dalriza.Windows.Forms.CtlDateBox ctlActualStart;
}
