/// <summary>
/// The key fields of a contact, by the columns of the contact table: its id (0) and the contact
/// it is filed under (24).
/// </summary>
public partial class ContactBase
{
	public virtual System.Guid ContactId
	{
		get
		{
			object dbValue = this[0];
			return dbValue is System.Guid ? (System.Guid)dbValue : System.Guid.Empty;
		}
		set { this[0] = value; }
	}

	/// <summary>The contact this one is filed under (Guid.Empty: none).</summary>
	public virtual System.Guid ParentContactId
	{
		get
		{
			object dbValue = this[24];
			return dbValue is System.Guid ? (System.Guid)dbValue : System.Guid.Empty;
		}
		set { this[24] = value; }
	}
}
