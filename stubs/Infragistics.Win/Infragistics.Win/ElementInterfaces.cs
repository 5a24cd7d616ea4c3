// Stand-in for the interfaces IReceiveMouseMessage, IOwnedForm and IUltraControlElement of Infragistics.Win (vendor base library, not in the tree): only the members this tree calls.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A window that is handed mouse messages by another.</summary>
	public interface IReceiveMouseMessage
	{
		void MouseDown( MouseEventArgs e );
		void MouseMove( MouseEventArgs e );
		void MouseUp( MouseEventArgs e );
		void DoubleClick( MouseEventArgs e );
	}

	/// <summary>A form that belongs to a control.</summary>
	public interface IOwnedForm
	{
		Control Owner { get; }
	}

	/// <summary>A control whose surface is drawn by a main UI element.</summary>
	public interface IUltraControlElement
	{
		ControlUIElementBase MainUIElement { get; }
	}
}
