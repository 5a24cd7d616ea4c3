// Stand-in for the enumerations of Microsoft.Office.Interop.Outlook (mail client interop, not in the tree): only the values this tree uses.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlBusyStatus { olFree, olTentative, olBusy, olOutOfOffice }

    public enum OlDefaultFolders { olFolderInbox, olFolderCalendar, olFolderContacts, olFolderTasks }

    public enum OlItemType { olMailItem, olAppointmentItem, olContactItem, olTaskItem }

    public enum OlMeetingStatus { olNonMeeting, olMeeting }

    public enum OlSensitivity { olNormal, olPrivate }

    public enum OlUserPropertyType { olText, olNumber, olDateTime, olYesNo }

    public enum OlRecurrenceType { olRecursDaily = 0, olRecursWeekly = 1, olRecursMonthly = 2, olRecursMonthNth = 3, olRecursYearly = 5, olRecursYearNth = 6 }

    [System.Flags]
    public enum OlDaysOfWeek { olSunday = 1, olMonday = 2, olTuesday = 4, olWednesday = 8, olThursday = 16, olFriday = 32, olSaturday = 64 }
}
