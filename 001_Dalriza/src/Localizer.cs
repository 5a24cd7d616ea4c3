using System.Collections;

/// <summary>
/// The program's localized text by key: the text of the string resources (TextFormatter), else
/// the default text of the key (the key itself for keys without one).
/// </summary>
public static class Localizer
{
	private static readonly Hashtable defaults = new Hashtable
	{
		{ "ComposingStatus", "{0} {1}  {2}" },
		{ "UpdateStatus", "Status: " },
		{ "SynchronizingAppointment", "Synchronizing appointments" },
		{ "LogStatusSearchAppointments", "Reading the appointments of the mail client." },
		{ "LogStatusSearchSugarResults", "Exporting the appointments of the program." },
		{ "ShowShortcutsInformation", "The shortcut keys are now shown in the menus." },
		{ "Error_AllRecordsNotCompatible", "The records are not all of the same kind." },
	};

	/// <summary>Keys of texts the generated record classes ask for (a copy of a record without a database; record type names).</summary>
	public const string RecordDefaultConstructorCalled = "RecordDefaultConstructorCalled";
	public const string TitleTableViewEntry = "TitleTableViewEntry";
	public const string TitleNote = "TitleNote";

	/// <summary>The language the texts are asked for in (0: the user interface's own).</summary>
	public static int LanguageIndex
	{
		get { return 0; }
	}

	public static string GetString(string key)
	{
		return TextFormatter.Format(key, (string) defaults[key] ?? key);
	}

	public static string GetString(string key, int languageIndex)
	{
		return GetString(key);
	}
}
