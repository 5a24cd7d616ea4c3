using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using Dalriza.Achieve.Sync;

/// <summary>
/// Wraps a mail of the mail client for the mail import; disposing it releases the item.
/// </summary>
public class MailSyncItem : IDisposable
{
	private Outlook.MailItem _mailItem;
	private bool _disposed = false;

	public MailSyncItem( Outlook.MailItem mailItem )
	{
		_mailItem = mailItem;
	}

	~MailSyncItem()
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
		if ( !_disposed && _mailItem != null )
		{
			DateHelper.ReleaseObject( _mailItem );
			_mailItem = null;
		}
		_disposed = true;
	}

	/// <summary>The wrapped mail; null once disposed.</summary>
	public Outlook.MailItem MailItem
	{
		get { return _mailItem; }
	}

	/// <summary>Marks the mail with the kind it is imported as and saves it.</summary>
	public void MarkRead( SyncMailItemType type )
	{
		Outlook.UserProperty property = _mailItem.UserProperties.Find( typeof( SyncMailItemType ).Name, true );
		if ( property == null )
			property = _mailItem.UserProperties.Add( typeof( SyncMailItemType ).Name, Outlook.OlUserPropertyType.olText, false, null );
		property.Value = type.ToString();
		_mailItem.Save();
	}
}
