using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The contacts window: the contacts of the data file.
/// </summary>
public class ContactsView : RecordTableWindow
{
	public ContactsView(ViewContext context, bool allowCreate)
		: base(context, (int) DocumentViewContainerId.Contacts, DataSetBase.RecordType.ContactsTable, "Contacts")
	{
	}
}
