/*
 * Adds a toolbar above the inherited time chart, with a chart picker and Edit and New buttons. The
 * constructor moves the time chart into contentPanel so that it fills the space under the toolbar.
 * LoadData builds the appointment results and chart areas on its first call and only refreshes
 * scheduleView after that; every call then reloads the picker. Picking a chart passes it to
 * scheduleView and a(), redraws the chart and enables Edit only for a set id.
 */
using Dalriza.Achieve;
using	System.Windows.Forms;
using	System;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

public partial class TimeChartEditor : AppointmentEditorBase {
	
	private static ContactInformationForm typeRegistration;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label fieldLabel;
	private System.Windows.Forms.Panel contentPanel;
	private System.Windows.Forms.Panel toolbarPanel;
	private System.Windows.Forms.Label timeChartLabel;
	private ChartSelectorCombo timeChartCombo;
	private System.Windows.Forms.ImageList imageList;
	private UltraButton editButton;
	private UltraButton newButton;
	private ControlDockManager dockManager;
	private RecordCollection2 timeCharts;
	private AppointmentResults appointmentResults;
	private TimeChartAreaList timeChartAreas;
	/// <summary>
	/// While true, picker selection events are ignored, so reloading the combo does not switch the
	/// active chart.
	/// </summary>
	private bool loadingTimeCharts;

	static TimeChartEditor() {
		typeRegistration = new ContactInformationForm(typeof(TimeChartEditor), (ActivityEditor) null, (ContactInformationForm) null);
	}
	
	public TimeChartEditor() {
		// This call is required by the Windows Form Designer.
		loadingTimeCharts = false;
		InitializeComponent();
		// The dock manager needs the components container and the toolbar controls, so it is
		// created after InitializeComponent; controls are added in toolbar order.
		dockManager = new ControlDockManager(components);
		
		dockManager.a(toolbarPanel);
		dockManager.a(true);
		dockManager.AddControl(timeChartLabel, 4.0);
		dockManager.AddControl(timeChartCombo, 1.0);
		dockManager.AddControl(editButton, 2.0);
		dockManager.AddControl(newButton, 2.0);
		FileItemLink.a(imageList, scheduleView);
		timeChart.Parent = this.contentPanel;
		// The chart is docked Fill and brought to the front, so it is laid out last and takes the
		// space left below the Top-docked toolbar.
		timeChart.BringToFront();
		timeChart.Dock = DockStyle.Fill;
		timeChart.TabIndex = 0;
	}
	
	protected override void InitializeControls() {
		base.InitializeControls();
	}

	protected override void LoadData(bool reloadRowSet) {
		base.LoadData(reloadRowSet);
		et parentSchedule = a();
		// Only the first load creates the result sets and initializes the view; later loads reuse
		// them and call UpdateData.
		if (appointmentResults == null) {
			appointmentResults = new AppointmentResults(f(), null);
			timeChartAreas = new TimeChartAreaList(f(), null);
			scheduleView.Initialize(h(), appointmentResults, timeChartAreas, parentSchedule.d());
		}else{
			scheduleView.UpdateData();
		}
		LoadTimeChartPicker();
	}
	
	protected override void SaveData() {
		base.SaveData();
	}

	protected override bool ValidateData() {
		if (!base.ValidateData())
			return false;
		return true;
	}
	
	protected override void OnEnter(EventArgs e) {
		base.OnEnter(e);
		// Each time the page is entered, the picker reselects the chart held by a().f().
		timeChartCombo.SelectMatchingItem(a().f(), 0);
	}
	
