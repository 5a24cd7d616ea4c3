using System;

/// <summary>String helpers.</summary>
public class StringUtil
{
	/// <summary>The text of the numbered string table (not in the tree): the resource text under the
	/// number's key when there is one, else the number itself.</summary>
	public static string GetString(int id)
	{
		return Localizer.GetString(id.ToString(System.Globalization.CultureInfo.InvariantCulture));
	}

	public static bool IsNullOrEmpty(string text)
	{
		return String.IsNullOrEmpty(text);
	}

	public static bool IsNullOrWhiteSpace(string text)
	{
		return String.IsNullOrWhiteSpace(text);
	}

	public static string ToBase64(byte[] data)
	{
		return Convert.ToBase64String(data);
	}

	/// <summary>The bytes the base64 text holds, or null when the text is empty or not base64.</summary>
	public static byte[] DecodeBase64OrNull(string text)
	{
		if (String.IsNullOrEmpty(text))
			return null;
		try
		{
			return Convert.FromBase64String(text);
		}
		catch (FormatException)
		{
			return null;
		}
	}
}
