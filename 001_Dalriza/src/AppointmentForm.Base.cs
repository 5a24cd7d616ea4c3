// The AppointmentForm that stands in Achieve.Structure.cs is a page of the planning wizard (it
// shows the result areas with their mission statements, appointments and results); its other
// copy, AppointmentForm.cs, is left out of the build (the appointment form built is
// AppointmentForm2). This piece names its base.
public partial class AppointmentForm : WizardForm.WizardPage
{
}
