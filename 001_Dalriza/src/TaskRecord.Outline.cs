using System;
using System.Collections;
using System.Reflection;
using System.Text;
using Dalriza;
using Dalriza.Achieve.PTA;
using Dalriza.Achieve.PTA.TaskScheduling;

// What the outline, the task lists and the task form read of a task beyond its stored fields:
// schedule state, effort and resource texts, child counts, predecessors and the grid's cell icons.
public partial class TaskRecord
{
	// Ids of the task rows' cell images (the project rows use 1300 and up).
	public static readonly short attachmentIconId = 1400;
	public static readonly short recurrenceIconId = 1401;
	public static readonly short notesIconId = 1402;
	public static readonly short emailIconId = 1403;

	/// <summary>
	/// Days before the deadline from which an open task counts as close to it.
	/// </summary>
	public const int CloseToDeadlineDays = 3;

	#region Texts

	/// <summary>
	/// The expected effort as text: the best estimate of the task.
	/// </summary>
	public virtual string ExpectedEffortText
	{
		get { return this.ExpectedEffortBestText; }
		set { this.ExpectedEffortBestText = value; }
	}

	/// <summary>
	/// The resources working on the task as text, one assignment after the other, comma separated.
	/// Setting it assigns the named resources and drops the others.
	/// </summary>
	public virtual string TaskResourceAssignmentText
	{
		get
		{
			ArrayList assignments = this.TaskWorkResources.ToArrayList();
			assignments.Sort();
			StringBuilder text = new StringBuilder();
			foreach (ResourceAssignment2 assignment in assignments)
			{
				string item = assignment.GetDisplayText();
				if (item.Length == 0)
					continue;
				if (text.Length > 0)
					text.Append(", ");
				text.Append(item);
			}
			return text.ToString();
		}
		set
		{
			Hashtable wanted = new Hashtable();
			if (value != null)
			{
				foreach (string part in value.Split(','))
				{
					AssignmentDefinition definition = ResourceAssignment2.ParseAssignment(part, this.Database);
					if (definition != null)
						wanted[definition.ResourceId] = definition;
				}
			}

			foreach (ResourceAssignment2 assignment in this.TaskWorkResources.ToArrayList())
			{
				AssignmentDefinition definition = (AssignmentDefinition)wanted[assignment.ResourceId];
				if (definition == null)
				{
					assignment.DeleteRecord(false, false);
					continue;
				}
				if (assignment.Assignment != definition.Assignment)
					assignment.Assignment = definition.Assignment;
				wanted.Remove(assignment.ResourceId);
			}

			foreach (AssignmentDefinition definition in wanted.Values)
			{
				ResourceAssignment2 assignment = new ResourceAssignment2(this.Database);
				assignment.TaskId = this.TaskId;
				assignment.ResourceId = definition.ResourceId;
				assignment.Assignment = definition.Assignment;
				this.TaskWorkResources.AddTaskWorkResource(assignment);
			}
		}
	}

	/// <summary>
	/// Where the task stands against its dates today.
	/// </summary>
	public virtual TaskScheduleStatus GetScheduleStatus()
	{
		if (this.IsCompleted || this.Status == TaskStatus.Completed)
			return TaskScheduleStatus.Completed;
		if (this.Status == TaskStatus.Postponed)
			return TaskScheduleStatus.Postponed;
		if (this.Status == TaskStatus.Waiting)
			return TaskScheduleStatus.Waiting;

		DateTime today = DateTime.Today;
		if (this.HasDeadline)
		{
			DateTime deadline = ((DateTime)this[9]).Date;
			if (deadline < today)
				return TaskScheduleStatus.Overdue;
			if (deadline == today)
				return TaskScheduleStatus.DueToday;
			if (deadline == today.AddDays(1))
				return TaskScheduleStatus.DueTomorrow;
			if ((deadline - today).TotalDays <= CloseToDeadlineDays)
				return TaskScheduleStatus.CloseToDeadline;
		}
		if (this.HasTargetEndDate && this.TargetEndDate.Date < today)
			return TaskScheduleStatus.BehindSchedule;
		if (this.HasTargetStartDate && this.TargetStartDate.Date <= today && !this.HasActualStartDate && this.Status == TaskStatus.NotStarted)
			return TaskScheduleStatus.NeedToStart;
		if (!this.HasDeadline && !this.HasTargetStartDate && !this.HasTargetEndDate)
			return TaskScheduleStatus.NotScheduled;
		return TaskScheduleStatus.OnSchedule;
	}

