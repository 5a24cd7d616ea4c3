// Stand-in for ActiproSoftware.Drawing.SolidColorBackgroundFill (tab strip vendor's drawing library, not in the tree):
// a fill of one colour, painted by the tab strip stand-in.
using System.Drawing;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ActiproSoftware.UIStudio.TabStrip")]

namespace ActiproSoftware.Drawing
{
    public class SolidColorBackgroundFill
    {
        public SolidColorBackgroundFill(Color color) { Color = color; }

        internal Color Color { get; private set; }
    }
}
