/// <summary>
/// The names under which the framework (002) reads its stored strings. The strings stay as they are
/// stored: these members hand the text back unchanged and decode nothing.
/// </summary>
internal static partial class StringDecoder
{
	internal static string Decode(string s)
	{
		return s;
	}

	internal static string a(string s)
	{
		return s;
	}

	/// <summary>The stored text under the name; the name itself, since no string table ships.</summary>
	internal static string GetString(string name)
	{
		return name;
	}
}
