// Names the schedule files use for classes that stand in the tree under another name.
// Each alias points the name at the class that exists; no second class is written.
global using SubjectAppointment = Appointment;
global using RecurringDeletion = DeletionEntry;
global using Deletion = DeletionEntry;
global using CalendarEventBase = CalendarEventInstance;
global using AppointmentResults = AppointmentCollection;
