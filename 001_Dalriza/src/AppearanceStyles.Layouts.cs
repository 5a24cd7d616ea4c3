using Commands = Dalriza.Achieve.Commands;

public partial class AppearanceStyles
{
	/// <summary>
	/// The name of the window layout a WindowLayout command switches to.
	/// </summary>
	public static string GetLayoutName(Commands id)
	{
		return "Layout " + ((long) id - (long) Commands.WindowLayout1 + 1);
	}
}
