/// <summary>Reads numbers the user typed.</summary>
public static class NumericParser
{
	/// <summary>The whole number the text gives, or the default when it gives none.</summary>
	public static int ParseInt32(string text, int defaultValue)
	{
		int value;
		return text != null && int.TryParse(text.Trim(), out value) ? value : defaultValue;
	}
}
