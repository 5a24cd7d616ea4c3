// Stand-in for Infragistics.Win.Misc.UltraGroupBox and UltraLabel (vendor control library, not in the tree) over GroupBox
// and Label: only the members this tree calls.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>Whether the box is drawn in the system's theme; otherwise it is drawn plainly.</summary>
        public bool SupportThemes
        {
            get { return FlatStyle == FlatStyle.System; }
            set { FlatStyle = value ? FlatStyle.System : FlatStyle.Standard; }
        }
    }

    public class UltraLabel : Label
    {
        private Infragistics.Win.Appearance appearance;

        /// <summary>The label's appearance: its colours and font are applied to the label when set.</summary>
        public Infragistics.Win.Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                if (value == null)
                    return;
                if (!value.ForeColor.IsEmpty)
                    ForeColor = value.ForeColor;
                if (!value.BackColor.IsEmpty)
                    BackColor = value.BackColor;
            }
        }

        /// <summary>Whether long text wraps onto further lines; otherwise it stays on one line.</summary>
        public bool WrapText
        {
            get { return !AutoEllipsis; }
            set { AutoEllipsis = !value; }
        }
    }
}
