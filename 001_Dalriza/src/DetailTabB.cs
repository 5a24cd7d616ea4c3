/// <summary>
/// The baseline tab of the project form (RecordDetailForm2); the form uses only the tab's base members.
/// </summary>
public class DetailTabB : RecordDetailForm2.DetailFormHost
{
}
