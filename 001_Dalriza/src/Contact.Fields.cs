/// <summary>The contact's cache of the contact it is filed under (see MasterParentContact).</summary>
public partial class Contact
{
	private Contact _masterparentcontact;
	private object _masterparentcontactkey;
}
