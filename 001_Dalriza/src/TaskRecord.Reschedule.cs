/// <summary>
/// The task's "needs rescheduling" mark: the database sets it when a valid task row is added or
/// rolled back (PlannerDatabase's task row handler).
/// </summary>
public partial class TaskRecord
{
	private bool isRescheduleNecessary;

	public virtual bool IsRescheduleNecessary
	{
		get { return isRescheduleNecessary; }
		set { isRescheduleNecessary = value; }
	}
}
