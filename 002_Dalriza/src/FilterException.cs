using System;

/// <summary>A value given for a field (or filter) that is not valid for it; its message is the detail shown to the user.</summary>
public class FilterException : Exception
{
	public FilterException(string message) : base(message)
	{
	}

	/// <summary>The text shown to the user.</summary>
	public string GetDetail()
	{
		return Message;
	}
}
