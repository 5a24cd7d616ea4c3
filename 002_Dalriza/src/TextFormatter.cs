using System;
using System.Globalization;
using System.Resources;

/// <summary>
/// Localized user-interface text: the text stored under a key in the program's string resources
/// ("Dalriza.Strings"), or the given default text when there is none.
/// </summary>
public class TextFormatter
{
	private static ResourceManager resources = new ResourceManager("Dalriza.Strings", typeof(TextFormatter).Assembly);
	private static bool resourcesMissing;

	/// <summary>The text for key, or defaultText.</summary>
	public static string Format(string key, string defaultText)
	{
		string text = null;
		if (!resourcesMissing && !String.IsNullOrEmpty(key))
		{
			try
			{
				text = resources.GetString(key, CultureInfo.CurrentUICulture);
			}
			catch (MissingManifestResourceException)
			{
				resourcesMissing = true;
			}
		}
		return text ?? defaultText;
	}

	/// <summary>The text for key (or defaultText) with the arguments put in its {0}, {1}, ... places.</summary>
	public static string Format(string key, string defaultText, params object[] args)
	{
		string text = Format(key, defaultText);
		if (text == null || args == null || args.Length == 0)
			return text;
		return String.Format(CultureInfo.CurrentCulture, text, args);
	}
}
