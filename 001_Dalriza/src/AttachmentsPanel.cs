/// <summary>
/// Attachments tab of the task form (RecordDetailForm3); the form uses only the tab's base members.
/// </summary>
public class AttachmentsPanel : RecordDetailForm3.RecordDetailFormPanel
{
}
