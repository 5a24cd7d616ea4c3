using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Dalriza.Record;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// The information form of a metric (form id 250): the metric with its targets and tracked entries,
/// and its reminder, one page a tab.
/// </summary>
public class DetailRecordForm : RecordInformationForm
{
	private System.ComponentModel.Container components;
	private UltraToolbarsManager toolbarsManager;
	private UltraToolbarsDockArea topDockArea;
	private UltraStatusBar statusBar;
	private TabStrip tabStrip;
	private DetailRecordTab[] pages;

	public DetailRecordForm(ViewContext parent, object key, bool bAdd)
		: base(parent, bAdd)
	{
		InitializeComponent();
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0017?.(39\u0013>"), RecordFilterOperator.Equal, key);
		DetailRecordCriteria = criteria;
		RegisterMainRecordTable(parent.GetDatabase().TableOf(DataSetBase.RecordType.MetricsTable), key);
		RequiresDatabaseClone = true;
		CommonInitialization();
	}

	/// <summary>Marks the data the form edits as changed (or unchanged).</summary>
	public void SetDirty(bool dirty)
	{
		DataSetBase data = (DataSetBase)GetClonedDatabase();
		if (dirty)
			data.SetDirty();
		else
			data.ClearDirty();
	}

	protected override void InitializeFormControls()
	{
		AddStandardMenus(true, -1, true, true, false, true);
		for (int i = 0; i < pages.Length; i++)
			RegisterTab(i, pages[i]);
		SetActiveTab(pages[0]);
		base.InitializeFormControls();
	}

	protected override void UpdateCaption()
	{
		MetricTask metric = GetRecord();
		string caption = metric != null ? metric.Title : string.Empty;
		if (CurrentCaption != caption)
			Text = caption;
		base.UpdateCaption();
	}

	/// <summary>The data the pages edit.</summary>
	public PlannerDatabase GetDatabase()
	{
		return GetClonedDatabase();
	}

	protected override UltraToolbarsManager ToolbarsManager { get { return toolbarsManager; } }

	protected override UltraStatusBar StatusBar { get { return statusBar; } }

	protected override TabStrip TabStrip { get { return tabStrip; } }

	protected override int ApplicationFormId { get { return 250; } }

	protected MetricTask GetRecord()
	{
		return (MetricTask)Record;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		toolbarsManager = new UltraToolbarsManager(components);
		topDockArea = new UltraToolbarsDockArea();
		statusBar = new UltraStatusBar();
		tabStrip = new TabStrip();
		pages = new DetailRecordTab[] { new MetricDetailForm(), new ReminderEditor() };
		tabStrip.SuspendLayout();
		SuspendLayout();
		toolbarsManager.DockWithinContainer = this;
		topDockArea.DockedPosition = DockedPosition.Top;
		topDockArea.ToolbarsManager = toolbarsManager;
		// The tabs named from what each page holds.
		string[] captions = { "Metric", "Reminder" };
		for (int i = 0; i < pages.Length; i++)
		{
			DetailRecordTab page = pages[i];
			TabStripPage tab = new TabStripPage();
			tab.Text = captions[i];
			page.Dock = DockStyle.Fill;
			tab.Controls.Add(page);
			tabStrip.Controls.Add(tab);
		}
		tabStrip.Dock = DockStyle.Fill;
		ClientSize = new System.Drawing.Size(640, 480);
		Controls.Add(tabStrip);
		Controls.Add(statusBar);
		Controls.Add(topDockArea);
		tabStrip.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>A page of the metric form: the metric it shows comes from the form.</summary>
	public class DetailRecordTab : DetailInformationFormBase
	{
		protected DetailRecordForm GetRecordTypeCode()
		{
			return (DetailRecordForm)InformationForm;
		}

		protected DetailRecordForm GetParentEditor()
		{
			return GetRecordTypeCode();
		}

		protected MetricTask GetRecordInformationForm()
		{
			return (MetricTask)GetRecordTypeCode().Record;
		}

		protected MetricTask GetMetric()
		{
			return GetRecordInformationForm();
		}
	}
}
