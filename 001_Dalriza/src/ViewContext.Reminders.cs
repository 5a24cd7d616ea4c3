using System.Windows.Forms;

/// <summary>
/// The model's reminders: the reminder manager it keeps (made when first asked for, then loaded
/// from the data file) and the reminders window the manager fills.
/// </summary>
public partial class ViewContext
{
	private ReminderManager reminderManager;
	private ReminderWindow reminderWindow;
	private bool disableDatabaseMonitor;

	/// <summary>The reminder manager of the model, loaded with the data file's task and appointment reminders.</summary>
	public ReminderManager GetReminderManager()
	{
		if (reminderManager == null)
		{
			reminderManager = new ReminderManager(this);
			reminderManager.RefreshReminders();
			reminderManager.RefreshAppointmentReminders();
		}
		return reminderManager;
	}

	/// <summary>The times changed (the clock or the calendar's): the reminders are read again, so they fall due at the new times.</summary>
	public void RefreshTimes()
	{
		if (reminderManager != null)
		{
			reminderManager.RefreshReminders();
			reminderManager.RefreshAppointmentReminders();
		}
	}

	/// <summary>The data file the reminders are read from.</summary>
	public PlannerDatabase Screen
	{
		get { return GetDatabase(); }
	}

	/// <summary>Raised when DisableDatabaseMonitor is set back to false.</summary>
	public event System.EventHandler DatabaseMonitorUnlocked;

	/// <summary>While true, the reminders do not follow the changes of the data file one by one.</summary>
	public bool DisableDatabaseMonitor
	{
		get { return disableDatabaseMonitor; }
		set
		{
			bool unlocked = disableDatabaseMonitor && !value;
			disableDatabaseMonitor = value;
			if (unlocked && DatabaseMonitorUnlocked != null)
				DatabaseMonitorUnlocked(this, System.EventArgs.Empty);
		}
	}

	/// <summary>
	/// The reminders window. With create, it is made when there is none and shown; without, the
	/// open one is returned, or null.
	/// </summary>
	public ReminderWindow ShowScheduler(bool create)
	{
		if (reminderWindow != null && reminderWindow.IsDisposed)
			reminderWindow = null;
		if (create)
		{
			if (reminderWindow == null)
				reminderWindow = new ReminderWindow();
			reminderWindow.Show();
			reminderWindow.Activate();
		}
		return reminderWindow;
	}

	/// <summary>
	/// Brings the main window of the program up: with restore a minimized one gets its normal size,
	/// with activate it becomes the active window; with minimize it is minimized instead.
	/// </summary>
	public void ShowMainForm(bool minimize, bool restore, bool activate)
	{
		foreach (Form form in Application.OpenForms)
		{
			if (!(form is MainForm2))
				continue;
			if (minimize)
			{
				form.WindowState = FormWindowState.Minimized;
				continue;
			}
			if (restore && form.WindowState == FormWindowState.Minimized)
				form.WindowState = FormWindowState.Normal;
			if (activate)
				form.Activate();
		}
	}
}
