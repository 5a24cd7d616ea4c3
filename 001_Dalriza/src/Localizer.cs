using System.Collections;

/// <summary>
/// The program's localized text by key: the text of the string resources (TextFormatter), else
/// the key itself where they hold none.
/// </summary>
public static class Localizer
{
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
		return TextFormatter.Format(key, key);
	}

	public static string GetString(string key, int languageIndex)
	{
		return GetString(key);
	}
}
