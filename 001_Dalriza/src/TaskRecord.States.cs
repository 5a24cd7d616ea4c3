using System;
using Dalriza.Achieve.PTA;

// The completion and placement states of a task that the master outline, the task lists and the
// task chooser read and set.
public partial class TaskRecord
{
	/// <summary>
	/// The "done" check box of the lists: checking it completes the task (status Completed, 100 %,
	/// completed today unless a completion date is set); clearing it reopens the task.
	/// </summary>
	public virtual bool CompletionBox
	{
		get { return IsCompleted; }
		set
		{
			if (value == IsCompleted)
				return;
			if (value)
			{
				Status = TaskStatus.Completed;
				PercentCompleted = 100;
				if (!HasCompletedDate)
					CompletedDate = DateTime.Now;
				IsCompleted = true;
			}
			else
			{
				IsCompleted = false;
				if (Status == TaskStatus.Completed)
					Status = PercentCompleted > 0 ? TaskStatus.InProgress : TaskStatus.NotStarted;
				if (PercentCompleted >= 100)
					PercentCompleted = 0;
				CompletedDate = DateTime.MinValue;
			}
		}
	}

	public virtual bool IsCancelled
	{
		get { return Status == TaskStatus.Cancelled; }
	}

	public virtual bool IsCompletedOrCancelled
	{
		get { return IsCompleted || IsCancelled; }
	}

	/// <summary>A task without a parent task: it hangs directly under its project.</summary>
	public virtual bool IsTopLevelInProject()
	{
		return !RecordBase.IsValidId(ParentTaskId);
	}

	/// <summary>Deferred: its deferred date lies after now.</summary>
	public virtual bool IsDeferred(ViewContext context)
	{
		DateTime deferred = DeferredDate;
		return GridRecord.IsValidDate(deferred) && deferred > DateTime.Now;
	}

	public virtual string GetKeywords()
	{
		return Keywords;
	}

	public virtual void SetKeywords(string value)
	{
		Keywords = value != null ? value : string.Empty;
	}

	/// <summary>The list index of the task the outline shows as number treeIndex (numbers start at 1).</summary>
	public static int TreeIndexToTaskIndex(int treeIndex)
	{
		return treeIndex - 1;
	}
}
