using System;
using Outlook = Microsoft.Office.Interop.Outlook;

/// <summary>
/// Wraps a contact of the mail client for the contact sync; disposing it releases the item.
/// </summary>
public class ContactWrapper : IDisposable
{
	private Outlook.ContactItem _contactItem;
	private bool _disposed = false;

	public ContactWrapper( Outlook.ContactItem contactItem )
	{
		_contactItem = contactItem;
	}

	~ContactWrapper()
	{
		Dispose( false );
	}

	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
	}

	protected virtual void Dispose( bool disposing )
	{
		if ( !_disposed && _contactItem != null )
		{
			DateHelper.ReleaseObject( _contactItem );
			_contactItem = null;
		}
		_disposed = true;
	}

	/// <summary>The contact's entry id in the mail client (empty until first saved).</summary>
	public string EntryId
	{
		get { return _contactItem.EntryID ?? string.Empty; }
	}

	public DateTime LastModificationTime
	{
		get { return _contactItem.LastModificationTime; }
	}

	public bool IsPrivate
	{
		get { return _contactItem.Sensitivity == Outlook.OlSensitivity.olPrivate; }
	}

	/// <summary>Writes the mail client contact into the program's contact.</summary>
	public void CopyToRecord( Contact record )
	{
		record.FirstName = _contactItem.FirstName;
		record.LastName = _contactItem.LastName;
		record.Company = _contactItem.CompanyName;
		record.JobTitle = _contactItem.JobTitle;
		record.BusinessPhoneNumber = _contactItem.BusinessTelephoneNumber;
		record.MobilePhoneNumber = _contactItem.MobileTelephoneNumber;
		record.Notes = _contactItem.Body;
	}

	/// <summary>Writes the program's contact into the mail client contact and saves it.</summary>
	public void CopyFromRecord( Contact record )
	{
		_contactItem.FirstName = record.FirstName ?? string.Empty;
		_contactItem.LastName = record.LastName ?? string.Empty;
		_contactItem.Subject = ( _contactItem.FirstName + " " + _contactItem.LastName ).Trim();
		_contactItem.CompanyName = record.Company ?? string.Empty;
		_contactItem.JobTitle = record.JobTitle ?? string.Empty;
		_contactItem.BusinessTelephoneNumber = record.BusinessPhoneNumber ?? string.Empty;
		_contactItem.MobileTelephoneNumber = record.MobilePhoneNumber ?? string.Empty;
		_contactItem.Body = record.Notes ?? string.Empty;
		_contactItem.Save();
	}
}
