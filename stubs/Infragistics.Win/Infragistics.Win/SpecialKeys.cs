// Stand-in for Infragistics.Win.SpecialKeys (vendor base library, not in the tree): only the members this tree uses.
// The modifier keys a key action mapping requires or forbids.
using System;

namespace Infragistics.Win
{
	[Flags]
	public enum SpecialKeys
	{
		Shift = 1,
		Ctrl = 2,
	}
}
