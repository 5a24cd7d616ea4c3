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

	/// <summary>The wrapped contact; null once disposed.</summary>
	public Outlook.ContactItem Contact
	{
		get { return _contactItem; }
	}
}
