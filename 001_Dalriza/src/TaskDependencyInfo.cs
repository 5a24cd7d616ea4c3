using Dalriza;
using Dalriza.Achieve.PTA.TaskScheduling;

/// <summary>
/// A dependency as read from its text (TaskDependency2.ParseType): the other task's id as written,
/// the kind of link and the lag with the unit it was given in.
/// </summary>
public class TaskDependencyInfo
{
    public string TaskIdText;
    public TaskDependencyType Type;
    public Duration Lag;
    public TimeDurationUnits LagUnits;
}
