/// <summary>
/// The resources tab of the project form (RecordDetailForm4); the form uses only the tab's base members.
/// </summary>
public class ProjectResourcesPage : RecordDetailForm4.ParentFormTab
{
}
