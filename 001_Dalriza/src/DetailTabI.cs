/// <summary>
/// The attachments tab of the project form (RecordDetailForm2); the form uses only the tab's base members.
/// </summary>
public class DetailTabI : RecordDetailForm2.DetailFormHost
{
}
