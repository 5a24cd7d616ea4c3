using System;
using System.Collections;

/// <summary>
/// The items read from a folder of the mail client (wrapped mails, appointments or contacts);
/// disposing the list disposes its items.
/// </summary>
public class OutlookItemList : IDisposable
{
	private readonly ArrayList _members;

	public OutlookItemList( ArrayList members )
	{
		_members = members;
	}

	public ArrayList MembersList
	{
		get { return _members; }
	}

	public void Dispose()
	{
		foreach ( object member in _members )
		{
			IDisposable disposable = member as IDisposable;
			if ( disposable != null )
				disposable.Dispose();
		}
		_members.Clear();
	}
}
