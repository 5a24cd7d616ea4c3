/// <summary>
/// The results tab of the project form (RecordDetailForm2); the form uses only the tab's base members.
/// </summary>
public class DetailTabC : RecordDetailForm2.DetailFormHost
{
}
