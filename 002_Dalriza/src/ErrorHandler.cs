using System.Diagnostics;

/// <summary>How the program treats errors it catches.</summary>
public class ErrorHandler
{
	/// <summary>True while a debugger is attached: then caught data errors are thrown on instead of swallowed.</summary>
	public static bool IsDebugMode()
	{
		return Debugger.IsAttached;
	}
}
