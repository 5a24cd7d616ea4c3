using System;
using Dalriza;
using Dalriza.Achieve.PTA.TaskScheduling;

/// <summary>
/// A predecessor as the user types it in the outline (task number or id, kind of link, lead or lag
/// time) before it becomes a TaskDependency record of the dependent task.
/// </summary>
public class TaskDependencyLink
{
	private string providerText = string.Empty;
	private object providerTaskId;
	private TaskDependencyType type = TaskDependencyType.FinishToStart;
	private Duration lag = Duration.Zero;
	private TimeDurationUnits lagUnits = TimeDurationUnits.Minutes;

	/// <summary>
	/// The predecessor as typed: a task number or a task id in braces.
	/// </summary>
	public string GetProviderId()
	{
		return this.providerText;
	}

	public void SetProviderText(string text)
	{
		this.providerText = text != null ? text : string.Empty;
	}

	/// <summary>
	/// Sets the predecessor task (its id once resolved).
	/// </summary>
	public void SetProvider(object taskId)
	{
		this.providerTaskId = taskId;
		if (taskId != null && this.providerText.Length == 0)
			this.providerText = taskId.ToString();
	}

	/// <summary>
	/// The id of the predecessor task (null until resolved).
	/// </summary>
	public object ProviderTaskId
	{
		get { return this.providerTaskId; }
	}

	public TaskDependencyType Type
	{
		get { return this.type; }
		set { this.type = value; }
	}

	public TaskDependencyType DependencyType
	{
		get { return this.type; }
		set { this.type = value; }
	}

	public Duration Lag
	{
		get { return this.lag; }
		set { this.lag = value; }
	}

	public TimeDurationUnits LagUnits
	{
		get { return this.lagUnits; }
		set { this.lagUnits = value; }
	}

	public void SetLeadTime(Duration leadTime)
	{
		this.lag = leadTime;
	}
}
