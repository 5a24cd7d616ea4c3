using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// The reminders window: lists the reminders that have fallen due. The reminder manager fills
/// it; a reminder of any kind is shown by its text. The reminder selected is dismissed, or
/// snoozed for the time chosen below the list (it then falls due again); either way it leaves
/// the list.
/// </summary>
public class ReminderWindow : Form
{
	private static readonly int[] SnoozeMinutes = { 5, 10, 15, 30, 60 };
	private ListBox reminderList;
	private ComboBox snoozeTime;
	private Button dismissButton;
	private Button snoozeButton;

	public ReminderWindow()
	{
		Text = "Reminders";
		reminderList = new ListBox();
		reminderList.Dock = DockStyle.Fill;
		reminderList.IntegralHeight = false;
		reminderList.SelectedIndexChanged += delegate { UpdateButtons(); };

		Panel buttons = new Panel();
		buttons.Dock = DockStyle.Bottom;
		buttons.Height = 32;
		dismissButton = new Button();
		dismissButton.Text = "&Dismiss";
		dismissButton.SetBounds(4, 4, 80, 24);
		dismissButton.Click += delegate { DismissSelected(); };
		snoozeTime = new ComboBox();
		snoozeTime.DropDownStyle = ComboBoxStyle.DropDownList;
		foreach (int minutes in SnoozeMinutes)
			snoozeTime.Items.Add(minutes + " minutes");
		snoozeTime.SelectedIndex = 0;
		snoozeTime.SetBounds(92, 5, 100, 24);
		snoozeButton = new Button();
		snoozeButton.Text = "&Snooze";
		snoozeButton.SetBounds(200, 4, 80, 24);
		snoozeButton.Click += delegate { SnoozeSelected(TimeSpan.FromMinutes(SnoozeMinutes[snoozeTime.SelectedIndex])); };
		buttons.Controls.AddRange(new Control[] { dismissButton, snoozeTime, snoozeButton });

		Controls.Add(reminderList);
		Controls.Add(buttons);
		UpdateButtons();
	}

	private void UpdateButtons()
	{
		dismissButton.Enabled = snoozeButton.Enabled = reminderList.SelectedItem != null;
	}

	/// <summary>Dismisses the selected reminder: it is done with and leaves the list.</summary>
	public void DismissSelected()
	{
		object reminder = reminderList.SelectedItem;
		if (reminder is ReminderManager.AppointmentReminder)
			((ReminderManager.AppointmentReminder) reminder).Dismiss();
		else if (reminder is ReminderManager.Reminder)
			((ReminderManager.Reminder) reminder).Dismiss();
		else
			return;
		reminderList.Items.Remove(reminder);
	}

	/// <summary>Snoozes the selected reminder for the time: it leaves the list and falls due again then.</summary>
	public void SnoozeSelected(TimeSpan delay)
	{
		object reminder = reminderList.SelectedItem;
		if (reminder is ReminderManager.AppointmentReminder)
			((ReminderManager.AppointmentReminder) reminder).Snooze(delay);
		else if (reminder is ReminderManager.Reminder)
			((ReminderManager.Reminder) reminder).Snooze(delay);
		else
			return;
		reminderList.Items.Remove(reminder);
	}


	/// <summary>The reminders listed, in the order they were added.</summary>
	public ArrayList GetReminders()
	{
		return new ArrayList(reminderList.Items);
	}

	public void AddReminder(object reminder)
	{
		if (reminder != null && !reminderList.Items.Contains(reminder))
			reminderList.Items.Add(reminder);
	}

	/// <summary>Takes the reminders of the given kind (and kinds derived from it) off the list.</summary>
	public void ClearReminders(Type reminderType)
	{
		for (int i = reminderList.Items.Count - 1; i >= 0; i--)
		{
			if (reminderType.IsInstanceOfType(reminderList.Items[i]))
				reminderList.Items.RemoveAt(i);
		}
	}

	/// <summary>Shows the current text of each reminder listed.</summary>
	public void RefreshReminders()
	{
		reminderList.BeginUpdate();
		try
		{
			for (int i = 0; i < reminderList.Items.Count; i++)
				reminderList.Items[i] = reminderList.Items[i];
		}
		finally
		{
			reminderList.EndUpdate();
		}
	}
}
