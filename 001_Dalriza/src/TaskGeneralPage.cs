/*
 * Task editor page that fills its controls from the form's TaskRecord. These cover name, priority,
 * project, focus, deadline and lead time, reminder, privacy, status, schedule status with its
 * colour, parent task, client matter, notes, keywords and place. The reminder checkbox handler
 * enables the reminder date and time controls to match the checkbox. HaveReminderAlertEnabled is
 * loaded from the record and changed by that handler only outside data binding. Validation adds
 * nothing beyond the base form.
 */
using System;

public partial class TaskGeneralPage : 
	RecordEditorForm2.RecordFormBase
{
	public TaskGeneralPage() : base()
	{
		components = null;
        HaveReminderAlertEnabled = false;
		InitializeComponent();
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);

		// Populate controls
		TaskRecord task = base.GetRecord();
		nameField.Text = task.Name;
		priorityField.Text = task.PriorityText;
		projectField.Text = task.ProjectName;
        chkbxFocus.Checked = task.Focus;
		deadline = task.Deadline;
		// IsValidDate is passed as the picker's has-date flag, so an invalid deadline is loaded as
		// unset.
		Deadline_DTP.SetDate(deadline, RecordBase.IsValidDate(deadline));
		deadlineLeadTimeField.Text = task.GetDeadlineLeadTimeText(false);
		deadlineLeadTimeSourceField.SelectMatchingItem(task.DeadlineLeadTimeSource, 0);
		Rem_Set_Check_Box.Checked = task.ReminderSet;
		HaveReminderAlertEnabled = task.ReminderSetUO;
		DateTime reminderTime = task.ReminderDateTime;
		// With no valid reminder time, the date picker is marked unset and the time field is
		// seeded with the session's current time.
		if (RecordBase.IsValidDate(reminderTime))
		{
			Rem_Time_NE.SetDate(reminderTime, true);
			Schedule_Reminder_Field.SetTime(reminderTime);
		}
		else
		{
			Rem_Time_NE.SetDate(reminderTime, false);
			Schedule_Reminder_Field.SetTime(this.GetSession().GetNow());
		}
		projectId = task.ProjectId;
		// Only a sensitivity of Private checks the box; any other value leaves it unchecked.
		HaveTaskPrivate.Checked = (Dalriza.Achieve.PTA.TaskSensitivity)task.Sensitivity == Dalriza.Achieve.PTA.TaskSensitivity.Private;
		statusField.SelectMatchingItem(task.Status, 0);
		Dalriza.Achieve.PTA.TaskScheduleStatus status = task.GetScheduleStatus();
		Express_LBL.ForeColor = System.Drawing.Color.Black;
		Express_LBL.Text = task.ScheduleStatusText;
		Express_LBL.ForeColor = TaskRecord.GetScheduleColor(status, this.GetSession());
		if (task.ParentTask != null)
		{
			parentTaskField.Text = task.ParentTask.Name;
		}
		else
		{
			// With no parent task, a fixed placeholder text is shown instead of a name.
			parentTaskField.Text = StringDecoder.DecodeString("\u001454?");
		}
		ClientMatter.Text = task.GetClientMatter().ToString();
		notesEditor.SetContent(task.Notes);
		keywordsField.Text = task.Keywords;
		placeField.Text = task.Place;
	}

	protected override bool ValidateData()
	{
		// Validate supplied data
		if (!base.ValidateData())
			return false;
        
		// Stop validation
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		// Dispose of controls if needed
		if (disposing && components != null)
		{
			components.Dispose();
		}

		// base class last
		base.Dispose (disposing);
	}

	/// <summary>
	/// Hides the base GetOwner and returns whatever is currently typed in the name field, not the
	/// saved task name.
	/// </summary>
	public new string GetOwner()
	{
		return nameField.Text;
	}

	private void KeywordsFriendlyButton_Click(object sender, System.EventArgs e)
	{
		// Replaces the keyword text with the session's formatted version of the same text.
		keywordsField.Text = this.GetSession().FormatKeywordText(keywordsField.Text);
	}

	private void Rem_Set_Check_Box_CheckedChanged(object sender, System.EventArgs e)
	{
		// Skipped while data is being bound. Otherwise unchecking sets HaveReminderAlertEnabled to
		// true and checking sets it to false.
		if (!base.IsBindingData)
		{
			if (!Rem_Set_Check_Box.Checked)
			{
				HaveReminderAlertEnabled = true;
			}
			else
			{
				HaveReminderAlertEnabled = false;
			}
		}
		// Runs during binding too, so the reminder date and time controls always follow the
		// checkbox state.
		bool enabled = Rem_Set_Check_Box.Checked;
		Rem_Time_NE.Enabled = enabled;
		Schedule_Reminder_Field.Enabled = enabled;
	}
}
