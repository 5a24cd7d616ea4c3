// The menu item type the obsolete menu item collection editor creates.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock.Menus
{
	public class UltraMenuItem : MenuItem
	{
		public UltraMenuItem()
		{
		}

		public UltraMenuItem( string text ) : base( text )
		{
		}
	}
}
