/// <summary>
/// The attachments tab of the project form (RecordDetailForm4); the form uses only the tab's base members.
/// </summary>
public class ProjectAttachmentsPage : RecordDetailForm4.ParentFormTab
{
}
