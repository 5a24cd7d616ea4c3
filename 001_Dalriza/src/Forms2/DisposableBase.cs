using System.ComponentModel;
using System.Windows.Forms;

namespace Forms2
{
	/// <summary>
	/// The base of the small panels that own components: it holds the container their designer
	/// code fills; the panels release it (and what else they own) in their Dispose.
	/// </summary>
	public class DisposableBase : UserControl
	{
		protected IContainer components;
	}
}
