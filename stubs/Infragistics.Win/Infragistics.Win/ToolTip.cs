// Stand-in for Infragistics.Win.ToolTip (vendor base library, not in the tree): only the members this tree calls.
// A tool tip shown for a control, over the Windows Forms tool tip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public class ToolTip : IDisposable
	{
		private readonly Control owner;
		private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();

		public ToolTip( Control owner )
		{
			this.owner = owner;
		}

		public string ToolTipText { get; set; }

		public void Show( Point location )
		{
			if ( this.owner != null && !string.IsNullOrEmpty( this.ToolTipText ) )
				this.tip.Show( this.ToolTipText, this.owner, this.owner.PointToClient( location ) );
		}

		public void Hide()
		{
			if ( this.owner != null )
				this.tip.Hide( this.owner );
		}

		public void Dispose()
		{
			this.tip.Dispose();
		}
	}
}
