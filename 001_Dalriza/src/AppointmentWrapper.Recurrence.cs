using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using Dalriza.Achieve.Outlook;

/// <summary>
/// Writing the recurrence of the program's appointment into the mail client appointment.
/// </summary>
public partial class AppointmentWrapper
{
	/// <summary>
	/// Gives the mail client appointment the recurrence of the record (its rule and range); a
	/// record that does not recur leaves the appointment as it is.
	/// </summary>
	protected void CreateExceptionsForAppointment( OutlookPreferences prefs, Appointment record, Outlook.AppointmentItem appointmentItem )
	{
		if ( record.IsRecurring == false || record.RecurrenceRecord == null )
			return;

		RecurrenceRule rule = record.RecurrenceRecord.GetKindCode();
		if ( rule == null )
			return;

		using ( RecurrencePatternWrapper pattern = new RecurrencePatternWrapper( appointmentItem.GetRecurrencePattern() ) )
		{
			OutlookRecurrenceMapper.WriteOutlookPattern( rule, pattern.Value );
			pattern.Value.StartTime = record.StartDateTime;
			pattern.Value.EndTime = record.EndDateTime;
		}
	}
}
