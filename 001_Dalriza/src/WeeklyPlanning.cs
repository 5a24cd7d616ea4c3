using System;
using System.Collections;
using Dalriza.Record;

/// <summary>
/// The form a week's commitment lists report to: the weekly planning wizard (TimesheetForm).
/// </summary>
public interface ICommitmentHost
{
	DateTime GetWeekStartDate();

	/// <summary>The navigator over the week's commitments; told when a list's commitments change.</summary>
	CommitmentNavigator GetStateManager();
}

/// <summary>
/// The time one resource commits to projects in one week (the ProjectTimeCommitment records of the
/// resource whose week starts on the given day), with the totals the weekly wizard shows. New
/// commitments added to the list land on that resource and week.
/// </summary>
public class ProjectCommitmentCollection : RecordCollectionBase
{
	private readonly ViewContext document;
	private readonly Resource2 resource;
	private readonly DateTime weekStart;
	private readonly ICommitmentHost host;
	private bool dirty;
	private EventHandler committedChanged;
	private EventHandler availableChanged;

	public ProjectCommitmentCollection(ViewContext document, PlannerDatabase database, Resource2 resource, DateTime weekStart, ICommitmentHost host)
		: base(database, CreateCriteria(resource, weekStart))
	{
		this.document = document;
		this.resource = resource;
		this.weekStart = weekStart.Date;
		this.host = host;
	}

	private static RecordSelectCriteria CreateCriteria(Resource2 resource, DateTime weekStart)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter("ResourceId", RecordFilterOperator.Equal, resource.RecordId);
		criteria.AddFilter("WeekStart", RecordFilterOperator.Equal, weekStart.Date);
		return criteria;
	}

	public override IRecordTable GetTable()
	{
		return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable);
	}

	public Resource2 GetResource()
	{
		return resource;
	}

	public DateTime GetWeekStart()
	{
		return weekStart;
	}

	/// <summary>The time committed to projects: the sum of the commitments of the list.</summary>
	public Duration GetTotalCommitted()
	{
		int minutes = 0;
		foreach (ProjectTimeCommitment commitment in this)
			minutes += commitment.TimeCommitment.UnitTotal;
		return new Duration(minutes);
	}

	/// <summary>The time the resource has in the week.</summary>
	public Duration GetTotalAvailable()
	{
		return resource.GetAvailableEffortForWeek(weekStart);
	}

	public void AddCommittedChangedHandler(EventHandler handler)
	{
		committedChanged -= handler;
		committedChanged += handler;
	}

	public void AddAvailableChangedHandler(EventHandler handler)
	{
		availableChanged -= handler;
		availableChanged += handler;
	}

	/// <summary>Tells the list that one of its commitments or the resource's availability changed.</summary>
	public void OnCommitmentChanged(bool availabilityChanged)
	{
		dirty = true;
		InvalidateCache();
		if (committedChanged != null)
			committedChanged(this, EventArgs.Empty);
		if (availabilityChanged && availableChanged != null)
			availableChanged(this, EventArgs.Empty);
		if (host != null && host.GetStateManager() != null)
			host.GetStateManager().ReloadCommitments(true);
	}

	protected override void AssociateRecord(GridRecord record)
	{
		base.AssociateRecord(record);
		OnCommitmentChanged(false);
	}

	protected override void BreakAssociation(GridRecord record)
	{
		base.BreakAssociation(record);
		OnCommitmentChanged(false);
	}

	/// <summary>
	/// Ends the list's edits: the commitments live in the data's table already (the data file keeps
	/// them on its next save); the list reads them afresh and the views update their totals.
	/// </summary>
	public void EndEdits()
	{
		if (!dirty)
			return;
		dirty = false;
		InvalidateCache();
		if (committedChanged != null)
			committedChanged(this, EventArgs.Empty);
	}

	public bool IsDirty
	{
		get { return dirty; }
	}
}

/// <summary>
/// Steps through the week's commitments that the weekly planning wizard schedules: the selected one,
/// the next and previous ones, and the event that tells the pages the selection changed.
/// </summary>
public class CommitmentNavigator
{
	private readonly Func<IList> source;
	private IList commitments;
	private int selected = -1;
	private EventHandler selectedProjectChanged;

	/// <summary>source gives the week's commitments in the order they are planned.</summary>
	public CommitmentNavigator(Func<IList> source)
	{
		this.source = source;
	}

	private IList Commitments
	{
		get
		{
			if (commitments == null)
				commitments = source != null ? source() : null;
			return commitments ?? new ArrayList(0);
		}
	}

	public TaskRecord GetSelectedCommitment()
	{
		IList list = Commitments;
		return selected >= 0 && selected < list.Count ? (TaskRecord) list[selected] : null;
	}

	public bool CanSelectNextProject()
	{
		return selected + 1 < Commitments.Count;
	}

	public bool CanSelectPreviousProject()
	{
		return selected > 0 && Commitments.Count > 0;
	}

	public bool SelectNextProject()
	{
		if (!CanSelectNextProject())
			return false;
		Select(selected + 1);
		return true;
	}

	public bool SelectPreviousProject()
	{
		if (!CanSelectPreviousProject())
			return false;
		Select(Math.Min(selected, Commitments.Count) - 1);
		return true;
	}

	/// <summary>
	/// Keeps the selected commitment; with onlyUnscheduled it stays only while it still has time to
	/// schedule. True when a commitment stays selected.
	/// </summary>
	public bool SetSelectedProject(bool onlyUnscheduled)
	{
		TaskRecord commitment = GetSelectedCommitment();
		if (commitment == null || (onlyUnscheduled && !commitment.HasUnscheduledTime))
			return false;
		Select(selected);
		return true;
	}

	/// <summary>After the appointments changed: reloads the commitments and drops a selection that is gone.</summary>
	public void UpdateSelectionState(IAppointmentBinding appointments)
	{
		TaskRecord current = GetSelectedCommitment();
		commitments = null;
		selected = current == null ? -1 : Commitments.IndexOf(current);
	}

	public void AddSelectedProjectChanged(EventHandler handler)
	{
		selectedProjectChanged -= handler;
		selectedProjectChanged += handler;
	}

	/// <summary>The commitments changed (focus areas or a list): reload them, and with notify tell the pages.</summary>
	public void ReloadCommitments(bool notify)
	{
		UpdateSelectionState(null);
		if (notify && selectedProjectChanged != null)
			selectedProjectChanged(this, EventArgs.Empty);
	}

	/// <summary>Lets the pages go: the navigator tells no one any more.</summary>
	public void Release()
	{
		selectedProjectChanged = null;
		commitments = null;
		selected = -1;
	}

	private void Select(int index)
	{
		selected = index;
		if (selectedProjectChanged != null)
			selectedProjectChanged(this, EventArgs.Empty);
	}
}
