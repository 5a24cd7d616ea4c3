using System.Windows.Forms;

/// <summary>
/// The fields of the project block scheduling page of the weekly planning wizard: the controls its
/// designer part lays out and the state of the block being placed.
/// </summary>
public partial class ProjectBlockSchedulePanel
{
	private System.ComponentModel.Container components;
	private Label lblTimeChartsName;
	private Panel panelIntervalSizes;
	private Panel panelIntervalSizes2;
	private Infragistics.Win.Misc.UltraButton showBadgeToolState;
	private CheckBox moveToAvailSlotCheckBox;
	private ChartSelectorCombo intervalSizePicker;
	private Label lblIntervalSizes;
	private ChartSelectorCombo timeChartPicker;
	private Label lblTimeCharts;
	private ImageList imageList1;
	private Label lblProjectName;
	private TextBox projectNameTextBox;
	private Label lblProjectDesc;
	private TextBox projectDescTextBox;
	private Label lblTimeToComplete;
	private TextBox timeRemainingTextBox;
	private Timer commitmentResetTimer;
	private Label lblTodaysDate;

	/// <summary>The week's appointments and the resources they use.</summary>
	private AppointmentCollection appointments;
	private ResourceDataProvider resourceProvider;
	/// <summary>The commitment whose blocks are being placed.</summary>
	private TaskRecord currentCommitment;
	/// <summary>Set when the page should select a commitment afresh on entering.</summary>
	private bool resetCommitment = true;
	/// <summary>Whether the page was placing a block when it was left.</summary>
	private bool wasInDropMode;
	/// <summary>Set while the time chart picker's text is being read, so its change is not taken as a choice.</summary>
	private bool inGetText;

	public ProjectBlockSchedulePanel()
	{
		InitializeComponent();
		// The calendar of the base page goes into the calendar panel, below the page's controls.
		calendarView.Parent = panelIntervalSizes;
		calendarView.BringToFront();
		calendarView.Dock = DockStyle.Fill;
		calendarView.TabIndex = 1;
	}
}
