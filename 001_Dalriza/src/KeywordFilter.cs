using System;
using System.Collections;
using System.Globalization;
using System.Text;

/// <summary>
/// The keywords of a record, kept as text with one keyword a line: cleaned up when they are set,
/// and turned into (and read from) the category lists of the mail program.
/// </summary>
public static class KeywordFilter
{
	private static readonly char[] LineBreaks = { '\r', '\n' };

	/// <summary>
	/// The keywords of the text (one a line), trimmed, without empty lines and without repeats
	/// (letter case ignored; the first spelling stays), sorted.
	/// </summary>
	public static string Normalize(string text)
	{
		return Join(Keywords(text, LineBreaks), "\r\n");
	}

	/// <summary>The keywords as Normalize leaves them, in lower case.</summary>
	public static string LowerCaseUniqueSortedLines(string text)
	{
		return Normalize(text == null ? null : text.ToLower(CultureInfo.CurrentCulture));
	}

	/// <summary>The keywords the user typed, cleaned up as Normalize does.</summary>
	public static string Apply(string text)
	{
		return Normalize(text);
	}

	/// <summary>
	/// The keywords of a category list of the mail program (separated by listSeparator; null: the
	/// culture's list separator, or a semicolon).
	/// </summary>
	public static string GetDalrizaCategory(string categories, string listSeparator)
	{
		string separators = (listSeparator ?? CultureInfo.CurrentCulture.TextInfo.ListSeparator) + ";";
		return Join(Keywords(categories, separators.ToCharArray()), "\r\n");
	}

	/// <summary>The keywords as a category list of the mail program (see GetDalrizaCategory).</summary>
	public static string GetExternalCategory(string keywords, string listSeparator)
	{
		string separator = listSeparator ?? CultureInfo.CurrentCulture.TextInfo.ListSeparator;
		return Join(Keywords(keywords, LineBreaks), separator + " ");
	}

	/// <summary>The text ending with a line break (so that a keyword added to it starts a line of its own); empty text stays empty.</summary>
	public static string EnsureATrailingSeparator(string text)
	{
		if (text == null || text.Length == 0 || text.EndsWith("\n"))
			return text;
		return text + "\r\n";
	}

	private static ArrayList Keywords(string text, char[] separators)
	{
		ArrayList keywords = new ArrayList();
		if (text == null)
			return keywords;
		Hashtable seen = new Hashtable(StringComparer.CurrentCultureIgnoreCase);
		foreach (string part in text.Split(separators))
		{
			string keyword = part.Trim();
			if (keyword.Length == 0 || seen.ContainsKey(keyword))
				continue;
			seen[keyword] = keyword;
			keywords.Add(keyword);
		}
		keywords.Sort(new CaseInsensitiveComparer(CultureInfo.CurrentCulture));
		return keywords;
	}

	private static string Join(ArrayList keywords, string separator)
	{
		StringBuilder text = new StringBuilder();
		foreach (string keyword in keywords)
		{
			if (text.Length > 0)
				text.Append(separator);
			text.Append(keyword);
		}
		return text.ToString();
	}
}
