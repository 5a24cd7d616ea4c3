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

	/// <summary>The mail's subject.</summary>
	public string Name
	{
		get { return _mailItem.Subject; }
	}

	/// <summary>The sender's name.</summary>
	public string From
	{
		get { return _mailItem.SenderName; }
	}

	/// <summary>The recipients' names (whom a waiting-for mail waits on).</summary>
	public string For
	{
		get { return _mailItem.To; }
	}

	/// <summary>The mail's text.</summary>
	public string Message
	{
		get { return _mailItem.Body ?? string.Empty; }
	}

	/// <summary>The kind the mail was marked as (MarkRead); Todo when it was never marked.</summary>
	public SyncMailItemType Type
	{
		get
		{
			Outlook.UserProperty property = _mailItem.UserProperties.Find( typeof( SyncMailItemType ).Name, true );
			if ( property == null || !( property.Value is string ) || !Enum.IsDefined( typeof( SyncMailItemType ), (string) property.Value ) )
				return SyncMailItemType.Todo;
			return (SyncMailItemType) Enum.Parse( typeof( SyncMailItemType ), (string) property.Value );
		}
	}

	private const string PlainMessageClass = "IPM.Note";

	/// <summary>Whether the mail was made with a custom form (its message class goes beyond "IPM.Note").</summary>
	public bool HasForm
	{
		get
		{
			string messageClass = _mailItem.MessageClass;
			return messageClass != null && messageClass.Length > PlainMessageClass.Length + 1
				&& messageClass.StartsWith( PlainMessageClass + ".", StringComparison.OrdinalIgnoreCase );
		}
	}

	/// <summary>The custom form's name (the message class after "IPM.Note."); empty without a form.</summary>
	public string FormName
	{
		get { return HasForm ? _mailItem.MessageClass.Substring( PlainMessageClass.Length + 1 ) : string.Empty; }
	}

	/// <summary>Whether the mail's follow-up flag has a due date (the store keeps 4501-01-01 for none).</summary>
	public bool HasDeadline
	{
		get { return _mailItem.FlagDueBy.Year < 4501; }
	}

	/// <summary>The follow-up flag's due date.</summary>
	public DateTime Deadline
	{
		get { return _mailItem.FlagDueBy; }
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
