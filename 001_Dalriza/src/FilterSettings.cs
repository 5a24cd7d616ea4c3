using System;
using System.Collections;
using Dalriza.Record;
using Dalriza.Achieve.PTA;
using Dalriza.Achieve.PTA.TaskChooser;

/// <summary>
/// The settings of the task chooser: the weights its score multiplies together (by priority
/// range, for specified priorities, by rank and by result area importance), what it shows, how it
/// sorts and groups the entries, and its date filter.
/// </summary>
public partial class FilterSettings
{
	private double[] priorityWeights = new double[] { 8d, 4d, 2d, 1d, 1d };
	private double specialWeight = 2d;
	private double rankWeight = 1d;
	private double importanceWeight = 0.5d;

	private bool useActivePriorities = true;
	private bool showTasks = true;
	private bool showSelfTaskList = true;
	private bool showOnlyHighestPriority;
	private bool includeTeamProjects = true;
	private bool scoreCountUpUsed;
	private bool scoreCountUpTimerRunning;
	private int maximumEntries = 20;

	private TaskChooserSortSource[] sortSources = new TaskChooserSortSource[] { TaskChooserSortSource.Score, TaskChooserSortSource.None, TaskChooserSortSource.None };
	private bool[] sortDirections = new bool[] { false, true, true };

	private TaskChooserDateFilterType dateFilterType = TaskChooserDateFilterType.None;
	private string categoryToGroupBy = string.Empty;
	private ArrayList columnSettings = new ArrayList();
	private bool filterRecurrenceInstances = true;
	private bool showMultipleInstances;

	private double grandTotalScore;
	private double totalMostImportantWIPScore;

	// The weights the weights dialog edits.
	private double grayDateDays = 30d;
	private double nowDate = 1d;
	private double recentDate = 0.5d;
	private double wayCoolDate = 0.25d;
	private double pctOwnedIcons = 1d;
	private double pctConditionalIcons = 1d;
	private double prettySize = 0.5d;
	private double iconPunch = 0.5d;
	private double heightPunches = 0.5d;
	private bool slideIntoHub;

	#region Score components

	/// <summary>The weight of a priority range (A to D, or none).</summary>
	public double GetPriorityComponent(PriorityRange range)
	{
		int index = (int)range;
		return index >= 0 && index < priorityWeights.Length ? priorityWeights[index] : 1d;
	}

	public void SetPriorityComponent(PriorityRange range, double weight)
	{
		int index = (int)range;
		if (index >= 0 && index < priorityWeights.Length)
			priorityWeights[index] = Math.Max(0d, weight);
	}

	/// <summary>The factor of a specified (flagged) priority; 1 for others.</summary>
	public double GetSpecialComponent(bool isSpecified)
	{
		return isSpecified ? specialWeight : 1d;
	}

	/// <summary>
	/// The factor of the rank within a priority range: rank 1 gets 1 + weight, and the bonus
	/// halves with each place lower. Projects get the same factor as tasks.
	/// </summary>
	public double GetRankComponent(int rank, bool isProject)
	{
		if (rank < 1)
			rank = 1;
		return 1d + rankWeight / Math.Pow(2d, rank - 1);
	}

	/// <summary>The factor of a result area's importance (0 and up).</summary>
	public double GetImportanceComponent(int importance)
	{
		return 1d + Math.Max(0, importance) * importanceWeight;
	}

	public double SpecialWeight
	{
		get { return specialWeight; }
		set { specialWeight = Math.Max(0d, value); }
	}

	public double RankWeight
	{
		get { return rankWeight; }
		set { rankWeight = Math.Max(0d, value); }
	}

	public double ImportanceWeight
	{
		get { return importanceWeight; }
		set { importanceWeight = Math.Max(0d, value); }
	}

	#endregion

	#region What shows

	public bool UseActivePriorities
	{
		get { return useActivePriorities; }
		set { useActivePriorities = value; }
	}

	public bool ShowTasks
	{
		get { return showTasks; }
		set { showTasks = value; }
	}

	public bool ShowSelfTaskList
	{
		get { return showSelfTaskList; }
		set { showSelfTaskList = value; }
	}

	public bool ShowOnlyHighestPriority
	{
		get { return showOnlyHighestPriority; }
		set { showOnlyHighestPriority = value; }
	}

	public bool IncludeTeamProjects()
	{
		return includeTeamProjects;
	}

	public void SetIncludeTeamProjects(bool value)
	{
		includeTeamProjects = value;
	}

	public int MaximumEntries
	{
		get { return maximumEntries; }
		set { maximumEntries = Math.Max(1, value); }
	}

	public bool ScoreCountUpUsed
	{
		get { return scoreCountUpUsed; }
		set { scoreCountUpUsed = value; }
	}

	public bool IsScoreCountUpTimerRunning
	{
		get { return scoreCountUpTimerRunning; }
		set { scoreCountUpTimerRunning = value; }
	}

	public double GrandTotalScore
	{
		get { return grandTotalScore; }
		set { grandTotalScore = value; }
	}

	public double TotalMostImportantWIPScore
	{
		get { return totalMostImportantWIPScore; }
		set { totalMostImportantWIPScore = value; }
	}

	#endregion

	#region Sorting

	public void SetSort(int level, TaskChooserSortSource source, bool ascending)
	{
		sortSources[level] = source;
		sortDirections[level] = ascending;
	}

	/// <summary>Whether any sort level is set (otherwise the entries keep their natural order).</summary>
	public bool HasAnySortDependencies()
	{
		foreach (TaskChooserSortSource source in sortSources)
		{
			if (source != TaskChooserSortSource.None)
				return true;
		}
		return false;
	}

