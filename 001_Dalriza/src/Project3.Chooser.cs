using System;
using Dalriza.Achieve.PTA;
using Dalriza.Record;

// What the task chooser's project entry (ProjectGridRecord) reads of a project: its priority as
// the chooser shows it, whether that priority is up for reassessment, and the deadline it scores by.
public partial class Project3
{
	/// <summary>The project's priority as the task chooser sorts and colours by it.</summary>
	public virtual int TCPriority
	{
		get { return this.Priority; }
	}

	/// <summary>The project's priority as the task chooser shows and takes it.</summary>
	public virtual string TCPriorityText
	{
		get { return RecordBase.GetPriorityLabel(this.Priority, false); }
		set { this.Priority = RecordBase.ParsePriority(value); }
	}

	/// <summary>
	/// True when the project's priority (with includeParents, also a parent project's) is marked
	/// for reassessment, so it is about to change.
	/// </summary>
	public bool PriorityWillChange(bool includeParents)
	{
		for (Project3 project = this; project != null; project = includeParents ? project.ParentProject : null)
		{
			if (ToPriorityRange(project.Priority) == PriorityRange.Reassess)
				return true;
		}
		return false;
	}

	/// <summary>The earliest deadline of the project and its parent projects (MinValue without one).</summary>
	public DateTime GetUseDate()
	{
		DateTime earliest = DateTime.MinValue;
		bool found = false;
		for (Project3 project = this; project != null; project = project.ParentProject)
		{
			if (project.HasDeadline && (!found || project.Deadline < earliest))
			{
				earliest = project.Deadline;
				found = true;
			}
		}
		return earliest;
	}
}

public partial class ProjectRecord
{
	/// <summary>A project not started yet whose planned start lies after today.</summary>
	public virtual bool Future
	{
		get { return Status == ProjectStatus.NotStarted && GridRecord.IsValidDate(TargetStartDate) && TargetStartDate.Date > DateTime.Today; }
	}
}
