using System;

/// <summary>
/// An error whose message is meant for the user (a rule of the data was broken): the screens
/// catch it and show the message.
/// </summary>
[Serializable]
public class UserMessageException : ApplicationException
{
	private string detail;

	public UserMessageException(string message) : base(message)
	{
	}

	/// <summary>An error with a short message and a longer explanation.</summary>
	public UserMessageException(string message, string detail) : base(message)
	{
		this.detail = detail;
	}

	/// <summary>The text shown to the user: the message, and the explanation when there is one.</summary>
	public string GetMessageText()
	{
		if (string.IsNullOrEmpty(detail))
			return Message;
		return Message + System.Environment.NewLine + System.Environment.NewLine + detail;
	}

	public string GetUserMessage()
	{
		return GetMessageText();
	}
}
