/// <summary>
/// The string table look-up that the framework (002) calls; the table itself is not in the tree.
/// </summary>
internal static partial class StringDecoder
{
	/// <summary>The stored text under the name; the name itself, since no string table ships.</summary>
	internal static string GetString(string name)
	{
		return name;
	}
}
