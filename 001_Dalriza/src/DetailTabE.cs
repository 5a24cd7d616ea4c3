/// <summary>
/// The strategy tab of the project form (RecordDetailForm2); the form uses only the tab's base members.
/// </summary>
public class DetailTabE : RecordDetailForm2.DetailFormHost
{
}
