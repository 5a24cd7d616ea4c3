/// <summary>
/// The program's localized text by key: the text of the string resources (TextFormatter), or
/// the key itself when the resources hold none.
/// </summary>
public static class Localizer
{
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
