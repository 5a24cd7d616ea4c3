using System.Collections;

// What the project records ask of their database: the records whose schedule data changed since
// they were last collected, and the index that tells which records carry a notification.
public partial class PlannerDatabase
{
	private ArrayList updatedRecords;
	private RecordNotificationIndex notificationIndex;

	/// <summary>The records whose shared schedule data was marked updated (Project3.SetSharedUpdate).</summary>
	public ArrayList UpdatedRecords
	{
		get
		{
			if (updatedRecords == null)
				updatedRecords = new ArrayList();
			return updatedRecords;
		}
	}

	public RecordNotificationIndex NotificationIndex
	{
		get
		{
			if (notificationIndex == null)
				notificationIndex = new RecordNotificationIndex();
			return notificationIndex;
		}
	}
}

/// <summary>Tells which project records carry a notification: a reminder that is set to a time.</summary>
public class RecordNotificationIndex
{
	public bool HasNotification(ProjectRecord record)
	{
		return record != null && record.ReminderSet && RecordBase.IsValidDate(record.ReminderDateTime);
	}
}
