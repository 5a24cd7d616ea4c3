using System;
using Dalriza.Record;

/// <summary>
/// The attachments of a task (the task attachments table), as the task's links tab lists them.
/// </summary>
public class AttachmentCollection : DataViewRecordList
{
	public AttachmentCollection(PlannerDatabase database, RecordSelectCriteria recordSelectCriteria)
	{
		((DataSetBase)database).TableOf(DataSetBase.RecordType.TaskAttachmentsTable).InitializeList(this, recordSelectCriteria);
		this.Initialize();
	}

	/// <summary>Lists only the attachments of the task with the id (all with null).</summary>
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
		return typeof(WebLink);
	}
}
