using System;
using System.Collections;
using Dalriza.Record;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// The week part of the weekly planning wizard: the week it plans, the result areas in focus, the
/// commitment lists of the resources (one per resource, made when first asked for), the navigator
/// over the commitments, and the controls its designer part lays out.
/// </summary>
public partial class TimesheetForm
{
	private static AttributeCommandHandler commandRegistration;

	private UltraStatusBar dlw;
	private UltraToolbarsManager dlx;
	private System.Windows.Forms.Panel dly;
	private UltraToolbarsDockArea dlz;
	private UltraToolbarsDockArea dma;
	private UltraToolbarsDockArea dmb;
	private UltraToolbarsDockArea dmc;
	private ResultAreaForm2 dmd;
	private GoalNavigationForm dme;
	private ResourceSettingsForm dmf;
	private TimeChartEditForm dmg;
	private ProjectBlockSchedulePanel dmh;
	private TabStrip dmi;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage dmj;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage dmk;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage dml;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage dmm;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage dmn;

	/// <summary>The result areas of the data.</summary>
	private ResultAreaCollection resultAreas;
	/// <summary>The first day of the week planned.</summary>
	private DateTime weekStartDate;
	/// <summary>The data the commitments are kept in.</summary>
	private PlannerDatabase database;
	/// <summary>The commitment lists by resource id.</summary>
	private Hashtable commitmentsByResource;
	private CommitmentNavigator commitmentNavigator;
	private object userState;
	/// <summary>The ids of the result areas in focus this week.</summary>
	private Hashtable focusResultAreaIds;

	/// <summary>Opens the wizard on the week that holds the given day (the week starting on weekStartDay).</summary>
	public TimesheetForm(ViewContext context, DateTime day, DayOfWeek weekStartDay) : base(context, false)
	{
		weekStartDate = GetWeekStart(day, weekStartDay);
		database = context != null ? context.GetDatabase() : null;
		commitmentsByResource = new Hashtable();
		focusResultAreaIds = new Hashtable();
		resultAreas = database != null ? new ResultAreaCollection(database, null) : null;
		commitmentNavigator = new CommitmentNavigator(new Func<IList>(CollectCommitments));
		InitializeComponent();
		RequiresDatabaseClone = false;
		CommonInitialization();
	}

	/// <summary>The first day of the week planned (the week ends six days later).</summary>
	public DateTime GetCurrentWeek()
	{
		return weekStartDate;
	}

	/// <summary>The resource commitment lists made so far.</summary>
	public ICollection GetCommitmentLists()
	{
		return commitmentsByResource.Values;
	}

	/// <summary>
	/// What the navigator steps through: the tasks of the projects committed to this week (in the
	/// order the resources' lists were made) that still have time to schedule, each once.
	/// </summary>
	private IList CollectCommitments()
	{
		ArrayList result = new ArrayList();
		Hashtable projectsSeen = new Hashtable();
		foreach (ProjectCommitmentCollection list in commitmentsByResource.Values)
		{
			foreach (ProjectTimeCommitment commitment in list)
			{
				Project3 project = commitment.Project;
				if (project == null || projectsSeen.ContainsKey(project.RecordId))
					continue;
				projectsSeen[project.RecordId] = true;
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				criteria.AddFilter("ProjectId", RecordFilterOperator.Equal, project.RecordId);
				foreach (TaskRecord task in new TaskRecordList(database, criteria))
				{
					if (task.HasUnscheduledTime)
						result.Add(task);
				}
			}
		}
		return result;
	}
}
