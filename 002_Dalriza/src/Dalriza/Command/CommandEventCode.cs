namespace Dalriza.Command
{
	/// <summary>Defines the values for the second element of a command path.</summary>
	public enum CommandEventCode
	{
		/// <summary>
		/// Explicit values 0 to 11 keep command paths stable when members are reordered or added.
		/// </summary>
		Click = 0,
		DoubleClick = 1,
		KeyDown = 2,
		KeyUp = 3,
		KeyPress = 4,
		ValueChanged = 5,
		AfterToolActivate = 6,
		AfterToolDeactivate = 7,
		AfterToolCloseup = 8,
		AfterToolDropdown = 9,
		BeforeToolActivate = 10,
		BeforeToolDropdown = 11,
	}
}
