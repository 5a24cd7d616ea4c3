// Stand-in for Infragistics.Win.UltraWinProgressBar.UltraProgressBar (vendor control library, not in the tree) over
// ProgressBar: only the members this tree calls.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
    }
}
