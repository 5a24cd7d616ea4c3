// Stand-in for the enumerations of Microsoft.Office.Interop.Outlook (mail client interop, not in the tree): only the values this tree uses.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlBusyStatus { olFree, olTentative, olBusy, olOutOfOffice }

    public enum OlDefaultFolders { olFolderInbox, olFolderCalendar, olFolderContacts, olFolderTasks }

    public enum OlItemType { olMailItem, olAppointmentItem, olContactItem, olTaskItem }

    public enum OlMeetingStatus { olNonMeeting, olMeeting }

    public enum OlSensitivity { olNormal, olPrivate }

    public enum OlUserPropertyType { olText, olNumber, olDateTime, olYesNo }
}
