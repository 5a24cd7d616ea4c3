// Stand-in for the string resource accessor SR of the vendor libraries (not in the tree): only the members this tree calls.
// The vendor's resource tables are not in the tree, so a lookup yields the resource name itself,
// never a made-up text.
using System;

namespace Infragistics.Shared
{
	public static class SR
	{
		public static string GetString( string name )
		{
			return name;
		}
	}
}
