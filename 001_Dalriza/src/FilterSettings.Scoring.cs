using System;
using Dalriza.Achieve.PTA;
using Dalriza.Achieve.PTA.TaskChooser;

/// <summary>
/// The weights of the task chooser's score: the general levels the priority factor is multiplied
/// by, the status terms and the date terms, and the filter switches the settings form sets.
/// </summary>
public partial class FilterSettings
{
	private double generalActionLevel = 1d;
	private double generalGoalPriority = 0.5d;
	private StatusFactors statusScoreFactors = new StatusFactors();
	private StartDateFactors startDateScoreFactors = new StartDateFactors();

	private bool critical;
	private bool projectOrTask = true;
	private bool isMyTask = true;
	private bool showCompleted;
	private bool showWaiting = true;
	private bool showDelegated;
	private bool showPostponed;
	private bool showProposed = true;
	private bool showDeferred;
	private bool showUnscheduled = true;
	private bool showNotStarted = true;
	private bool showInProgress = true;
	private TaskChooserResultAreaCategoryFilter resultAreaCategory = TaskChooserResultAreaCategoryFilter.AllResultAreas;

	/// <summary>The weight of an entry's priority factor.</summary>
	public double GeneralActionLevel
	{
		get { return generalActionLevel; }
		set { generalActionLevel = Math.Max(0d, value); }
	}

	/// <summary>The weight of the factor of the entry's goals and result area.</summary>
	public double GeneralGoalPriority
	{
		get { return generalGoalPriority; }
		set { generalGoalPriority = Math.Max(0d, value); }
	}

	public StatusFactors StatusScoreFactors
	{
		get { return statusScoreFactors; }
	}

	public StartDateFactors StartDateScoreFactors
	{
		get { return startDateScoreFactors; }
	}

	/// <summary>Whether entries of the lowest range show even when they are not overdue.</summary>
	public bool Critical { get { return critical; } set { critical = value; } }
	/// <summary>Whether outcomes show.</summary>
	public bool ProjectOrTask { get { return projectOrTask; } set { projectOrTask = value; } }
	/// <summary>Whether projects, goals and dreams of one's own show.</summary>
	public bool IsMyTask { get { return isMyTask; } set { isMyTask = value; } }
	public bool ShowCompleted { get { return showCompleted; } set { showCompleted = value; } }
	public bool ShowWaiting { get { return showWaiting; } set { showWaiting = value; } }
	public bool ShowDelegated { get { return showDelegated; } set { showDelegated = value; } }
	public bool ShowPostponed { get { return showPostponed; } set { showPostponed = value; } }
	public bool ShowProposed { get { return showProposed; } set { showProposed = value; } }
	public bool ShowDeferred { get { return showDeferred; } set { showDeferred = value; } }
	public bool ShowUnscheduled { get { return showUnscheduled; } set { showUnscheduled = value; } }
	public bool ShowNotStarted { get { return showNotStarted; } set { showNotStarted = value; } }
	public bool ShowInProgress { get { return showInProgress; } set { showInProgress = value; } }

	public TaskChooserResultAreaCategoryFilter ResultAreaCategory
	{
		get { return resultAreaCategory; }
		set { resultAreaCategory = value; }
	}

	/// <summary>Whether a task of the status passes the status switches.</summary>
	public bool ShowsStatus(TaskStatus status)
	{
		switch (status)
		{
			case TaskStatus.Completed:
			case TaskStatus.Cancelled:
				return showCompleted;
			case TaskStatus.Waiting:
				return showWaiting;
			case TaskStatus.Delegated:
			case TaskStatus.ShouldDelegate:
				return showDelegated;
			case TaskStatus.Postponed:
				return showPostponed;
			case TaskStatus.Proposed:
				return showProposed;
			case TaskStatus.InProgress:
				return showInProgress;
			default:
				return showNotStarted;
		}
	}

	/// <summary>A text that names the weights, for the settings form's summary box.</summary>
	public string GetSummary()
	{
		return string.Format("{0:0.##} x priority + {1:0.##} x goals + {2:0.##} in progress + {3:0.##} deadline + {4:0.##} overdue + {5:0.##} start date + {6:0.##} focus",
			generalActionLevel, generalGoalPriority, statusScoreFactors.InProgressScoreFactor, startDateScoreFactors.DeadlineScoreFactor,
			startDateScoreFactors.OverdueScoreFactor, startDateScoreFactors.StartDateScoreFactor, statusScoreFactors.FocusScoreFactor);
	}

	private void CopyScoringFrom(FilterSettings source)
	{
		generalActionLevel = source.generalActionLevel;
		generalGoalPriority = source.generalGoalPriority;
		statusScoreFactors = (StatusFactors)source.statusScoreFactors.MemberwiseCopy();
		startDateScoreFactors = (StartDateFactors)source.startDateScoreFactors.MemberwiseCopy();
		critical = source.critical;
		projectOrTask = source.projectOrTask;
		isMyTask = source.isMyTask;
		showCompleted = source.showCompleted;
		showWaiting = source.showWaiting;
		showDelegated = source.showDelegated;
		showPostponed = source.showPostponed;
		showProposed = source.showProposed;
		showDeferred = source.showDeferred;
		showUnscheduled = source.showUnscheduled;
		showNotStarted = source.showNotStarted;
		showInProgress = source.showInProgress;
		resultAreaCategory = source.resultAreaCategory;
	}

	/// <summary>The score terms of an entry's status; each term is scaled by the entry's factor.</summary>
	public class StatusFactors
	{
		public double InProgressScoreFactor = 0.5d;
		public double FocusScoreFactor = 1d;
		public double ParentOfActiveBranchScoreFactor = 0.25d;

		public double ComputeForTask(double factor, TaskStatus status)
		{
			return status == TaskStatus.InProgress ? factor * InProgressScoreFactor : 0d;
		}

		public double ComputeForProject(double factor, ProjectStatus status)
		{
			return status == ProjectStatus.InProgress ? factor * InProgressScoreFactor : 0d;
		}

		internal object MemberwiseCopy()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// The score terms of an entry's dates: a deadline term that grows as the deadline (or, without
	/// one, the target end) nears, an overdue term, and a term for a start date that has come
	/// while the entry has not started. Each term is scaled by the entry's factor.
	/// </summary>
	public class StartDateFactors
	{
		public double DeadlineScoreFactor = 1d;
		public double OverdueScoreFactor = 2d;
		public double StartDateScoreFactor = 0.5d;

		public double ComputeForTask(double factor, DateTime deadline, DateTime targetStart, DateTime targetEnd, bool overdue, Duration effortLeft, bool started)
		{
			double score = 0d;
			DateTime due = RecordBase.IsSet(deadline) ? deadline : targetEnd;
			if (RecordBase.IsSet(due))
			{
				double days = Math.Max(0d, (due.Date - DateTime.Today).TotalDays);
				score += factor * DeadlineScoreFactor / (1d + days);
			}
			if (overdue)
				score += factor * OverdueScoreFactor;
			if (!started && RecordBase.IsSet(targetStart) && targetStart.Date <= DateTime.Today)
				score += factor * StartDateScoreFactor;
			return score;
		}

		public double ComputeForProject(double factor, DateTime deadline, DateTime targetStart, DateTime targetEnd, bool overdue, Duration effortLeft, bool started)
		{
			return ComputeForTask(factor, deadline, targetStart, targetEnd, overdue, effortLeft, started);
		}

		internal object MemberwiseCopy()
		{
			return MemberwiseClone();
		}
	}
}
