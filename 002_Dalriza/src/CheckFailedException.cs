using System;

#region Base Exceptions
/// <summary>
/// Base class for the application's own exception types.
/// </summary>
public class CheckFailedException : ApplicationException
{
    protected CheckFailedException() {}
    /// <summary>
    /// This constructor allows you to create an exception and display a message to an End-User.
    /// </summary>
    /// <param name="message">The text to show the user.</param>
    protected CheckFailedException(string message) : base(message) {}
    /// <summary>
    /// This constructure allows you to include an existing exception in your new exception.
    /// </summary>
    /// <param name="message">Text to show the user.</param>
    /// <param name="inner">Existing exception to be wrapped.</param>
    protected CheckFailedException(string message, Exception inner) : base(message, inner) {}
}
#endregion Base Exceptions
