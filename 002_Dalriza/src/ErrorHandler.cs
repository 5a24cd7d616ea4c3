using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

/// <summary>How the program treats errors it catches.</summary>
public class ErrorHandler
{
	private static readonly ErrorHandler instance = new ErrorHandler();

	/// <summary>True while a debugger is attached: then caught data errors are thrown on instead of swallowed.</summary>
	public static bool IsDebugMode()
	{
		return Debugger.IsAttached;
	}

	public static ErrorHandler GetInstance()
	{
		return instance;
	}

	/// <summary>Writes the exception to the trace and shows its message; fatal errors say the program must close.</summary>
	public static void DisplayException(Exception ex, bool fatal)
	{
		Trace.WriteLine(ex.ToString());
		MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK,
			fatal ? MessageBoxIcon.Stop : MessageBoxIcon.Error);
	}

	public static void ShowExceptionMessagebox(Exception ex, bool fatal)
	{
		DisplayException(ex, fatal);
	}

	/// <summary>Writes the exception with what was being done to the trace and shows both.</summary>
	public static void ReportException(Exception ex, string context)
	{
		Trace.WriteLine(context + ": " + ex);
		MessageBox.Show(context + System.Environment.NewLine + ex.Message, Application.ProductName,
			MessageBoxButtons.OK, MessageBoxIcon.Error);
	}

	public void HandleException(Exception ex, bool fatal)
	{
		DisplayException(ex, fatal);
	}

	/// <summary>Keeps a feedback report: appends it to feedback.txt in the user's data folder.</summary>
	public void SendFeedback(string report)
	{
		string path = Path.Combine(Application.UserAppDataPath, "feedback.txt");
		File.AppendAllText(path, report + System.Environment.NewLine);
	}
}
