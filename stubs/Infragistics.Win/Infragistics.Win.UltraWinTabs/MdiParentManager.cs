// Stand-in for Infragistics.Win.UltraWinTabs.ITabbedMdiManager and MdiParentManager (vendor base library, not in the tree): only the members this tree calls.
// Keeps which tabbed MDI manager serves which MDI parent form.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>A component that shows the MDI children of a form as tabs.</summary>
	public interface ITabbedMdiManager
	{
		bool Enabled { get; }
		string GetFormText( Form form );
		string GetFormToolTipText( Form form );
		Image GetFormImage( Form form );
	}

	public static class MdiParentManager
	{
		private static readonly Dictionary<Form, ITabbedMdiManager> managers = new Dictionary<Form, ITabbedMdiManager>();

		/// <summary>Records the tabbed MDI manager of an MDI parent (null removes it).</summary>
		public static void RegisterTabbedMdiManager( Form mdiParent, ITabbedMdiManager manager )
		{
			if ( manager == null )
				managers.Remove( mdiParent );
			else
				managers[ mdiParent ] = manager;
		}

		/// <summary>The tabbed MDI manager of an MDI parent (null when it has none).</summary>
		public static ITabbedMdiManager GetTabbedMdiManager( Form mdiParent )
		{
			ITabbedMdiManager manager;
			if ( mdiParent != null && managers.TryGetValue( mdiParent, out manager ) )
				return manager;
			return null;
		}
	}
}
