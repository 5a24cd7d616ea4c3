// Stand-in for Infragistics.Win.IImageListProvider (vendor base library, not in the tree): only the members this tree calls.
using System.Windows.Forms;

namespace Infragistics.Win
{
	public interface IImageListProvider
	{
		ImageList ImageList { get; }
	}
}
