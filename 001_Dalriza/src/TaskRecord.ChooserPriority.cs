using System;
using Dalriza.Record;

// What the task chooser's project entry (ProjectGridRecord) reads of a project's tasks.
public partial class TaskRecord
{
	/// <summary>
	/// The task's effective priority: the highest of its own and its parent tasks' (with
	/// includeProject, also its project chain's, with includeResultArea its result areas');
	/// with skipReassess, priorities marked for reassessment are passed over.
	/// </summary>
	public int GetPriority(bool includeProject, bool includeResultArea, bool skipReassess)
	{
		int priority = Priority;
		if (skipReassess && ToPriorityRange(priority) == PriorityRange.Reassess)
			priority = 1;
		for (TaskRecord parent = ParentTask; parent != null; parent = parent.ParentTask)
		{
			int parentPriority = parent.Priority;
			if (skipReassess && ToPriorityRange(parentPriority) == PriorityRange.Reassess)
				continue;
			priority = Math.Max(priority, parentPriority);
		}
		if (includeProject && Project != null)
			priority = Math.Max(priority, Project.GetEffectivePriority(includeResultArea, skipReassess));
		return priority;
	}

	/// <summary>A milestone: a marker in the project, not work to be done.</summary>
	public virtual bool IsActionTask
	{
		get { return IsMilestone; }
	}
}
