// Stand-in for Infragistics.Win.Misc.UltraDropDownButton (vendor control library, not in the tree): only the members
// this tree calls. A button that shows (and hides again) the control of its popup provider below itself.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public class UltraDropDownButton : Button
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
            popup.Visible = true;
            popup.BringToFront();
            popup.Focus();
        }
    }
}
