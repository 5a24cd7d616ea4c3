// Stand-in for Infragistics.Win.UltraWinScrollBar.UltraScrollBar and ScrollBarInfo (vendor control library, not in the
// tree): a scroll bar whose orientation can change, holding a horizontal or vertical Windows Forms scroll bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
    public class UltraScrollBar : Control
    {
        private ScrollBar bar;
        private int minimum, maximum = 100, value, smallChange = 1, largeChange = 10;

        public UltraScrollBar()
        {
            ScrollBarInfo = new ScrollBarInfo(this);
            Build(Orientation.Horizontal);
        }

        public event ScrollEventHandler Scroll;

        public ScrollBarInfo ScrollBarInfo { get; private set; }

        /// <summary>The size the bar takes when it is not sized automatically.</summary>
        public Size NonAutoSize
        {
            get { return Size; }
            set { Size = value; }
        }

        public int Minimum { get { return minimum; } set { minimum = value; bar.Minimum = value; } }

        public int Maximum { get { return maximum; } set { maximum = value; bar.Maximum = value; } }

        public int Value { get { return bar.Value; } set { this.value = value; bar.Value = value; } }

        public int SmallChange { get { return smallChange; } set { smallChange = value; bar.SmallChange = value; } }

        public int LargeChange { get { return largeChange; } set { largeChange = value; bar.LargeChange = value; } }

        internal void Build(Orientation orientation)
        {
            if (bar != null)
            {
                if ((orientation == Orientation.Vertical) == (bar is VScrollBar)) return;
                value = bar.Value;
                Controls.Remove(bar);
                bar.Dispose();
            }
            bar = orientation == Orientation.Vertical ? (ScrollBar)new VScrollBar() : new HScrollBar();
            bar.Dock = DockStyle.Fill;
            bar.Minimum = minimum;
            bar.Maximum = maximum;
            bar.SmallChange = smallChange;
            bar.LargeChange = largeChange;
            bar.Value = Math.Max(minimum, Math.Min(maximum, value));
            bar.Scroll += (s, e) => { if (Scroll != null) Scroll(this, e); };
            Controls.Add(bar);
        }
    }

    /// <summary>Settings of a scroll bar: whether it is enabled and which way it scrolls.</summary>
    public class ScrollBarInfo
    {
        private readonly UltraScrollBar owner;
        private Orientation orientation = Orientation.Horizontal;

        internal ScrollBarInfo(UltraScrollBar owner) { this.owner = owner; }

        public bool Enabled
        {
            get { return owner.Enabled; }
            set { owner.Enabled = value; }
        }

        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; owner.Build(value); }
        }
    }
}
