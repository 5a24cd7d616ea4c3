/// <summary>The column names by which the contact's related records name their contact.</summary>
public static class ContactProperties
{
	public static readonly string kContactId = StringDecoder.DecodeString("\u001954.;9.\u0013>");
	public static readonly string kParentContactId = StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u0013>");
}
