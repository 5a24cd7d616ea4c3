using System;
using Dalriza.Achieve.PTA;

// What the task chooser, the task details form and its general page read of a task: its parent
// and project, its priority as the chooser shows it, and whether its predecessors are done.
public partial class TaskRecord
{
	/// <summary>The task this task is a sub-task of; null for a top-level task.</summary>
	public virtual TaskRecord ParentTask
	{
		get { return this.MasterParentTask; }
	}

	/// <summary>The name of the task's project; empty for a task without one.</summary>
	public virtual string ProjectName
	{
		get { return this.FullProjectName; }
	}

	/// <summary>The task's priority as the task chooser sorts and colours by it.</summary>
	public virtual int TCPriority
	{
		get { return this.Priority; }
	}

	/// <summary>The task's priority as the task chooser shows and takes it.</summary>
	public virtual string TCPriorityText
	{
		get { return RecordBase.GetPriorityLabel(this.Priority, false); }
		set { this.Priority = RecordBase.ParsePriority(value); }
	}

	/// <summary>
	/// True when every task this task depends on is completed or cancelled (also when it depends on none).
	/// </summary>
	public virtual bool AllProviderTaskDependenciesCompletedOrCancelled()
	{
		foreach (TaskDependency dependency in this.DependentTaskDependencies.ToArrayList())
		{
			TaskRecord provider = dependency.ProviderTask;
			if (provider != null && !provider.IsCompletedOrCancelled)
				return false;
		}
		return true;
	}
}
