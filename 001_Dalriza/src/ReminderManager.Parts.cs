using System;
using System.Collections;

/// <summary>
/// The reminder manager's construction, its due handling, and the reminder of a task that it
/// keeps (<see cref="ReminderManager.Reminder"/>).
/// </summary>
public partial class ReminderManager
{
	public ReminderManager(ViewContext main)
	{
		_main = main;
		_reminderList = new Hashtable();
		_reminderManager = new ReminderScheduler();
		_reminderManager.ReminderDue += ReminderScheduler_ReminderDue;
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing && _reminderManager != null)
		{
			_reminderManager.ReminderDue -= ReminderScheduler_ReminderDue;
			_reminderManager.Dispose();
			_reminderManager = null;
		}
	}

	/// <summary>The reminders known, by the record id of their task.</summary>
	public ICollection GetReminders()
	{
		return _reminderList.Values;
	}

	// A reminder fell due: it is listed in the reminders window, which comes up.
	private void ReminderScheduler_ReminderDue(object sender, ReminderDueEventArgs e)
	{
		if (_main != null)
			ShowRemindersWindow();
	}

	/// <summary>
	/// The reminder of a task: when it falls due (the task's reminder time) and whether that
	/// time has passed.
	/// </summary>
	public class Reminder : IReminderItem
	{
		private readonly MetricTask task;
		private readonly ReminderManager manager;
		private DateTime dueTime;
		private bool isExpired;

		public Reminder(MetricTask task, ReminderManager manager)
		{
			this.task = task;
			this.manager = manager;
			Refresh();
		}

		public MetricTask Task
		{
			get { return task; }
		}

		public DateTime DueTime
		{
			get { return dueTime; }
		}

		public bool IsExpired
		{
			get { return isExpired; }
			set { isExpired = value; }
		}

		/// <summary>Reads the due time from the task again; the reminder is expired once it has passed.</summary>
		public void Refresh()
		{
			dueTime = task.GetReminderTime();
			isExpired = dueTime <= DateTime.Now;
		}

		/// <summary>Puts the reminder off by the given time and registers it again.</summary>
		public void Snooze(TimeSpan delay)
		{
			dueTime = DateTime.Now + delay;
			isExpired = false;
			manager.Snoozed(this);
		}

		public override string ToString()
		{
			return task.ToString() + " (" + dueTime.ToShortDateString() + " " + dueTime.ToShortTimeString() + ")";
		}
	}
}
