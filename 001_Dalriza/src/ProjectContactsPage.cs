/// <summary>
/// The contacts tab of the project form (RecordDetailForm4); the form uses only the tab's base members.
/// </summary>
public class ProjectContactsPage : RecordDetailForm4.ParentFormTab
{
}