	public TaskChooserSortSource PrimarySortSource()
	{
		return sortSources[0];
	}

	public bool PrimarySortDirection()
	{
		return sortDirections[0];
	}

	public TaskChooserSortSource SecondarySortSource()
	{
		return sortSources[1];
	}

	public bool SecondarySortDirection()
	{
		return sortDirections[1];
	}

	public TaskChooserSortSource TertiarySortSource()
	{
		return sortSources[2];
	}

	public bool TertiarySortDirection()
	{
		return sortDirections[2];
	}

	#endregion

	#region View state

	public TaskChooserDateFilterType GetDateFilterType()
	{
		return dateFilterType;
	}

	public void SetDateFilterType(TaskChooserDateFilterType value)
	{
		dateFilterType = value;
	}

	public string GetCategoryToGroupBy()
	{
		return categoryToGroupBy;
	}

	public void SetCategoryToGroupBy(string value)
	{
		categoryToGroupBy = value != null ? value : string.Empty;
	}

	/// <summary>The keys of the columns the chooser shows, in order (empty: the default set).</summary>
	public ArrayList GetColumnSettings()
	{
		return columnSettings;
	}

	public bool IsRecurrenceInstanceFilterActive()
	{
		return filterRecurrenceInstances && !showMultipleInstances;
	}

	public bool MultipleInstancesShowing()
	{
		return showMultipleInstances;
	}

	public bool RecurrenceInstancesFiltered()
	{
		return filterRecurrenceInstances;
	}

	public void SetRecurrenceInstances(bool filtered, bool showMultiple)
	{
		filterRecurrenceInstances = filtered;
		showMultipleInstances = showMultiple;
	}

	/// <summary>Whether the date filter leaves the entries ungrouped by date.</summary>
	public bool IsUnscheduled()
	{
		return dateFilterType == TaskChooserDateFilterType.None;
	}

	/// <summary>The name of the date filter's period, as the header shows it.</summary>
	public string GetCustomLabelPeriod()
	{
		return dateFilterType.ToString();
	}

	#endregion

	#region Weights of the weights dialog

	public double GrayDateDaysSinceLastRefreshed
	{
		get { return grayDateDays; }
		set { grayDateDays = value; }
	}

	public double NowDateDaysSinceLastRefreshed
	{
		get { return nowDate; }
		set { nowDate = value; }
	}

	public double RecentDateDaysSinceLastRefreshed
	{
		get { return recentDate; }
		set { recentDate = value; }
	}

	public double WayCoolDateDaysSinceLastRefreshed
	{
		get { return wayCoolDate; }
		set { wayCoolDate = value; }
	}

	public double PctOwnedIcons
	{
		get { return pctOwnedIcons; }
		set { pctOwnedIcons = value; }
	}

	public double PctConditionalIcons
	{
		get { return pctConditionalIcons; }
		set { pctConditionalIcons = value; }
	}

	public double PrettySize
	{
		get { return prettySize; }
		set { prettySize = value; }
	}

	public double IconPunchPunchPunch
	{
		get { return iconPunch; }
		set { iconPunch = value; }
	}

	public double HeightPunches
	{
		get { return heightPunches; }
		set { heightPunches = value; }
	}

	public bool SlideItBabyIntoAHubJack
	{
		get { return slideIntoHub; }
		set { slideIntoHub = value; }
	}

	#endregion

	#region Copies

	/// <summary>
	/// Takes over the settings of source; with withViewState also its date filter, grouping and
	/// columns.
	/// </summary>
	public void CopyFrom(FilterSettings source, bool withViewState)
	{
		if (source == null || source == this)
			return;
		priorityWeights = (double[])source.priorityWeights.Clone();
		specialWeight = source.specialWeight;
		rankWeight = source.rankWeight;
		importanceWeight = source.importanceWeight;
		useActivePriorities = source.useActivePriorities;
		showTasks = source.showTasks;
		showSelfTaskList = source.showSelfTaskList;
		showOnlyHighestPriority = source.showOnlyHighestPriority;
		includeTeamProjects = source.includeTeamProjects;
		scoreCountUpUsed = source.scoreCountUpUsed;
		maximumEntries = source.maximumEntries;
		sortSources = (TaskChooserSortSource[])source.sortSources.Clone();
		sortDirections = (bool[])source.sortDirections.Clone();
		filterRecurrenceInstances = source.filterRecurrenceInstances;
		showMultipleInstances = source.showMultipleInstances;
		grayDateDays = source.grayDateDays;
		nowDate = source.nowDate;
		recentDate = source.recentDate;
		wayCoolDate = source.wayCoolDate;
		pctOwnedIcons = source.pctOwnedIcons;
		pctConditionalIcons = source.pctConditionalIcons;
		prettySize = source.prettySize;
		iconPunch = source.iconPunch;
		heightPunches = source.heightPunches;
		slideIntoHub = source.slideIntoHub;
		CopyScoringFrom(source);
		if (withViewState)
			MergeFrom(source);
	}

	/// <summary>Takes over the view state of source: date filter, grouping and columns.</summary>
	public void MergeFrom(FilterSettings source)
	{
		if (source == null || source == this)
			return;
		dateFilterType = source.dateFilterType;
		categoryToGroupBy = source.categoryToGroupBy;
		columnSettings = new ArrayList(source.columnSettings);
	}

	#endregion

	public override string ToString()
	{
		return dateFilterType.ToString();
	}
}