	/// <summary>
	/// The schedule state as the grids show it.
	/// </summary>
	public virtual string ScheduleStatusText
	{
		get { return DescriptionOf(this.GetScheduleStatus()); }
	}

	/// <summary>
	/// The color of a schedule state in the grids' status cells.
	/// </summary>
	public static System.Drawing.Color GetScheduleColor(TaskScheduleStatus status, ViewContext context)
	{
		switch (status)
		{
			case TaskScheduleStatus.OnSchedule:
				return System.Drawing.Color.Green;
			case TaskScheduleStatus.BehindSchedule:
			case TaskScheduleStatus.DueToday:
			case TaskScheduleStatus.Overdue:
				return System.Drawing.Color.Red;
			case TaskScheduleStatus.CloseToDeadline:
			case TaskScheduleStatus.DueTomorrow:
			case TaskScheduleStatus.NoSlack:
			case TaskScheduleStatus.Waiting:
				return System.Drawing.Color.DarkOrange;
			case TaskScheduleStatus.DueSoon:
			case TaskScheduleStatus.NeedToStart:
			case TaskScheduleStatus.Ongoing:
			case TaskScheduleStatus.Postponed:
				return System.Drawing.Color.Navy;
			case TaskScheduleStatus.NotScheduled:
				return System.Drawing.Color.Gray;
			default:
				return System.Drawing.Color.Black;
		}
	}

	/// <summary>The LocalizedDescription of an enum value (its name when it has none).</summary>
	internal static string DescriptionOf(Enum value)
	{
		FieldInfo field = value.GetType().GetField(value.ToString());
		if (field != null)
		{
			object[] attributes = field.GetCustomAttributes(typeof(LocalizedDescriptionAttribute), false);
			if (attributes.Length > 0)
				return ((LocalizedDescriptionAttribute)attributes[0]).Description;
		}
		return value.ToString();
	}

	#endregion

	/// <summary>
	/// The number the outline shows for the task at the list index (numbers start at 1).
	/// </summary>
	public static int ToDisplayNumber(int taskIndex)
	{
		return taskIndex + 1;
	}

	/// <summary>
	/// The result area the task itself names (not one it takes from its project).
	/// </summary>
	public virtual ResultArea DirectResultArea
	{
		get
		{
			PlannerDatabase database = this.Database;
			if (database == null || !RecordBase.IsValidId(this.ResultAreaId))
				return null;
			return database.GetCache().GetResultAreas().Find(this.ResultAreaId);
		}
	}

	#region Child tasks

	public virtual int GetChildTaskCount()
	{
		return this.ChildTasks.ToArrayList().Count;
	}

	/// <summary>
	/// The child tasks that are neither completed nor cancelled.
	/// </summary>
	public virtual int GetNonCompletedChildTaskCount()
	{
		int count = 0;
		foreach (TaskRecord child in this.ChildTasks.ToArrayList())
		{
			if (!child.IsCompletedOrCancelled)
				count++;
		}
		return count;
	}

	/// <summary>
	/// Whether a task below this one (at any depth) comes from outside the data file (IsForeign)
	/// and may not be changed here.
	/// </summary>
	public virtual bool HasLockedChildren()
	{
		foreach (TaskRecord child in this.ChildTasks.ToArrayList())
		{
			if (child.IsForeign || child.HasLockedChildren())
				return true;
		}
		return false;
	}

	/// <summary>
	/// The highest priority (the lowest number) of the task and the tasks below it.
	/// </summary>
	/// <param name="includeSelf">Counts the task's own priority.</param>
	/// <param name="openOnly">Leaves completed tasks out.</param>
	/// <param name="includeCancelled">Counts cancelled tasks too.</param>
	public virtual int GetHighestPriorityOfChildren(bool includeSelf, bool openOnly, bool includeCancelled)
	{
		int highest = includeSelf ? this.Priority : 100000;
		foreach (TaskRecord child in this.ChildTasks.ToArrayList())
		{
			if (child.IsCancelled && !includeCancelled)
				continue;
			if (openOnly && child.IsCompleted)
				continue;
			highest = Math.Min(highest, child.GetHighestPriorityOfChildren(true, openOnly, includeCancelled));
		}
		return highest;
	}

