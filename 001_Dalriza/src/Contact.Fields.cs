/// <summary>The contact's cache of the contact it is filed under (see MasterParentContact).</summary>
public partial class Contact
{
	private Contact _masterparentcontact;
	private object _masterparentcontactkey;

	/// <summary>When the contact was last changed (column 27; see HasDateModified).</summary>
	public virtual System.DateTime DateModified
	{
		get
		{
			object dbValue = this[27];
			return dbValue is System.DateTime ? (System.DateTime)dbValue : System.DateTime.MinValue;
		}
		set { this[27] = value; }
	}
}
