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
		if (_main != null)
		{
			_main.DatabaseMonitorUnlocked += _main_DatabaseMonitorUnlocked;
			if (_main.Screen != null)
			{
				_main.Screen.FileNameChanged += OnDataFileChanged;
				AttachDataFile();
			}
		}
	}

	// The data file raises each finalized row change of its metrics table (the records with
	// reminders) as a record change, and each change of its appointments table; after new and
	// open its tables are built again.
	private void AttachDataFile()
	{
		DataSetBase.DataTableHandler metrics = ((DataSetBase)_main.Screen).TableOf(DataSetBase.RecordType.MetricsTable);
		metrics.RecordChanged -= OnMetricRecordChanged;
		metrics.RecordChanged += OnMetricRecordChanged;
		DataSetBase.DataTableHandler appointments = ((DataSetBase)_main.Screen).TableOf(DataSetBase.RecordType.AppointmentsTable);
		appointments.DataChanged -= OnAppointmentsChanged;
		appointments.DataChanged += OnAppointmentsChanged;
	}

	private void OnMetricRecordChanged(object sender, RecordChangedArgs e)
	{
		Screen_TableRowFinalized(sender, new NoteEditPanel(e.Record, e.Action));
	}

	// An appointment saved with a new reminder time is watched from then on.
	private void OnAppointmentsChanged(object sender, EventArgs e)
	{
		if (!_main.DisableDatabaseMonitor)
			RefreshAppointmentReminders();
	}

	// A data file newly in use (new, open) is read as at login.
	private void OnDataFileChanged(object sender, EventArgs e)
	{
		AttachDataFile();
		_main_LoginComplete(sender, e);
		RefreshAppointmentReminders();
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing && _reminderManager != null)
		{
			if (_main != null)
			{
				_main.DatabaseMonitorUnlocked -= _main_DatabaseMonitorUnlocked;
				if (_main.Screen != null)
					_main.Screen.FileNameChanged -= OnDataFileChanged;
			}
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
		if (_main == null)
			return;
		ShowRemindersWindow();
		if (e.Reminder is AppointmentReminder)
			_main.ShowScheduler(true).AddReminder(e.Reminder);
	}

	// The reminders of the appointments, beside the task reminders the manager keeps by record id.
	private ArrayList appointmentReminders = new ArrayList();

	/// <summary>
	/// Reads the appointments' reminders again: each appointment with a reminder is watched until
	/// its reminder time (its start less the reminder's minutes); one whose time had passed before
	/// it was watched is listed when the window shows, one watched still falls due at that time.
	/// </summary>
	public void RefreshAppointmentReminders()
	{
		// An appointment keeps its reminder (the one listed in the window, or snoozed), read again.
		Hashtable known = new Hashtable();
		foreach (AppointmentReminder reminder in appointmentReminders)
		{
			_reminderManager.RemoveReminder(reminder);
			known[reminder.Appointment] = reminder;
		}
		appointmentReminders.Clear();
		DataSetBase data = _main != null ? (DataSetBase)_main.Screen : null;
		if (data == null)
			return;
		foreach (object record in data.TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null))
		{
			Appointment appointment = record as Appointment;
			if (appointment == null || !appointment.HasReminder)
				continue;
			AppointmentReminder reminder = (AppointmentReminder)known[appointment];
			if (reminder == null)
				reminder = new AppointmentReminder(appointment, this);
			else
				reminder.ReadAgain();
			appointmentReminders.Add(reminder);
			if (!reminder.IsExpired)
				_reminderManager.RegisterReminder(reminder);
		}
	}

	/// <summary>The appointment reminders read, due or not.</summary>
	public ArrayList GetAppointmentReminders()
	{
		return new ArrayList(appointmentReminders);
	}

	/// <summary>Shows the reminders window with the task reminders and the appointment reminders that have fallen due.</summary>
	public void ShowAllReminders()
	{
		ShowRemindersWindow();
		ReminderWindow window = _main.ShowScheduler(false);
		if (window == null)
			return;
		foreach (AppointmentReminder reminder in appointmentReminders)
		{
			if (reminder.IsExpired)
				window.AddReminder(reminder);
		}
	}

	/// <summary>The reminder of an appointment: due its reminder minutes before the appointment starts.</summary>
	public class AppointmentReminder : IReminderItem
	{
		private readonly Appointment appointment;
		private readonly ReminderManager manager;
		private DateTime dueTime;
		private bool isExpired;
		private bool isSnoozed;

		public AppointmentReminder(Appointment appointment, ReminderManager manager)
		{
			this.appointment = appointment;
			this.manager = manager;
			dueTime = appointment.GetReminderTime();
			isExpired = dueTime <= DateTime.Now;
		}

		public Appointment Appointment
		{
			get { return appointment; }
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

		public bool IsSnoozed
		{
			get { return isSnoozed; }
		}

		/// <summary>Puts the reminder off by the given time and registers it again.</summary>
		public void Snooze(TimeSpan delay)
		{
			PutOffUntil(DateTime.Now + delay);
			manager.Snoozed(this);
		}

		// The reminder falls due at the time (a snoozed one).
		internal void PutOffUntil(DateTime time)
		{
			dueTime = time;
			isExpired = dueTime <= DateTime.Now;
			isSnoozed = true;
		}

		// The appointment saved again: a snoozed reminder keeps its new time; any other one falls due
		// at the appointment's reminder time, and stays as it was while that time is unchanged.
		internal void ReadAgain()
		{
			DateTime time = appointment.GetReminderTime();
			if ((!isSnoozed || isExpired) && time != dueTime)
			{
				dueTime = time;
				isExpired = dueTime <= DateTime.Now;
				isSnoozed = false;
			}
		}

		/// <summary>Dismisses the appointment's reminder (a recurring one moves on to its next occurrence).</summary>
		public void Dismiss()
		{
			appointment.DismissReminder();
		}

		public override string ToString()
		{
			DateTime start = appointment.StartDateTime;
			return appointment.Subject + " (" + start.ToShortDateString() + " " + start.ToShortTimeString() + ")";
		}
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

		/// <summary>Dismisses the metric's reminder (a recurring one moves on to its next date).</summary>
		public void Dismiss()
		{
			task.RefreshReminder();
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
