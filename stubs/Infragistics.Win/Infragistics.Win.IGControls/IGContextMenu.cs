// Stand-in for Infragistics.Win.IGControls.IGContextMenu (vendor base library, not in the tree): only the members this tree calls.
// The office-style context menu; here the Windows Forms context menu.
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
	public class IGContextMenu : ContextMenu
	{
		public IGContextMenu()
		{
		}

		public IGContextMenu( MenuItem[] menuItems ) : base( menuItems )
		{
		}
	}
}
