/*
 * Defines scheduling enums: the four kinds of dependency link between tasks, the units a lag can
 * be given in, including Percent, and three priority levels.
 */
namespace Dalriza.Achieve.PTA.TaskScheduling
{
	#region TaskDependencyType enumeration

	public enum TaskDependencyType
	{
		FinishToStart,
		StartToStart,
		StartToFinish,
		FinishToFinish
	}

	#endregion
	
	#region TaskLagUnits enumeration
	
	public enum TaskLagUnits
	{
		Minutes,
		Hours,
		Days,
		Weeks,
		Months,
		Percent
	}

	#endregion
	
	#region SchedulePriorityLevel enumeration

	public enum SchedulePriorityLevel
	{
		PriorityA,
		PriorityB,
		PriorityC
	}

	#endregion
}
