using System;
using Dalriza.Record;

/// <summary>
/// The work resource assignments of a task (the task work resources table), as the task's
/// schedule page and details form list them.
/// </summary>
public class TaskAssignmentCollection : DataViewRecordList
{
	public TaskAssignmentCollection(PlannerDatabase database, RecordSelectCriteria recordSelectCriteria)
	{
		((DataSetBase)database).TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).InitializeList(this, recordSelectCriteria);
		this.Initialize();
	}

	/// <summary>Lists only the assignments of the task with the id (all with null).</summary>
	public virtual void FilterOnTaskId(object taskId)
	{
		this.RemoveSelectCriteria(StringDecoder.DecodeString(""));
		if (taskId != null)
		{
			RecordSelectCriteria recordSelectCriteria = new RecordSelectCriteria(StringDecoder.DecodeString(""), true);
			recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), RecordFilterOperator.Equal, taskId);
			this.AddSelectCriteria(recordSelectCriteria);
		}
		this.Refresh();
	}

	protected override Type GetRecordComponentType()
	{
		return typeof(ResourceAssignment2);
	}
}
