/// <summary>
/// The last name of a contact together with its expansion state, as the outline column of the
/// contacts grid shows and edits them.
/// </summary>
public class NameLevelExpansionItem : GridRecord.ExpansionValue
{
	public NameLevelExpansionItem(ContactBase contact)
		: base(contact.GetExpansionState(), contact is Contact ? ((Contact)contact).LastName : null, contact)
	{
	}
}
