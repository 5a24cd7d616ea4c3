using System;
using System.Collections;

public partial class TaskRecord
{
	/// <summary>
	/// True when the task, a task above it or its project (or the project's result area) is one of
	/// the ids of the branch; the answers are kept in checkedIds by id.
	/// </summary>
	public bool IsInBranch(ArrayList branch, Hashtable checkedIds)
	{
		Guid taskId = TaskId;
		object cached = checkedIds != null ? checkedIds[taskId] : null;
		if (cached != null)
			return (bool) cached;
		bool result;
		if (branch.Contains(taskId))
			result = true;
		else
		{
			TaskRecord parent = MasterParentTask;
			if (parent != null)
				result = parent.IsInBranch(branch, checkedIds);
			else
			{
				Project3 project = Project;
				result = project != null && project.IsMarkedForUpdate(branch, checkedIds);
			}
		}
		if (checkedIds != null)
			checkedIds[taskId] = result;
		return result;
	}
}
