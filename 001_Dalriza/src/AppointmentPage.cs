/*
 * Edits one appointment: it loads the owning form's appointment into the controls, fills the
 * show-time-as and label lists, and keeps dependent controls in step with the all-day and reminder
 * checkboxes. When the form ignores recurrence changes, its pending start and end dates replace
 * the stored ones while loading. The recurrence description and the linked task or project name
 * are shown in labels. Label and task lookups go through the document's data set, reached via the
 * detail-form base.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Record;
using Dalriza.Achieve.DWP;

public partial class AppointmentPage : AppointmentForm.AppointmentFormBase
{
	public virtual void DisplayRecurrence(RecurrenceRule rule)
	{
		// A given rule shows its own description; without one, the text depends on whether the
		// appointment breaks a recurrence.
		if (rule != null)
		{
			recurrenceLabel.Text = rule.GetDescription();
			return;
		}

		if (base.GetRecordId().BreaksRecurrence)
		{
			recurrenceLabel.Text = TextFormatter.Format("", "");
			return;
		}

		recurrenceLabel.Text = TextFormatter.Format("", "");
	}

	public void SelectReminderMinutes(int minutes)
	{
		// Even when the reminder is turned off, the list is reset to 15 so that re-enabling it
		// shows a default. For example, 30 selects 30 when such an item exists, while a value with
		// no matching item falls back to 15.
		if (minutes <= -1)
		{
			reminderCheckBox.Checked = false;
			reminderComboBox.SelectMatchingItem(15, 1);
			return;
		}

		reminderCheckBox.Checked = true;
		if (!reminderComboBox.SelectMatchingItem(minutes, 1))
		{
			reminderComboBox.SelectMatchingItem(15, 1);
		}
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		startDateList.RefreshListValues();
		endDateList.RefreshListValues();
		reminderComboBox.SelectMatchingItem(15, 0);
		showTimeAsComboBox.AddLabel(StringDecoder.DecodeString("\u001C(??"), ShowTimeAs.Free, Appointment.FreeColor);
		showTimeAsComboBox.AddLabel(StringDecoder.DecodeString("\u0018/)#"), ShowTimeAs.Busy, Appointment.BusyColor);
		showTimeAsComboBox.AddLabel(StringDecoder.DecodeString("\u000E?4.;.3,?"), ShowTimeAs.Tentative, Appointment.TentativeForeColor, Appointment.TentativeBackColor, Appointment.TentativeHatchStyle);
		showTimeAsComboBox.AddLabel("", ShowTimeAs.OutOfOffice, Appointment.OutOfOfficeColor);
		reminderComboBox.SelectMatchingItem(15, 0);
		// Passing false fills the label list without restoring a previous selection, since nothing
		// is selected yet.
		SetAppearanceEnabled(false);
	}

	protected void SetAppearanceEnabled(bool keepSelection)
	{
		// A kept selection is saved before the list is cleared and is reselected by value
		// afterwards. The fixed first entry uses Guid.Empty with white, and then one entry is
		// added for each label record, with hatched labels also taking back color and hatch style.
		object selected = null;
		if (keepSelection)
		{
			selected = labelComboBox.SelectedLabelValue;
		}

		labelComboBox.Items.Clear();
		labelComboBox.AddLabel(StringDecoder.DecodeString("f\u001454?d"), Guid.Empty, Color.White);
		ArrayList labels = ((DataSetBase)((DetailInformationFormBase)this).GetMainDatabase()).HasParentRoot().GetLabelTable().SelectRecords(null);
		foreach (ColoredLabelRecord label in labels)
		{
			if (label.LabelIsHatch)
			{
				labelComboBox.AddLabel(label.Name, label.LabelId, label.LabelForeColor, label.LabelBackColor, label.LabelHatchStyle);
			}
			else
			{
				labelComboBox.AddLabel(label.Name, label.LabelId, label.LabelForeColor);
			}
		}

		if (keepSelection)
		{
			labelComboBox.SelectMatchingItem(selected, 0);
		}
	}

	protected override void LoadData(bool reload)
	{
		base.LoadData(reload);
		Appointment appt = base.GetRecordId();
		subjectBox.Text = appt.Subject;
		locationBox.Text = appt.Location;

		// The start time is chosen in this order: the pending start when recurrence changes are
		// ignored and it is specified, else the stored start if the appointment has one, else the
		// current time.
		DateTime start = DateTime.Now;
		DateTime pendingStart;
		if (base.GetRecord())
		{
			pendingStart = GetDocument();
			if (RecordBase.IsSpecified(pendingStart))
			{
				start = pendingStart;
			}
		}
		else if (appt.HasStartDateTime)
		{
			start = appt.StartDateTime;
		}

		startDateEditor.SetDate(start, RecordBase.IsSpecified(start));
		startDateList.SelectTime(start);
		allDayCheckBox.Checked = appt.IsAllDayEvent;

		// The end time defaults to one hour after the start (9:00 gives 10:00) unless a pending or
		// stored end applies; the end list takes the start as its reference time.
		DateTime end = start.AddHours(1d);
		if (base.GetRecord())
		{
			DateTime pendingEnd = GetPendingEndDate();
			if (RecordBase.IsSpecified(pendingEnd))
			{
				end = pendingEnd;
			}
		}
		else if (appt.HasEndDateTime)
		{
			end = appt.EndDateTime;
		}

		endDateEditor.SetDate(end, RecordBase.IsSpecified(end));
		endDateList.SelectTime(end);
		endDateList.SetReferenceTime(start);

		// Any completion state not listed leaves the checkbox as it was.
		switch (appt.CompletionState)
		{
			case AppointmentCompletionState.Unspecified:
				completedCheckBox.CheckState = CheckState.Indeterminate;
				break;
			case AppointmentCompletionState.Completed:
				completedCheckBox.CheckState = CheckState.Checked;
				break;
			case AppointmentCompletionState.NotCompleted:
				completedCheckBox.CheckState = CheckState.Unchecked;
				break;
		}

		// The difference is stored as duration; for example, 9:00 to 10:30 gives 1:30.
		duration = end.Subtract(start);

		if (appt.IsRecurring)
		{
			RecurringAppointment recurrence = appt.GetRecurrenceRecord();
			if (recurrence != null)
			{
				RecurrenceRule rule = recurrence.RecurrenceRecordType();
				DisplayRecurrence(rule);
				recurrenceLabel.Text = rule.GetDescription();
			}
			else
			{
				recurrenceLabel.Text = "";
				DisplayRecurrence(null);
			}
		}
		else
		{
			DisplayRecurrence(null);
		}

		reminderCheckBox.Checked = appt.HasReminder;
		reminderComboBox.SelectMatchingItem(appt.ReminderTime, 3);
		showTimeAsComboBox.SelectMatchingItem(appt.ShowTimeAs, 0);
		labelComboBox.SelectMatchingItem(appt.LabelId, 0);
		mvpCheckBox.Checked = appt.IsMVP;
		priorityLabel.Text = appt.PriorityText;
		projectId = appt.ProjectId;
		taskId = appt.TaskId;
		// This must follow the assignment of projectId and taskId, because it reads them to fill
		// linkedItemBox.
		GetRecordTypeCode();
		notesBox.Text = appt.Notes;
		keywordsBox.Text = appt.Keywords;
		privateCheckBox.Checked = appt.IsPrivate;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	protected void GetRecordTypeCode()
	{
		TaskRecord task;
		Project3 project;

		// A specified task id takes precedence over the project id. A task or project that is
		// found shows its name, and one that is not found shows the same fallback text as having
		// no link.
		if (RecordBase.IsSpecified(taskId))
		{
			task = ((DataSetBase)((DetailInformationFormBase)this).GetMainDatabase()).HasParentRoot().GetTaskTable().FindById(taskId);
			if (task != null)
			{
				linkedItemBox.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0013\u001D?4?(;6\n;=?\u0005\u000E;)1\u001F>3.5("), "", new object[] { task.Name });
				return;
			}

			linkedItemBox.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0013\u001D?4?(;6\n;=?\u0005\u00145\n(50?9."), StringDecoder.DecodeString("f\u001454?d"));
			return;
		}

		if (RecordBase.IsSpecified(projectId))
		{
			project = ((DataSetBase)((DetailInformationFormBase)this).GetMainDatabase()).HasParentRoot().GetProjectTable().FindById(projectId);
			if (project != null)
			{
				linkedItemBox.Text = project.Name;
				return;
			}

			linkedItemBox.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0013\u001D?4?(;6\n;=?\u0005\u00145\n(50?9."), StringDecoder.DecodeString("f\u001454?d"));
			return;
		}

		linkedItemBox.Text = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0013\u001D?4?(;6\n;=?\u0005\u00145\n(50?9."), StringDecoder.DecodeString("f\u001454?d"));
	}

	public string GetRecordInformationForm()
	{
		return subjectBox.Text;
	}

	/// <summary>
	/// The form's caption logic reads this all-day state.
	/// </summary>
	public bool GetRecordId()
	{
		return allDayCheckBox.Checked;
	}

	private void OnAllDayCheckedChanged(object sender, EventArgs e)
	{
		// All-day events hide both time lists; unchecking shows them again.
		if (allDayCheckBox.Checked)
		{
			startDateList.Visible = false;
			endDateList.Visible = false;
			return;
		}

		startDateList.Visible = true;
		endDateList.Visible = true;
	}

	private void OnReminderCheckedChanged(object sender, EventArgs e)
	{
		reminderComboBox.Enabled = reminderCheckBox.Checked;
	}

	/// <summary>
	/// Start-side handlers pass false and end-side handlers pass true to UpdateEndDateTime.
	/// </summary>
	private void OnStartDateChanged(object sender, EventArgs e)
	{
		UpdateEndDateTime(false);
	}

	private void OnStartTimeChanged(object sender, EventArgs e)
	{
		UpdateEndDateTime(false);
	}

	private void OnStartTimeSelected(object sender, EventArgs e)
	{
		UpdateEndDateTime(false);
	}

	private void OnEndDateChanged(object sender, EventArgs e)
	{
		UpdateEndDateTime(true);
	}

	private void OnEndTimeChanged(object sender, EventArgs e)
	{
		UpdateEndDateTime(true);
	}

	private void OnKeywordsClicked(object sender, EventArgs e)
	{
		// The document's keyword editor receives the current text, and its result replaces it.
		keywordsBox.Text = ((DetailInformationFormBase)this).GetDocument().EditKeywords(keywordsBox.Text);
	}

	private void OnEditLabelsClicked(object sender, EventArgs e)
	{
		using (LabelManagerDialog dialog = new LabelManagerDialog(((DetailInformationFormBase)this).GetDocument()))
		{
			dialog.ShowDialog();
			// The label list is rebuilt after the dialog closes so that label edits appear,
			// keeping the current selection.
			SetAppearanceEnabled(true);
		}
	}
}
