using System;

/// <summary>
/// The exceptions of a recurring appointment (the series record): a day taken out of the series
/// (a deletion of the series), an occurrence moved out of it (an appointment of its own that
/// breaks the recurrence on its original day), and the series given up.
/// </summary>
public partial class Appointment
{
	/// <summary>The name of the end time column, for criteria.</summary>
	public const string FIELD_END_DATE_TIME = "EndDateTime";

	/// <summary>Takes the occurrence on the date out of the series; with deleteException, an appointment moved out of it on that day is deleted too.</summary>
	public virtual void DeleteAppointmentOccurrence(DateTime date, bool deleteException)
	{
		RecurringAppointment recurrence = RecurrenceRecord;
		if (recurrence == null)
			return;
		foreach (DeletionEntry deletion in recurrence.RecurrenceDeletions)
		{
			if (deletion.Date.Date == date.Date)
				return;
		}
		if (deleteException)
		{
			foreach (Appointment exception in recurrence.Appointments)
			{
				if (exception != this && exception.BreaksRecurrence && exception.RecurrenceDate.Date == date.Date)
					exception.DeleteRecord(false, true);
			}
		}
		DeletionEntry entry = new DeletionEntry(Database);
		entry.RecurrenceId = recurrence.RecurrenceId;
		entry.Date = date.Date;
	}

	/// <summary>
	/// The appointment that stands for the occurrence of the series on originalDate, moved to start:
	/// the one made before, else a new copy of this appointment that breaks the recurrence there.
	/// </summary>
	public virtual Appointment CreateRecurrenceExceptionRecord(DateTime originalDate, DateTime start)
	{
		RecurringAppointment recurrence = RecurrenceRecord;
		if (recurrence != null)
		{
			foreach (Appointment existing in recurrence.Appointments)
			{
				if (existing.BreaksRecurrence && existing.RecurrenceDate.Date == originalDate.Date)
					return existing;
			}
		}
		TimeSpan duration = EndDateTime - StartDateTime;
		Appointment exception = new Appointment(this);
		exception.AppointmentId = Guid.NewGuid();
		exception.IsRecurring = true;
		exception.BreaksRecurrence = true;
		exception.RecurrenceId = RecurrenceId;
		exception.RecurrenceDate = originalDate.Date;
		exception.StartDateTime = start;
		exception.EndDateTime = start + duration;
		return exception;
	}

	/// <summary>The occurrence on originalDate, kept at the series' time of day, as an appointment of its own.</summary>
	public virtual Appointment CreateRecurrenceExceptionRecord(DateTime originalDate, ViewContext context)
	{
		return CreateRecurrenceExceptionRecord(originalDate, originalDate.Date + StartDateTime.TimeOfDay);
	}

	/// <summary>
	/// Gives up the series: its exceptions are cleared (kept with keepExceptions; the moved
	/// occurrences deleted with deleteAppointments), the series record is deleted and the
	/// appointment stays as a single one.
	/// </summary>
	public virtual void RemoveRecurrence(bool keepExceptions, bool deleteAppointments)
	{
		RecurringAppointment recurrence = RecurrenceRecord;
		if (recurrence != null)
		{
			recurrence.ResetExceptions(keepExceptions, deleteAppointments);
			recurrence.DeleteRecord(false, true);
		}
		MakeNonRecurring(false);
	}

	/// <summary>Makes the appointment a single one; with keepRecurrenceId it stays linked to its series.</summary>
	public virtual void MakeNonRecurring(bool keepRecurrenceId)
	{
		IsRecurring = false;
		BreaksRecurrence = false;
		if (!keepRecurrenceId)
			RecurrenceId = Guid.Empty;
	}
}
