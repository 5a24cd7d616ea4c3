namespace Dalriza.Command
{
	/// <summary>Defines the values for the last element of a command path.</summary>
	public enum CommandHandleCode
	{
		/// <summary>
		/// This is the last path element, after CommandEventCode. Values 0 to 3 are fixed.
		/// </summary>
		Execute = 0,
		CanExecute = 1,
		UpdateUI = 2,
		NotifyEvent = 3,
	}
}
