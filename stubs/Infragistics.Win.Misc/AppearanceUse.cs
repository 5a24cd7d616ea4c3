// Part of the stand-in for Infragistics.Win.Misc (vendor control library, not in the tree): puts the set
// properties of an Appearance onto a Windows Forms control, now and whenever the appearance reports a change.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    internal static class AppearanceUse
    {
        internal static void Apply(Control control, Appearance appearance)
        {
            if (appearance == null) return;
            if (appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor)) control.BackColor = appearance.BackColor;
            if (appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor)) control.ForeColor = appearance.ForeColor;
            Font font = appearance.FontData.CreateFont(control.Font);
            if (font != null) control.Font = font;
            Image image = appearance.Image as Image;
            if (image != null && control is ButtonBase) ((ButtonBase)control).Image = image;
        }

        /// <summary>Applies the appearance and keeps applying it when it changes.</summary>
        internal static void Follow(Control control, Appearance appearance)
        {
            if (appearance == null) return;
            appearance.SubObjectPropChanged += change => Apply(control, appearance);
            Apply(control, appearance);
        }
    }
}
