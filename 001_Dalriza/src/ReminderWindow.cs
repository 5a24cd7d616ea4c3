using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// The reminders window: lists the reminders that have fallen due. The reminder manager fills
/// it; a reminder of any kind is shown by its text.
/// </summary>
public class ReminderWindow : Form
{
	private ListBox reminderList;

	public ReminderWindow()
	{
		Text = "Reminders";
		reminderList = new ListBox();
		reminderList.Dock = DockStyle.Fill;
		reminderList.IntegralHeight = false;
		Controls.Add(reminderList);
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
