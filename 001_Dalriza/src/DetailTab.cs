/// <summary>
/// The purpose tab of the project form (RecordDetailForm2); the form uses only the tab's base members.
/// </summary>
public class DetailTab : RecordDetailForm2.DetailFormHost
{
}
