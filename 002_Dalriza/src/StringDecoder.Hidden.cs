/// <summary>
/// The string table look-up that the framework (002) calls: the program's string resources.
/// </summary>
internal static partial class StringDecoder
{
	/// <summary>The stored text under the name; the name itself where the resources hold none.</summary>
	internal static string GetString(string name)
	{
		return TextFormatter.Format(name, name);
	}
}
