using System;
using System.Windows.Forms;

/// <summary>
/// The main program's start: the program's model over a new data file, and its main window.
/// </summary>
public static class Program
{
	[STAThread]
	public static void Main()
	{
		Application.EnableVisualStyles();
		Application.Run(CreateMainForm());
	}

	/// <summary>
	/// The main window over the program's own model (a new data file).
	/// </summary>
	public static MainForm2 CreateMainForm()
	{
		ViewContext context = new ViewContext();
		// The settings (the options and what the windows keep) are read back from the last start
		// and written whenever one changes.
		SettingsFile.Attach(context.GetSettings().Store, System.IO.Path.Combine(Application.UserAppDataPath, "settings.txt"));
		// The recent files of the File menu, as the last start left them.
		context.ReadRecentFiles();
		// The auto-save the options set runs from the start on (the Options dialog restarts it).
		context.GetDataStore().SetAutoSaveMinutes(context.Options.AutoSaveMinutes);
		return new MainForm2(context);
	}
}
