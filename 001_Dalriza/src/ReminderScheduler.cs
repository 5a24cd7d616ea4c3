using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>A reminder the scheduler can watch: the time it falls due and whether it has.</summary>
public interface IReminderItem
{
	DateTime DueTime { get; }
	bool IsExpired { get; set; }
}

public class ReminderDueEventArgs : EventArgs
{
	private readonly IReminderItem reminder;

	public ReminderDueEventArgs(IReminderItem reminder)
	{
		this.reminder = reminder;
	}

	public IReminderItem Reminder
	{
		get { return reminder; }
	}
}

/// <summary>
/// Watches the registered reminders and raises <see cref="ReminderDue"/> for each one whose due
/// time has come; such a reminder is marked expired and leaves the watch list.
/// </summary>
public class ReminderScheduler : IDisposable
{
	private readonly ArrayList reminders = new ArrayList();
	private Timer timer;

	public event EventHandler<ReminderDueEventArgs> ReminderDue;

	public ReminderScheduler()
	{
		timer = new Timer();
		timer.Interval = 15000;
		timer.Tick += delegate { CheckDue(DateTime.Now); };
		timer.Start();
	}

	public int Count
	{
		get { return reminders.Count; }
	}

	public void RegisterReminder(IReminderItem reminder)
	{
		if (!reminders.Contains(reminder))
			reminders.Add(reminder);
	}

	public void RemoveReminder(IReminderItem reminder)
	{
		reminders.Remove(reminder);
	}

	/// <summary>Raises ReminderDue for the reminders due at now, in the order of their due times.</summary>
	public void CheckDue(DateTime now)
	{
		ArrayList due = new ArrayList();
		foreach (IReminderItem reminder in reminders)
		{
			if (reminder.DueTime <= now)
				due.Add(reminder);
		}
		due.Sort(new DueTimeComparer());
		foreach (IReminderItem reminder in due)
		{
			reminders.Remove(reminder);
			reminder.IsExpired = true;
			EventHandler<ReminderDueEventArgs> handler = ReminderDue;
			if (handler != null)
				handler(this, new ReminderDueEventArgs(reminder));
		}
	}

	public void Dispose()
	{
		if (timer != null)
		{
			timer.Dispose();
			timer = null;
		}
	}

	private class DueTimeComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((IReminderItem)x).DueTime.CompareTo(((IReminderItem)y).DueTime);
		}
	}
}
