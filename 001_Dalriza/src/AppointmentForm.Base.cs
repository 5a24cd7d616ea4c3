// The AppointmentForm that stands in AppointmentRecord.cs is a page of the week planning form
// (TimesheetForm): it shows the result areas with their mission statements and the projects each
// applies to, as ResultAreaForm2 does; its other copy, AppointmentForm.cs, is left out of the build
// (the appointment form built is AppointmentForm2). This piece names its base.
public partial class AppointmentForm : TimesheetForm.WeekPage
{
}
