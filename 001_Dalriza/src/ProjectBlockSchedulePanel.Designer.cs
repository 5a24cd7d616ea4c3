#region -- Using Declarations --

using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using System.Windows.Forms;

#endregion -- Using Declarations --


partial class ProjectBlockSchedulePanel
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		ValueListItem valueListItem1 = new ValueListItem();
		ValueListItem valueListItem2 = new ValueListItem();
		ValueListItem valueListItem3 = new ValueListItem();
		ValueListItem valueListItem4 = new ValueListItem();
		ValueListItem valueListItem5 = new ValueListItem();
		ValueListItem valueListItem6 = new ValueListItem();
		ValueListItem valueListItem7 = new ValueListItem();
		ValueListItem valueListItem8 = new ValueListItem();
		ValueListItem valueListItem9 = new ValueListItem();
		ValueListItem valueListItem10 = new ValueListItem();
		ValueListItem valueListItem11 = new ValueListItem();
		ValueListItem valueListItem12 = new ValueListItem();
		this.lblTimeChartsName = new System.Windows.Forms.Label();
		this.panelIntervalSizes = new System.Windows.Forms.Panel();
		this.panelIntervalSizes2 = new System.Windows.Forms.Panel();
		this.showBadgeToolState = new Infragistics.Win.Misc.UltraButton();
		this.moveToAvailSlotCheckBox = new System.Windows.Forms.CheckBox();
		this.intervalSizePicker = new ChartSelectorCombo();
		this.lblIntervalSizes = new System.Windows.Forms.Label();
		this.timeChartPicker = new ChartSelectorCombo();
		this.lblTimeCharts = new System.Windows.Forms.Label();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.lblProjectName = new System.Windows.Forms.Label();
		this.projectNameTextBox = new System.Windows.Forms.TextBox();
		this.lblProjectDesc = new System.Windows.Forms.Label();
		this.projectDescTextBox = new System.Windows.Forms.TextBox();
		this.lblTimeToComplete = new System.Windows.Forms.Label();
		this.timeRemainingTextBox = new System.Windows.Forms.TextBox();
		this.commitmentResetTimer = new System.Windows.Forms.Timer(this.components);
		this.lblTodaysDate = new System.Windows.Forms.Label();
		this.panelIntervalSizes.SuspendLayout();
		this.panelIntervalSizes2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.intervalSizePicker)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.timeChartPicker)).BeginInit();
		this.SuspendLayout();
		// 
		// calendarView
		// 
		this.calendarView.Name = StringDecoder.DecodeString("7\r??1\u000C3?-");
		StatusBarHelper.SetStatusBarText(this.calendarView, "");
		// 
		// lblTimeChartsName
		// 
		this.lblTimeChartsName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.lblTimeChartsName.Location = new System.Drawing.Point(8, 8);
		this.lblTimeChartsName.Name = "lblTimeChartsName";
		this.lblTimeChartsName.Size = new System.Drawing.Size(592, 23);
		StatusBarHelper.SetStatusBarText(this.lblTimeChartsName, "");
		this.lblTimeChartsName.TabIndex = 0;
		this.lblTimeChartsName.Text = "";
		this.lblTimeChartsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// panelIntervalSizes
		// 
		this.panelIntervalSizes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.panelIntervalSizes.Controls.Add(this.panelIntervalSizes2);
		this.panelIntervalSizes.Location = new System.Drawing.Point(0, 112);
		this.panelIntervalSizes.Name = StringDecoder.DecodeString("7\u0019;6?4>;(\n;4?6");
		this.panelIntervalSizes.Size = new System.Drawing.Size(608, 256);
		StatusBarHelper.SetStatusBarText(this.panelIntervalSizes, "");
		this.panelIntervalSizes.TabIndex = 7;
		// 
		// panelIntervalSizes2
		// 
		this.panelIntervalSizes2.BackColor = System.Drawing.SystemColors.ControlDark;
		this.panelIntervalSizes2.Controls.Add(this.showBadgeToolState);
		this.panelIntervalSizes2.Controls.Add(this.moveToAvailSlotCheckBox);
		this.panelIntervalSizes2.Controls.Add(this.intervalSizePicker);
		this.panelIntervalSizes2.Controls.Add(this.lblIntervalSizes);
		this.panelIntervalSizes2.Controls.Add(this.timeChartPicker);
		this.panelIntervalSizes2.Controls.Add(this.lblTimeCharts);
		this.panelIntervalSizes2.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelIntervalSizes2.Location = new System.Drawing.Point(0, 0);
		this.panelIntervalSizes2.Name = StringDecoder.DecodeString("7\n(50?9.\u0018;(\n;4?6");
		this.panelIntervalSizes2.Size = new System.Drawing.Size(608, 32);
		StatusBarHelper.SetStatusBarText(this.panelIntervalSizes2, "");
		this.panelIntervalSizes2.TabIndex = 0;
		// 
		// showBadgeToolState
		// 
		this.showBadgeToolState.Location = new System.Drawing.Point(488, 8);
		this.showBadgeToolState.Name = StringDecoder.DecodeString("7\u001E(5*\u00175>?\u0018/..54");
		this.showBadgeToolState.Size = new System.Drawing.Size(96, 23);
		StatusBarHelper.SetStatusBarText(this.showBadgeToolState, "");
		this.showBadgeToolState.TabIndex = 5;
		this.showBadgeToolState.Text = StringDecoder.DecodeString("\t.5*z|\u001E(5*");
		this.showBadgeToolState.Click += new System.EventHandler(this.OnShowBadgeStateToggle);
		// 
		// moveToAvailSlotCheckBox
		// 
		this.moveToAvailSlotCheckBox.Checked = true;
		this.moveToAvailSlotCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		this.moveToAvailSlotCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.moveToAvailSlotCheckBox.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.moveToAvailSlotCheckBox.ForeColor = System.Drawing.Color.White;
		this.moveToAvailSlotCheckBox.Location = new System.Drawing.Point(368, 8);
		this.moveToAvailSlotCheckBox.Name = StringDecoder.DecodeString("7\u001B,53>\u00195663)354)\u00185\"");
		this.moveToAvailSlotCheckBox.Size = new System.Drawing.Size(112, 24);
		StatusBarHelper.SetStatusBarText(this.moveToAvailSlotCheckBox, "");
		this.moveToAvailSlotCheckBox.TabIndex = 4;
		this.moveToAvailSlotCheckBox.Text = "";
		// 
		// intervalSizePicker
		// 
		this.intervalSizePicker.SetAllowNullOption(true);
		this.intervalSizePicker.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		valueListItem1.DataValue = 15;
		valueListItem1.DisplayText = StringDecoder.DecodeString("koz734");
		valueListItem2.DataValue = 30;
		valueListItem2.DisplayText = StringDecoder.DecodeString("ijz734");
		valueListItem3.DataValue = 45;
		valueListItem3.DisplayText = StringDecoder.DecodeString("noz734");
		valueListItem4.DataValue = 60;
		valueListItem4.DisplayText = StringDecoder.DecodeString("ljz734");
		valueListItem5.DataValue = 75;
		valueListItem5.DisplayText = StringDecoder.DecodeString("moz734");
		valueListItem6.DataValue = 90;
		valueListItem6.DisplayText = StringDecoder.DecodeString("cjz734");
		valueListItem7.DataValue = 105;
		valueListItem7.DisplayText = StringDecoder.DecodeString("k`noz2()");
		valueListItem8.DataValue = 120;
		valueListItem8.DisplayText = "2 hrs";
		valueListItem9.DataValue = 135;
		valueListItem9.DisplayText = StringDecoder.DecodeString("h`koz2()");
		valueListItem10.DataValue = 150;
		valueListItem10.DisplayText = StringDecoder.DecodeString("h`ijz2()");
		valueListItem11.DataValue = 180;
		valueListItem11.DisplayText = StringDecoder.DecodeString("iz2()");
		valueListItem12.DataValue = 240;
		valueListItem12.DisplayText = "4 hrs";
		this.intervalSizePicker.Items.Add(valueListItem1);
		this.intervalSizePicker.Items.Add(valueListItem2);
		this.intervalSizePicker.Items.Add(valueListItem3);
		this.intervalSizePicker.Items.Add(valueListItem4);
		this.intervalSizePicker.Items.Add(valueListItem5);
		this.intervalSizePicker.Items.Add(valueListItem6);
		this.intervalSizePicker.Items.Add(valueListItem7);
		this.intervalSizePicker.Items.Add(valueListItem8);
		this.intervalSizePicker.Items.Add(valueListItem9);
		this.intervalSizePicker.Items.Add(valueListItem10);
		this.intervalSizePicker.Items.Add(valueListItem11);
		this.intervalSizePicker.Items.Add(valueListItem12);
		this.intervalSizePicker.Location = new System.Drawing.Point(264, 8);
		this.intervalSizePicker.Name = StringDecoder.DecodeString("7\u00186591\t3 ?\n391?(");
		this.intervalSizePicker.Size = new System.Drawing.Size(96, 21);
		StatusBarHelper.SetStatusBarText(this.intervalSizePicker, "");
		this.intervalSizePicker.TabIndex = 3;
		this.intervalSizePicker.SelectionChanged += new System.EventHandler(this.OnSelectedIntervalSizeChanged);
		// 
		// lblIntervalSizes
		// 
		this.lblIntervalSizes.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblIntervalSizes.ForeColor = System.Drawing.Color.White;
		this.lblIntervalSizes.Location = new System.Drawing.Point(200, 8);
		this.lblIntervalSizes.Name = StringDecoder.DecodeString("7\u00186591\t3 ?\u0016;8?6");
		this.lblIntervalSizes.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.lblIntervalSizes, "");
		this.lblIntervalSizes.TabIndex = 2;
		this.lblIntervalSizes.Text = StringDecoder.DecodeString("|\u00186591z\t3 ?`");
		this.lblIntervalSizes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// timeChartPicker
		// 
		this.timeChartPicker.SetAllowNullOption(true);
		this.timeChartPicker.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.timeChartPicker.Location = new System.Drawing.Point(72, 8);
		this.timeChartPicker.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\n391?(");
		this.timeChartPicker.Size = new System.Drawing.Size(120, 21);
		StatusBarHelper.SetStatusBarText(this.timeChartPicker, "");
		this.timeChartPicker.TabIndex = 1;
		this.timeChartPicker.SelectionChanged += new System.EventHandler(this.OnActiveTimeChartChanged);
		// 
		// lblTimeCharts
		// 
		this.lblTimeCharts.Font = new System.Drawing.Font("Tahoma", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblTimeCharts.ForeColor = System.Drawing.Color.White;
		this.lblTimeCharts.Location = new System.Drawing.Point(8, 8);
		this.lblTimeCharts.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\u0016;8?6");
		this.lblTimeCharts.Size = new System.Drawing.Size(80, 23);
		StatusBarHelper.SetStatusBarText(this.lblTimeCharts, "");
		this.lblTimeCharts.TabIndex = 0;
		this.lblTimeCharts.Text = StringDecoder.DecodeString("|\u000E37?z\u00192;(.`");
		this.lblTimeCharts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// imageList1
		// 
		this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
		StatusBarHelper.SetStatusBarText(this.imageList1, "");
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// lblProjectName
		// 
		this.lblProjectName.Location = new System.Drawing.Point(8, 32);
		this.lblProjectName.Name = "lblProjectName";
		this.lblProjectName.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.lblProjectName, "");
		this.lblProjectName.TabIndex = 1;
		this.lblProjectName.Text = StringDecoder.DecodeString("\n(50?9.`");
		this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// projectNameTextBox
		// 
		this.projectNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.projectNameTextBox.Location = new System.Drawing.Point(64, 32);
		this.projectNameTextBox.Name = StringDecoder.DecodeString("7\n(50?9.\u0014;7?\u001F>3.5(");
		this.projectNameTextBox.ReadOnly = true;
		this.projectNameTextBox.Size = new System.Drawing.Size(536, 20);
		StatusBarHelper.SetStatusBarText(this.projectNameTextBox, "");
		this.projectNameTextBox.TabIndex = 2;
		this.projectNameTextBox.TabStop = false;
		this.projectNameTextBox.Text = "";
		// 
		// lblProjectDesc
		// 
		this.lblProjectDesc.Location = new System.Drawing.Point(8, 64);
		this.lblProjectDesc.Name = "lblProjectDesc";
		this.lblProjectDesc.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.lblProjectDesc, "");
		this.lblProjectDesc.TabIndex = 3;
		this.lblProjectDesc.Text = StringDecoder.DecodeString("\u0008?)5/(9?`");
		this.lblProjectDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// projectDescTextBox
		// 
		this.projectDescTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.projectDescTextBox.Location = new System.Drawing.Point(64, 64);
		this.projectDescTextBox.Name = StringDecoder.DecodeString("7\u0008?)5/(9?\u0014;7?\u001F>3.5(");
		this.projectDescTextBox.ReadOnly = true;
		this.projectDescTextBox.Size = new System.Drawing.Size(328, 20);
		StatusBarHelper.SetStatusBarText(this.projectDescTextBox, "");
		this.projectDescTextBox.TabIndex = 4;
		this.projectDescTextBox.TabStop = false;
		this.projectDescTextBox.Text = "";
		// 
		// lblTimeToComplete
		// 
		this.lblTimeToComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.lblTimeToComplete.Location = new System.Drawing.Point(400, 64);
		this.lblTimeToComplete.Name = "lblTimeToComplete";
		this.lblTimeToComplete.Size = new System.Drawing.Size(96, 23);
		StatusBarHelper.SetStatusBarText(this.lblTimeToComplete, "");
		this.lblTimeToComplete.TabIndex = 5;
		this.lblTimeToComplete.Text = "";
		this.lblTimeToComplete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// timeRemainingTextBox
		// 
		this.timeRemainingTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.timeRemainingTextBox.Location = new System.Drawing.Point(488, 64);
		this.timeRemainingTextBox.Name = StringDecoder.DecodeString("7\u000E37?\u0008?7;3434=\u001F>3.5(");
		this.timeRemainingTextBox.ReadOnly = true;
		this.timeRemainingTextBox.Size = new System.Drawing.Size(112, 20);
		StatusBarHelper.SetStatusBarText(this.timeRemainingTextBox, "");
		this.timeRemainingTextBox.TabIndex = 6;
		this.timeRemainingTextBox.TabStop = false;
		this.timeRemainingTextBox.Text = "";
		// 
		// commitmentResetTimer
		// 
		StatusBarHelper.SetStatusBarText(this.commitmentResetTimer, "");
		this.commitmentResetTimer.Tick += new System.EventHandler(this.HideSplashTimer_Elapsed);
		// 
		// lblTodaysDate
		// 
		this.lblTodaysDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
		this.lblTodaysDate.Location = new System.Drawing.Point(8, 88);
		this.lblTodaysDate.Name = "lblTodaysDate";
		this.lblTodaysDate.Size = new System.Drawing.Size(592, 23);
		StatusBarHelper.SetStatusBarText(this.lblTodaysDate, "");
		this.lblTodaysDate.TabIndex = 8;
		this.lblTodaysDate.Text = "";
		this.lblTodaysDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ProjectBlockSchedulePanel
		// 
		this.Controls.Add(this.lblTodaysDate);
		this.Controls.Add(this.panelIntervalSizes);
		this.Controls.Add(this.timeRemainingTextBox);
		this.Controls.Add(this.lblTimeToComplete);
		this.Controls.Add(this.projectDescTextBox);
		this.Controls.Add(this.lblProjectDesc);
		this.Controls.Add(this.projectNameTextBox);
		this.Controls.Add(this.lblProjectName);
		this.Controls.Add(this.lblTimeChartsName);
		this.Name = StringDecoder.DecodeString("\r\n\0\n(50?9.\u00186591\t92?>/634=\n;=?");
		this.Size = new System.Drawing.Size(608, 368);
		StatusBarHelper.SetStatusBarText(this, "");
		this.panelIntervalSizes.ResumeLayout(false);
		this.panelIntervalSizes2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.intervalSizePicker)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.timeChartPicker)).EndInit();
		this.ResumeLayout(false);
	}

	#region Private Event Handlers
	
	private void OnActiveTimeChartChanged(object sender, System.EventArgs e)
	{
		if(inGetText == true)
			return;

		TimesheetForm viewModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode();
		
		// Let the calendar and the model know of the change.
		appointmentView.SetActiveTimeChart(timeChartPicker.GetSelectedValue());
		viewModel.SetUserState(timeChartPicker.GetSelectedValue());
		
		calendarView.CompleteDragDropUpdate(true);
	}

	private void OnVisibleChanged(object sender, System.EventArgs e)
	{
		this.SetAppearanceEnabled(false);
	}

	private void OnTimeChartListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
	{
		this.LoadTimeChartPicker();
	}

	private void OnSelectedIntervalSizeChanged(object sender, EventArgs e)
	{
		if(calendarView.InProgress())
		{
			this.LeaveDropMode();
			EnterDropMode(null);
		}
	}

	private void Model_SelectedProjectChanged(object sender, EventArgs e)
	{
		if(this.Focused)
		{
			CommitmentNavigator selectionModel = ((TimesheetForm.WeekPage)this).GetRecordTypeCode().GetStateManager();
			if(selectionModel.GetSelectedCommitment() == null)
			{
				selectionModel.SelectNextProject();
				SelectedProjectCommitmentChanged();
			}
		}
	}

	private void OnShowBadgeStateToggle(object sender, EventArgs e)
	{
		if(calendarView.InProgress())
		{
			calendarView.EndCurrentDragDropOperation();
			return;			
		}
		else
		{ 
			if(currentCommitment != null)
				this.EnterDropMode(null);
		}
	}

	private void HideSplashTimer_Elapsed(object sender, EventArgs e)
	{
		// The timer only needs to fire once.
		try
		{
			// Disable the Timer.
			commitmentResetTimer.Stop();
		}
		catch
		{

		}
		finally
		{
			calendarView.Focus();
		}
	}
	#endregion Event Handlers	
}
