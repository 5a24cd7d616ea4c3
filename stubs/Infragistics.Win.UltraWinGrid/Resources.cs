// Stand-in for Infragistics.Win.UltraWinGrid.Resources and Infragistics.Win.UltraWinGrid.NonPublicResources
// (the grid library's resource accessors, not in the tree). 008_part's AssemblyRef only names them in
// using aliases and calls no member, so they declare none.
namespace Infragistics.Win.UltraWinGrid
{
	public static class Resources
	{
	}

	internal static class NonPublicResources
	{
	}
}
