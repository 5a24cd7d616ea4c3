// Stand-in for ActiproSoftware.UIStudio.TabStrip (tab strip library, not in the tree) over TabControl: TabStrip, TabStripPage,
// the two renderers and TabStripPageEventArgs, with the members this tree calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.TabStrip
{
    public class TabStrip : TabControl, System.ComponentModel.ISupportInitialize
    {
        // The tabs are as high as a line of text even when the first tab has none (Mono sizes the row by the first tab's text).
        public TabStrip() { ItemSize = new Size(0, Font.Height + 7); }

        public void BeginInit() { }

        public void EndInit() { }

        private object renderer;

        /// <summary>Moves the focus into a page when its tab is clicked.</summary>
        public bool AutoSetFocusOnClick { get; set; }

        public TabPageCollection Pages { get { return TabPages; } }

        /// <summary>The look of the tabs: tool window tabs sit below the pages, document window tabs above them and may
        /// paint the selected tab with their own fill.</summary>
        public object Renderer
        {
            get { return renderer; }
            set
            {
                renderer = value;
                Alignment = value is VisualStudio2005ToolWindowTabStripRenderer ? TabAlignment.Bottom : TabAlignment.Top;
                DrawMode = value is VisualStudio2005DocumentWindowTabStripRenderer ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            VisualStudio2005DocumentWindowTabStripRenderer document = renderer as VisualStudio2005DocumentWindowTabStripRenderer;
            SolidColorBackgroundFill fill = document != null ? document.TabStripTabSelectedBackgroundFill : null;
            Color back = (e.State & DrawItemState.Selected) != 0 && fill != null ? fill.Color : SystemColors.Control;
            using (SolidBrush brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor);
            base.OnDrawItem(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (AutoSetFocusOnClick && SelectedTab != null)
            {
                SelectedTab.SelectNextControl(null, true, true, true, false);
            }
        }
    }

    public class TabStripPage : TabPage
    {
        /// <summary>The name the program knows the page by.</summary>
        public string Key { get; set; }
    }

    public class TabStripPageEventArgs : EventArgs
    {
    }

    public class VisualStudio2005ToolWindowTabStripRenderer
    {
    }

    public class VisualStudio2005DocumentWindowTabStripRenderer
    {
        public SolidColorBackgroundFill TabStripTabSelectedBackgroundFill { get; set; }
    }
}
