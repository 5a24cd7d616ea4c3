/*
 * A subclass of the untrusted docking indicator form that changes one thing: it reports itself as
 * fully trusted, and it passes every constructor argument to the base.
 */
#region Using directives

using System.Windows.Forms;

#endregion Using directives

namespace Infragistics.Win.UltraWinDock
{
	internal class DockingIndicatorForm : DockingIndicatorFormUntrusted
	{
		internal DockingIndicatorForm( DockingIndicatorManager manager, DockingIndicatorPosition position, DockingIndicatorFormUntrusted centerIndicatorForm ) 
			: base( manager, position, centerIndicatorForm )
		{
		}

		internal override bool IsFullyTrusted
		{
			get { return true; }
		}
	}
}
