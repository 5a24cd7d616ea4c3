// Stand-in for Infragistics.Win.Misc.UltraDropDownButton (vendor control library, not in the tree): only the members
// this tree calls. A button that shows (and hides again) the control of its popup provider below itself; the
// drop-down also closes when the focus leaves it, on Escape and on a mouse press outside it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public class UltraDropDownButton : Button, IMessageFilter
    {
        private Appearance appearance;

        public new Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; AppearanceUse.Follow(this, value); }
        }

        public UIElementButtonStyle ButtonStyle { get; set; }

        /// <summary>The key of the popup item the button drops down.</summary>
        public string PopupItemKey { get; set; }

        /// <summary>The container whose control drops down.</summary>
        public UltraPopupControlContainer PopupItemProvider { get; set; }

        public SplitButtonDisplayStyle Style { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public bool WrapText { get; set; } = true;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AppearanceUse.Apply(this, appearance);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Control popup = PopupItemProvider != null ? PopupItemProvider.PopupControl : null;
            if (popup == null)
                return;
            if (popup.Visible)
            {
                popup.Visible = false;
                return;
            }
            if (popup.Parent != null && Parent != null)
            {
                Point below = popup.Parent.PointToClient(Parent.PointToScreen(new Point(Left, Bottom)));
                popup.Location = below;
            }
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);
            popup.Leave -= OnPopupLeave;
            popup.Leave += OnPopupLeave;
            popup.PreviewKeyDown -= OnPopupPreviewKeyDown;
            popup.PreviewKeyDown += OnPopupPreviewKeyDown;
            popup.Visible = true;
            popup.BringToFront();
            popup.Focus();
        }

        // The drop-down closes when the focus leaves it (a choice moves the focus on), but for a
        // press on the button itself, whose click then closes it.
        private void OnPopupLeave(object sender, EventArgs e)
        {
            if (!RectangleToScreen(ClientRectangle).Contains(MousePosition))
                ((Control) sender).Visible = false;
        }

        // A mouse press outside the drop-down and the button closes the drop-down.
        public bool PreFilterMessage(ref Message m)
        {
            Control popup = PopupItemProvider != null ? PopupItemProvider.PopupControl : null;
            if ((m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207) && popup != null && popup.Visible)
            {
                Control target = Control.FromHandle(m.HWnd);
                if (target != this && target != popup && !popup.Contains(target))
                    popup.Visible = false;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        // Escape closes the drop-down and gives the focus back to the button.
        private void OnPopupPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
                return;
            ((Control) sender).Visible = false;
            Focus();
        }
    }
}
