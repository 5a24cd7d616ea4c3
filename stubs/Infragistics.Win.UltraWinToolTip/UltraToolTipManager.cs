// Stand-in for Infragistics.Win.UltraWinToolTip.UltraToolTipManager and UltraToolTipInfo (vendor control library, not in
// the tree): tool tips with a title and an icon, one Windows Forms ToolTip per control.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        private string toolTipText;
        internal readonly List<KeyValuePair<System.Windows.Forms.ToolTip, Control>> Shown = new List<KeyValuePair<System.Windows.Forms.ToolTip, Control>>();

        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            this.toolTipText = toolTipText;
            ToolTipImage = toolTipImage;
            ToolTipTitle = toolTipTitle;
            Enabled = enabled;
        }

        internal ToolTipImage ToolTipImage { get; private set; }

        internal string ToolTipTitle { get; private set; }

        internal DefaultableBoolean Enabled { get; private set; }

        /// <summary>The tip's text; a change shows on the controls that already carry the tip.</summary>
        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                foreach (KeyValuePair<System.Windows.Forms.ToolTip, Control> p in Shown) p.Key.SetToolTip(p.Value, value);
            }
        }
    }

    public class UltraToolTipManager : Component
    {
        private readonly Dictionary<Control, System.Windows.Forms.ToolTip> tips = new Dictionary<Control, System.Windows.Forms.ToolTip>();

        public UltraToolTipManager(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        /// <summary>The form or control whose children carry the tips.</summary>
        public Control ContainingControl { get; set; }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            System.Windows.Forms.ToolTip tip;
            if (!tips.TryGetValue(control, out tip))
            {
                tip = new System.Windows.Forms.ToolTip();
                tips[control] = tip;
            }
            tip.ToolTipTitle = info.ToolTipTitle ?? string.Empty;
            tip.ToolTipIcon = info.ToolTipImage == ToolTipImage.Info ? ToolTipIcon.Info
                : info.ToolTipImage == ToolTipImage.Warning ? ToolTipIcon.Warning
                : info.ToolTipImage == ToolTipImage.Error ? ToolTipIcon.Error : ToolTipIcon.None;
            tip.Active = info.Enabled != DefaultableBoolean.False;
            tip.SetToolTip(control, info.ToolTipText);
            info.Shown.Add(new KeyValuePair<System.Windows.Forms.ToolTip, Control>(tip, control));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (System.Windows.Forms.ToolTip tip in tips.Values) tip.Dispose();
                tips.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
