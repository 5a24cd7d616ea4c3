using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Dalriza.Record;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// The information form of a goal or dream (form id 80): the goal's project record shown on the
/// goal pages, one page a tab.
/// </summary>
public class GoalDetailForm : RecordInformationForm
{
	private System.ComponentModel.Container components;
	private UltraToolbarsManager toolbarsManager;
	private UltraToolbarsDockArea topDockArea;
	private UltraStatusBar statusBar;
	private TabStrip tabStrip;
	private DetailInformationFormBase[] pages;

	public GoalDetailForm(ViewContext parent, object key, bool bAdd)
		: base(parent, bAdd)
	{
		InitializeComponent();
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, key);
		DetailRecordCriteria = criteria;
		RegisterMainRecordTable(parent.GetDatabase().MasterProjects, key);
		RequiresDatabaseClone = true;
		CommonInitialization();
	}

	public override long GetCommandContextId()
	{
		return 2000;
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
		Project3 goal = GetRecord();
		string caption = goal != null ? goal.Name : string.Empty;
		if (CurrentCaption != caption)
			Text = caption;
		base.UpdateCaption();
	}

	/// <summary>Shows the form and brings it to the front.</summary>
	public void ShowForm()
	{
		if (!Visible)
			Show();
		if (WindowState == FormWindowState.Minimized)
			WindowState = FormWindowState.Normal;
		Activate();
	}

	protected override UltraToolbarsManager ToolbarsManager { get { return toolbarsManager; } }

	protected override UltraStatusBar StatusBar { get { return statusBar; } }

	protected override TabStrip TabStrip { get { return tabStrip; } }

	protected override int ApplicationFormId { get { return 80; } }

	protected Project3 GetRecord()
	{
		return (Project3)Record;
	}

	/// <summary>The goal record of the form's project (GetGoalRecord), which the pages make and edit in the copy with it, is brought in by Save too.</summary>
	protected override PlannerDatabase CloneDatabase()
	{
		PlannerDatabase copy = base.CloneDatabase();
		RegisterRecordTable(copy.TableOf(DataSetBase.RecordType.GoalsTable));
		return copy;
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
		pages = new DetailInformationFormBase[]
		{
			new GeneralTab(), new GoalDetailsPage(), new GoalVisionPage(), new BaselinePage(), new StrategyPage(),
			new GoalProjectsPage(), new ProjectSelectForm(), new GoalDetailForm2(), new GoalItemForm(),
			new ItemListPage(), new SubItemPage(), new ProjectRecordPage(), new NotesPage()
		};
		tabStrip.SuspendLayout();
		SuspendLayout();
		toolbarsManager.DockWithinContainer = this;
		topDockArea.DockedPosition = DockedPosition.Top;
		topDockArea.ToolbarsManager = toolbarsManager;
		// The tabs named from what each page holds.
		string[] captions = { "General", "Steps", "Vision", "Baseline", "Strategy", "Team", "Team Roles", "Resources",
			"Rewards", "Beliefs", "Benefits", "Metrics", "Notes" };
		for (int i = 0; i < pages.Length; i++)
		{
			DetailInformationFormBase page = pages[i];
			TabStripPage tab = new TabStripPage();
			tab.Text = captions[i];
			page.Dock = DockStyle.Fill;
			tab.Controls.Add(page);
			tabStrip.Controls.Add(tab);
		}
		tabStrip.Dock = DockStyle.Fill;
		ClientSize = new System.Drawing.Size(856, 603);
		Controls.Add(tabStrip);
		Controls.Add(statusBar);
		Controls.Add(topDockArea);
		tabStrip.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>A page of the goal form: the goal record it shows comes from the form.</summary>
	public class RecordPageBase : DetailInformationFormBase
	{
		protected GoalDetailForm GetRecordTypeCode()
		{
			return (GoalDetailForm)InformationForm;
		}

		protected Project3 GetProjectRecord()
		{
			return (Project3)GetRecordTypeCode().Record;
		}

		protected Project3 GetProject()
		{
			return GetProjectRecord();
		}

		// The short names some goal pages call the tab's data by.
		protected PlannerDatabase g() { return GetClonedDatabase(); }
		protected ViewContext h() { return GetDocument(); }
		protected RecordSelectCriteria e() { return GetDetailRecordCriteria(); }
		protected object c() { return GetRecordId(); }
		protected object GetContextId() { return GetRecordId(); }
		/// <summary>The goal record of the form's project (made when the project has none yet).</summary>
		protected ProjectGoal b() { return GetProject().GetGoalRecord(true); }
	}
}
