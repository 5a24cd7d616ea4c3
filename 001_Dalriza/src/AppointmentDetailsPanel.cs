/*
 * Fills the appointment details tab from the record that the owning AppointmentForm2 edits, and
 * writes the controls back to it. InitializeControls fills the pickers and combos, LoadData copies
 * the record's fields into them, and ValidateData checks start and end before SaveData writes the
 * values back. When the form edits one occurrence of a series, start and end come from the form's
 * occurrence times, and SaveData writes to an exception record created for that occurrence. The
 * appointmentDuration field links LoadData and UpdateEndDateTime: moving the start shifts the end
 * by the stored duration, while editing the end stores a new duration.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dalriza.Achieve.DWP;

#region Form Class

public partial class AppointmentDetailsPanel : AppointmentForm2.AppointmentFormAccessor
{
	/// <summary>
	/// Shows the given rule's own text. With a null rule, the BreaksRecurrence flag of the edited
	/// record picks between two fixed texts, so LoadData passes null for every case that has no
	/// rule to show.
	/// </summary>
	public virtual void DisplayRecurrence(RecurrenceRule rsThis)
	{
		if (rsThis != null)
		{
			recurrenceTextBox.Text = rsThis.Format();
			return;
		}

		if (base.GetRecordId().BreaksRecurrence)
		{
			recurrenceTextBox.Text = TextFormatter.Format(StringDecoder.DecodeString(""), "Recurrence not current");
		}
		else
		{
			recurrenceTextBox.Text = TextFormatter.Format(StringDecoder.DecodeString(""), "None");
		}
	}

	/// <summary>
	/// Builds the choice lists that LoadData later selects values in, so these items must exist
	/// before LoadData matches the record's values against them.
	/// </summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();

		startTimePicker.RefreshListValues();
		endTimePicker.RefreshListValues();

		reminderCombo.SelectMatchingItem(15, 0);

		showTimeAsCombo.AddLabel(StringDecoder.DecodeString("\u001C(??"), ShowTimeAs.Free, Appointment.ImportanceFree);
		showTimeAsCombo.AddLabel(StringDecoder.DecodeString("\u0018/)#"), ShowTimeAs.Busy, Appointment.ImportanceBusy);
		// This entry takes five importance values where the other entries take one, while SaveData
		// reads the selected entry's value back only as a ShowTimeAs.
		showTimeAsCombo.AddLabel(StringDecoder.DecodeString("\u000E?4.;.3,?"), ShowTimeAs.Tentative, Appointment.ImportanceTentative, Appointment.ImportanceUnspecified, Appointment.ImportanceTemporary);
		showTimeAsCombo.AddLabel("Out of Office", ShowTimeAs.OutOfOffice, Appointment.ImportanceOutOfOffice);

		// Clearing first keeps labels from being added twice if this runs again; the first fixed
		// entry is added before the database labels.
		labelCombo.Items.Clear();
		labelCombo.AddLabel(StringDecoder.DecodeString("f\u001454?d"), System.Guid.Empty, System.Drawing.Color.White);
		reminderCombo.SelectMatchingItem(15, 0);
		// The cast to DetailRecordControl reaches the base GetMainDatabase, since the accessor's
		// method of the same name returns the recurrence rule instead of the database.
		System.Collections.ArrayList labels = ((DataSetBase)((DetailRecordControl)this).GetMainDatabase()).TableOf(DataSetBase.RecordType.LabelsTable).Select(null);
         
		foreach (ColoredLabelRecord label in labels)
		{
			if (label.LabelIsHatch)
			{
				labelCombo.AddLabel(label.Name, label.LabelId,
					label.LabelForeColor, label.LabelBackColor, label.LabelHatchStyle);
			}
			else
			{
				labelCombo.AddLabel(label.Name, label.LabelId, label.LabelForeColor);
			}
		}
	}

	protected override void LoadData(bool reload)
	{
		base.LoadData(reload);

		Appointment evEvent = base.GetRecordId();

		subjectTextBox.Text = evEvent.Subject;
		locationTextBox.Text = evEvent.Location;

		// The current time is the start fallback when the form edits no occurrence and the record
		// has no start.
		DateTime dtStartDateTime = DateTime.Now;
		// An occurrence of a series shows its own times.
		if (GetIsOccurrence())
		{
			// GetDocument here is the accessor's, returning the occurrence start passed to the
			// form's constructor.
			dtStartDateTime = GetDocument();
		}
		else if (evEvent.HasStartDateTime)
		{
			dtStartDateTime = evEvent.StartDateTime;
		}
		startDateEditor.Value = dtStartDateTime;
		startTimePicker.SetDateTime(dtStartDateTime);

		allDayCheckBox.Checked = evEvent.IsAllDayEvent;

		// Without an occurrence end or a record end, the end is one hour after the start, so a
		// start of 9:00 gives 10:00.
		DateTime dtEndDateTime = dtStartDateTime.AddHours(1);
		if (GetIsOccurrence())
		{
			// GetOccurrenceEnd returns the occurrence end passed to the form's constructor.
			dtEndDateTime = GetOccurrenceEnd();
		}
		else if (evEvent.HasEndDateTime)
		{
			dtEndDateTime = evEvent.EndDateTime;
		}

		endDateEditor.Value = dtEndDateTime;
		endTimePicker.SetDateTime(dtEndDateTime);

		// Stored so UpdateEndDateTime can keep the same length when the start moves; 9:00 to 10:30
		// stores 1.5 hours.
		appointmentDuration = dtEndDateTime.Subtract(dtStartDateTime);

		if (evEvent.IsRecurring)
		{
			RecurringAppointment erEvent = evEvent.GetRecurrence();
			// GetRecurrence can return null for a recurring record, so the series is checked
			// before its rule is read.
			if (erEvent != null)
			{
				RecurrenceRule slice = erEvent.GetKindCode();
				DisplayRecurrence(slice);
				recurrenceTextBox.Text = slice.Format();
			}
			else
			{
				recurrenceTextBox.Text = "Error in recurrence";
				DisplayRecurrence(null);
			}
		}
		else
		{
			DisplayRecurrence(null);
		}
		
		reminderCheckBox.Checked = evEvent.HasReminder;
		reminderCombo.SelectMatchingItem(evEvent.ReminderTime, 3);
		showTimeAsCombo.SelectMatchingItem(evEvent.ShowTimeAs, 0);
		labelCombo.SelectMatchingItem(evEvent.LabelId, 0);
		mvpCheckBox.Checked = evEvent.IsMVP;
		priorityTextBox.Text = evEvent.PriorityText;

		// The id is kept in a field so OnProjectButtonClick can change it and SaveData can write
		// it back without parsing the text box.
		projectId = evEvent.ProjectId;
		Project3 project = (Project3)((DataSetBase)((DetailRecordControl)this).GetMainDatabase()).ProjectTable[projectId];
		// The linked task shows before the project (as the left-out AppointmentPage has it).
		if (evEvent.AssociatedTask != null)
		{
			projectTextBox.Text = evEvent.AssociatedTask.Name;
		}
		else if (project != null)
		{
			projectTextBox.Text = project.Name;
		}
		else
		{
			projectTextBox.Text = StringDecoder.DecodeString("f\u001454?d");
		}
		notesTextBox.Text = evEvent.Notes;
		keywordsTextBox.Text = evEvent.Keywords;
		privateCheckBox.Checked = evEvent.IsPrivate;
	}

	/// <summary>
	/// Writes the controls back to the record. When one occurrence of a series is edited, the
	/// writes go to the exception record built from the occurrence's original start and its shown
	/// start.
	/// </summary>
	protected override void SaveData()
	{
		base.SaveData();

		Appointment evEvent = base.GetRecordId();
		if (evEvent.IsRecurring)
		{
			if (GetIsOccurrence())
			{
				Appointment evs1 = evEvent.CreateRecurrenceExceptionRecord(GetOccurrenceOriginal(), GetDocument());
				evEvent = evs1;
			}
		}

		evEvent.Subject = subjectTextBox.Text;
		evEvent.Location = locationTextBox.Text;
		evEvent.IsAllDayEvent = allDayCheckBox.Checked;

		// All-day appointments keep only the date part and ignore the hidden time pickers, so a
		// start at 14:00 is saved at midnight of its day.
		if (evEvent.IsAllDayEvent)
		{
			evEvent.StartDateTime = startDateEditor.DateTime.Date;
			evEvent.EndDateTime = endDateEditor.DateTime.Date;
		}
		else
		{
			// A picker without a valid time leaves the date editor's full value in place.
			if (startTimePicker.IsTime())
			{
				evEvent.StartDateTime = DurationParser.CombineDateAndTime(startDateEditor.DateTime, startTimePicker.GetTime());
			}
			else
			{
				evEvent.StartDateTime = startDateEditor.DateTime;
			}
			if (endTimePicker.IsTime())
			{
				evEvent.EndDateTime = DurationParser.CombineDateAndTime(endDateEditor.DateTime, endTimePicker.GetTime());
			}
			else
			{
				evEvent.EndDateTime = endDateEditor.DateTime;
			}
		}
		evEvent.HasReminder = reminderCheckBox.Checked;

		// ReminderTime changes only when the reminder is on and the combo gives a time; otherwise
		// the stored value stays.
		if (evEvent.HasReminder)
		{
			if (reminderCombo.GetTime() != null)
			{
				evEvent.ReminderTime = (int)reminderCombo.GetTime();
			}
		}
		// Null selections leave the stored ShowTimeAs and LabelId unchanged, and they never reach
		// the unboxing casts.
		if (showTimeAsCombo.SelectedLabelValue != null)
		{
			evEvent.ShowTimeAs = (ShowTimeAs) showTimeAsCombo.SelectedLabelValue;
		}
		if (labelCombo.SelectedLabelValue != null)
		{
			evEvent.LabelId = (System.Guid) labelCombo.SelectedLabelValue;
		}
		evEvent.IsMVP = mvpCheckBox.Checked;
		evEvent.PriorityText = priorityTextBox.Text;
		evEvent.ProjectId = projectId;
		evEvent.Notes = this.notesTextBox.Text;
		evEvent.Keywords = this.keywordsTextBox.Text;
		evEvent.IsPrivate = this.privateCheckBox.Checked;
	}

	/// <summary>
	/// The base check runs first. Start and end are then checked in order, and the first problem
	/// shows a message, focuses the failing control and returns false.
	/// </summary>
	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}

		DateTime dtStartDateTime = DateTime.MinValue;
		DateTime dtEndDateTime = DateTime.MaxValue;

		// Start date-time
		DateTime dt1 = DateTime.MinValue;
		DateTime dt2 = DateTime.MinValue;

		// Any exception while reading the editor counts as an invalid start date.
		try
		{
			dt1 = startDateEditor.DateTime;
		}
		catch (Exception)
		{
			DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			startDateEditor.Focus();
			startDateEditor.SelectAll();

			return false;
		}

		// The start time must be valid even for all-day appointments, whose pickers are hidden.
		if (!startTimePicker.IsTime())
		{
			DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\t.;(.z\u000E37?"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			startTimePicker.Focus();
			startTimePicker.SelectAll();

			return false;
		}
		dt2 = startTimePicker.GetTime();

		dtStartDateTime = DurationParser.CombineDateAndTime(dt1, dt2);

		// End date-time
		DateTime dt4 = DateTime.MaxValue;
		DateTime dt5 = DateTime.MaxValue;

		try
		{
			dt4 = endDateEditor.DateTime;
		}
		catch (Exception)
		{
			DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u001F4>z\u001E;.?"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			endDateEditor.Focus();
			endDateEditor.SelectAll();

			return false;
		}

		if (!endTimePicker.IsTime())
		{
			DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u001F4>z\u000E37?"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			endTimePicker.Focus();
			endTimePicker.SelectAll();

			return false;
		}
		dt5 = endTimePicker.GetTime();
		dtEndDateTime = DurationParser.CombineDateAndTime(dt4, dt5);

		// Equal start and end pass; only a start later than the end fails. When both fall on one
		// day, the time is what is wrong, so focus goes to the end time rather than the end date.
		if (dtStartDateTime > dtEndDateTime)
		{
			DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u001F4>z\u001E;.?"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			if (dtStartDateTime.Date == dtEndDateTime.Date)  // break tie
			{
				endTimePicker.Focus();
			}
			else
			{
				endDateEditor.Focus();
			}
			return false;
		}

		return true;
	}

	/// <summary>
	/// Keeps the end in step with the start. A start change (endChanged false) moves the end to
	/// start plus appointmentDuration, and an end change stores the new difference. For example,
	/// with a 1 hour duration, moving the start to 14:00 gives an end of 15:00; setting the end to
	/// 16:30 then stores 2.5 hours.
	/// </summary>
	protected virtual void UpdateEndDateTime(bool endChanged)
	{
		// Guards against re-entry: if the end controls' change handlers fire while the end is set
		// below, those calls return at once instead of overwriting the duration.
		if (updatingEndDate)
		{
			return;
		}
		updatingEndDate = true;

		try
		{
			if (startTimePicker.IsTime() && endTimePicker.IsTime())
			{
				DateTime dtDateTimeStart = DurationParser.CombineDateAndTime(startDateEditor.DateTime, startTimePicker.GetTime());
				DateTime dtDateTimeEnd = DurationParser.CombineDateAndTime(endDateEditor.DateTime, endTimePicker.GetTime());
				// A negative stored duration is not reapplied; the current difference is stored
				// instead.
				if (!endChanged && appointmentDuration.Ticks >= 0)
				{
					dtDateTimeEnd = dtDateTimeStart.Add(appointmentDuration);  // keep same distance
					// base.IsDetailsEnabled() is the accessor's and returns the owning form, whose
					// depth counter brackets this change.
					base.IsDetailsEnabled().BeginLoadData();  // keeping two time boxes reasonably synchronized
					endDateEditor.Value = dtDateTimeEnd;
					endTimePicker.SetDateTime(dtDateTimeEnd);
					base.IsDetailsEnabled().EndLoadData();
				}
				else // this is a user modification on the end date, so remember new duration
				{
					appointmentDuration = dtDateTimeEnd.Subtract(dtDateTimeStart);
				}
			}
		}
		catch (Exception)
		{
		} // keep things consistent
		finally
		{
			// Cleared in finally so a failure above never leaves the guard set, which would stop
			// every later update.
			updatingEndDate = false;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Hides the accessor's method of the same name, so the form's UpdateCaption gets the subject
	/// text while base.IsDetailsEnabled() inside this class still reaches the form.
	/// </summary>
	public new string IsDetailsEnabled()
	{
		return subjectTextBox.Text;
	}

	/// <summary>
	/// Returns the all-day state, which UpdateCaption uses to pick a caption suffix.
	/// </summary>
	public new bool GetInformationForm()
	{
		return allDayCheckBox.Checked;
	}

	/// <summary>
	/// Hiding the pickers keeps their values; SaveData ignores them for all-day appointments.
	/// </summary>
	private void OnAllDayCheckedChanged(object sender, EventArgs e)
	{
		if (allDayCheckBox.Checked)
		{
			startTimePicker.Visible = false;
			endTimePicker.Visible = false;
			return;
		}
		startTimePicker.Visible = true;
		endTimePicker.Visible = true;
	}

	private void OnReminderCheckedChanged(object sender, EventArgs e)
	{
		reminderCombo.Enabled = reminderCheckBox.Checked;
	}

	/// <summary>
	/// Start controls pass false and end controls pass true, telling UpdateEndDateTime which side
	/// was moved.
	/// </summary>
	private void OnStartDateValueChanged(object sender, EventArgs e)
	{
		UpdateEndDateTime(false);
	}

	private void OnStartTimeValueChanged(object sender, EventArgs e)
	{
		UpdateEndDateTime(false);
	}

	private void OnStartTimeSelected(object sender, EventArgs e)
	{
		UpdateEndDateTime(false);
	}

	private void OnEndDateValueChanged(object sender, EventArgs e)
	{
		UpdateEndDateTime(true);
	}

	private void OnEndTimeValueChanged(object sender, EventArgs e)
	{
		UpdateEndDateTime(true);
	}

	/// <summary>
	/// The project list is built on the first click and reused after that. The dialog opens on the
	/// current projectId, and only OK with a selection replaces the id and the shown name, which
	/// SaveData writes later.
	/// </summary>
	private void OnProjectButtonClick(object sender, EventArgs e)
	{
		if (projectSelector == null)
		{
			projectSelector = new ProjectCollection2(((DetailRecordControl)this).GetMainDatabase(), null);
			projectSelector.AddSort(StringDecoder.DecodeString("\u0014;7?"), true);
			projectSelector.Refresh();
		}

		using (ProjectPickerDialog dialog = new ProjectPickerDialog())
		{
			dialog.SetProjectId(projectId);
			dialog.SetDocument(((DetailRecordControl)this).GetDocument());
			dialog.SetProjects(projectSelector, true);
			dialog.LoadProjects();
			if (DialogHelper.ShowDialog(dialog, null) == DialogResult.OK && dialog.HasSelection())
			{
				projectId = dialog.GetSelectedProjectId();
				projectTextBox.Text = dialog.GetSelectedProjectName();
			}
		}
	}

	private void OnKeywordsButtonClick(object sender, EventArgs e)
	{
		keywordsTextBox.Text = ((DetailRecordControl)this).GetDocument().FormatKeywordText(keywordsTextBox.Text);
	}
}
#endregion