	/// <summary>
	/// Gives a new task the priority of the task (or else the project) it is added under.
	/// </summary>
	public virtual void SetChildPriorityDefault(ViewContext context)
	{
		TaskRecord parent = this.MasterParentTask;
		if (parent != null)
		{
			this.Priority = parent.Priority;
			return;
		}
		Project3 project = this.Project;
		if (project != null)
			this.Priority = project.Priority;
	}

	#endregion

	#region Predecessors

	/// <summary>
	/// Whether the task already depends on the task with the id.
	/// </summary>
	public virtual bool IsWiredTaskWithId(Guid providerTaskId)
	{
		foreach (TaskDependency dependency in this.DependentTaskDependencies.ToArrayList())
		{
			if (dependency.ProviderTaskId.Equals(providerTaskId))
				return true;
		}
		return false;
	}

	/// <summary>
	/// Checks predecessors before they are added: each must name another task, and none may
	/// depend (at any depth) on this task. With throwOnError a bad one throws, otherwise it is
	/// dropped from the list.
	/// </summary>
	public virtual void AddTaskDependencies(ArrayList links, bool throwOnError)
	{
		for (int i = links.Count - 1; i >= 0; i--)
		{
			TaskDependencyLink link = (TaskDependencyLink)links[i];
			string error = null;
			if (!(link.ProviderTaskId is Guid) || !RecordBase.IsValidId(link.ProviderTaskId))
				error = string.Format("\"{0}\" does not reference an existing task.", link.GetProviderId());
			else if (this.TaskId.Equals(link.ProviderTaskId))
				error = "You can't add a dependency to yourself.";
			else if (this.IsPredecessorOf((Guid)link.ProviderTaskId, new Hashtable()))
				error = string.Format("\"{0}\" already depends on this task.", link.GetProviderId());

			if (error != null)
			{
				if (throwOnError)
					throw new UserMessageException(error);
				links.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// Whether the task with the id depends on this task, directly or through other tasks.
	/// </summary>
	private bool IsPredecessorOf(Guid taskId, Hashtable visited)
	{
		if (visited.ContainsKey(taskId))
			return false;
		visited[taskId] = true;
		foreach (TaskDependency dependency in this.ProviderTaskDependencies.ToArrayList())
		{
			if (dependency.DependentTaskId.Equals(taskId))
				return true;
			TaskRecord dependent = dependency.DependentTask as TaskRecord;
			if (dependent != null && dependent.IsPredecessorOf(taskId, visited))
				return true;
		}
		return false;
	}

	/// <summary>
	/// Makes the task depend on the link's task.
	/// </summary>
	public virtual TaskDependency2 AddTaskDependency(TaskDependencyLink link)
	{
		TaskDependency2 dependency = new TaskDependency2(this.Database);
		dependency.DependentTaskId = this.TaskId;
		dependency.ProviderTaskId = (Guid)link.ProviderTaskId;
		dependency.Type = link.Type;
		dependency.Lag = link.Lag;
		dependency.LagUnits = link.LagUnits;
		this.DependentTaskDependencies.AddDependentDependency(dependency);
		return dependency;
	}

	public virtual void SetPredecessor(TaskDependencyLink link)
	{
		this.AddTaskDependency(link);
	}

	#endregion

	#region Grid cell icons

	public virtual bool HasRecordGridCellNotifications
	{
		get { return this.RecordGridCellNotifications != null; }
	}

	/// <summary>
	/// The icons of the task's row: notes, then recurrence (null when there is none).
	/// </summary>
	public virtual short[] RecordGridCellNotifications
	{
		get
		{
			ArrayList icons = new ArrayList();
			if (this.Notes != null && this.Notes.Length > 0)
				icons.Add(notesIconId);
			if (this.IsRecurring)
				icons.Add(recurrenceIconId);
			return icons.Count > 0 ? (short[])icons.ToArray(typeof(short)) : null;
		}
	}

	#endregion
}