	/// <summary>
	/// Dispose of resources being used by the time chart editor
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if( disposing ) {
			if(components != null)
				components.Dispose();
			if (timeCharts != null) {
	      // Removes the list-changed handler so that timeCharts keeps no reference to this
	      // disposed page.
	      timeCharts.b(new System.ComponentModel.ListChangedEventHandler(this.Document_CategoriesChanged));
	      timeCharts = null;
	    }
		}
		base.Dispose( disposing );
	}
	
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();

		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		this.fieldLabel = new System.Windows.Forms.Label();
		this.contentPanel = new System.Windows.Forms.Panel();
		this.toolbarPanel = new System.Windows.Forms.Panel();
		this.newButton = new Infragistics.Win.Misc.UltraButton();
		this.editButton = new Infragistics.Win.Misc.UltraButton();
		this.timeChartCombo = new ChartSelectorCombo();
		this.timeChartLabel = new System.Windows.Forms.Label();
		this.imageList = new System.Windows.Forms.ImageList(this.components);

		this.contentPanel.SuspendLayout();
		this.toolbarPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.timeChartCombo)).BeginInit();
		this.SuspendLayout();

		timeChart.Name = StringDecoder.DecodeString("7\r??1\u000C3?-");
		StatusBarHelper.SetStatusBarText(timeChart, "");

		this.fieldLabel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
		this.fieldLabel.Location = new System.Drawing.Point(8, 8);
		this.fieldLabel.Name = "fieldLabel1";
		this.fieldLabel.Size = new System.Drawing.Size(480, 32);
		StatusBarHelper.SetStatusBarText(this.fieldLabel, "");
		this.fieldLabel.TabIndex = 0;
		this.fieldLabel.Text = "";

		this.contentPanel.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
		this.contentPanel.Controls.Add(this.toolbarPanel);
		this.contentPanel.Location = new System.Drawing.Point(0, 40);
		this.contentPanel.Name = StringDecoder.DecodeString("7\u0019;6?4>;(\n;4?6");
		this.contentPanel.Size = new System.Drawing.Size(496, 256);
		StatusBarHelper.SetStatusBarText(this.contentPanel, "");
		this.contentPanel.TabIndex = 1;

		this.toolbarPanel.BackColor = System.Drawing.SystemColors.ControlDark;
		this.toolbarPanel.Controls.Add(this.newButton);
		this.toolbarPanel.Controls.Add(this.editButton);
		this.toolbarPanel.Controls.Add(this.timeChartCombo);
		this.toolbarPanel.Controls.Add(this.timeChartLabel);
		this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.toolbarPanel.Location = new System.Drawing.Point(0, 0);
		this.toolbarPanel.Name = StringDecoder.DecodeString("7\u000E37?\u0018;(\n;4?6");
		this.toolbarPanel.Size = new System.Drawing.Size(496, 28);
		StatusBarHelper.SetStatusBarText(this.toolbarPanel, "");
		this.toolbarPanel.TabIndex = 0;

		appearance1.BackColor = System.Drawing.SystemColors.Control;
		appearance1.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
		this.newButton.Appearance = appearance1;
		this.newButton.Location = new System.Drawing.Point(308, 4);
		this.newButton.Name = StringDecoder.DecodeString("7\u0014?-\u0018/..54");
		this.newButton.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.newButton, "");
		this.newButton.TabIndex = 3;
		this.newButton.Text = "";
		this.newButton.Click += new System.EventHandler(this.button2_Click);

		appearance2.BackColor = System.Drawing.SystemColors.Control;
		appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
		this.editButton.Appearance = appearance2;
		this.editButton.Enabled = false;
		this.editButton.Location = new System.Drawing.Point(236, 4);
		this.editButton.Name = StringDecoder.DecodeString("7\u001F>3.\u0018/..54");
		this.editButton.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.editButton, "");
		this.editButton.TabIndex = 2;
		this.editButton.Text = StringDecoder.DecodeString("|\u001F>3.ttt");
		this.editButton.Click += new System.EventHandler(this.button1_Click);

		timeChartCombo.a(true);
		timeChartCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		timeChartCombo.Location = new System.Drawing.Point(80, 4);
		timeChartCombo.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\n391?(");
		StatusBarHelper.SetStatusBarText(timeChartCombo, "");
		timeChartCombo.TabIndex = 1;
		timeChartCombo.SelectionChanged += new System.EventHandler(this.timeChartCombo_SelectionChanged);

		this.timeChartLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.471698f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.timeChartLabel.ForeColor = System.Drawing.Color.White;
		this.timeChartLabel.Location = new System.Drawing.Point(8, 4);
		this.timeChartLabel.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\u0016;8?6");
		this.timeChartLabel.Size = new System.Drawing.Size(80, 23);
		StatusBarHelper.SetStatusBarText(this.timeChartLabel, "");
		this.timeChartLabel.TabIndex = 0;
		this.timeChartLabel.Text = StringDecoder.DecodeString("|\u000E37?z\u00192;(.`");
		this.timeChartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		this.imageList.ImageSize = new System.Drawing.Size(16, 16);
		StatusBarHelper.SetStatusBarText(this.imageList, "");
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.Controls.Add(this.contentPanel);
		this.Controls.Add(this.fieldLabel);
		this.Name = StringDecoder.DecodeString("\r\n\0\u001B**534.7?4.\u0008?,3?-\n;=?");
		this.Size = new System.Drawing.Size(496, 296);
		StatusBarHelper.SetStatusBarText(this, "");

		this.contentPanel.ResumeLayout(false);
		this.toolbarPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.timeChartCombo)).EndInit();
		this.ResumeLayout(false);
	}
	
	private void Document_CategoriesChanged(object sender, System.ComponentModel.ListChangedEventArgs e) {
		LoadTimeChartPicker();
	}
	
	private void timeChartCombo_SelectionChanged(object sender, EventArgs e) {
		if(loadingTimeCharts) {
			return;
		}
		// The chosen chart goes to both the schedule view and a(), so the two stay in step before
		// the redraw.
		scheduleView.SetActiveTimeChart(timeChartCombo.f());
		a().a(timeChartCombo.f());
		timeChart.a(true);
		// Edit is enabled only when the combo holds a set id; New stays enabled at all times.
		if(RecordBase.IsSet(timeChartCombo.f())){
			this.editButton.Enabled = true;
		}else {
			this.editButton.Enabled = false;
		}
	}

	private void button1_Click(object sender, System.EventArgs e) {
		EditTimeChart(timeChartCombo.f(), false);
	}

	private void button2_Click(object sender, System.EventArgs e) {
		CreateTimeChart();
	}
}
