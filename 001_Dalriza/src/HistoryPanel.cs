/// <summary>
/// Contacts tab of the task form (RecordDetailForm3); the form uses only the tab's base members.
/// </summary>
public class HistoryPanel : RecordDetailForm3.RecordDetailFormPanel
{
}
