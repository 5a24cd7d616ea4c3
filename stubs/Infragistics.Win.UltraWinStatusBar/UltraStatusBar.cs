// Stand-in for Infragistics.Win.UltraWinStatusBar.UltraStatusBar (vendor control library, not in the tree) over
// StatusStrip: the bar shows its text.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusBar : StatusStrip
    {
        private readonly ToolStripStatusLabel label = new ToolStripStatusLabel { Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

        public UltraStatusBar()
        {
            Items.Add(label);
        }

        public override string Text
        {
            get { return label.Text ?? string.Empty; }
            set { label.Text = value; }
        }
    }
}
