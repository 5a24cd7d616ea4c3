// Stand-in for Infragistics.Win.UltraWinEditors.UltraCheckEditor (vendor control library, not in the tree) over CheckBox:
// only the members this tree calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private Appearance appearance, checkedAppearance, normalAppearance;
        private UIElementButtonStyle buttonStyle;

        public new Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; AppearanceUse.Follow(this, value); }
        }

        /// <summary>The appearance while the box is checked.</summary>
        public Appearance CheckedAppearance
        {
            get { return checkedAppearance; }
            set { checkedAppearance = value; ApplyState(); }
        }

        /// <summary>The appearance while the box is not checked.</summary>
        public Appearance NormalAppearance
        {
            get { return normalAppearance; }
            set { normalAppearance = value; ApplyState(); }
        }

        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public bool UseMnemonics
        {
            get { return UseMnemonic; }
            set { UseMnemonic = value; }
        }

        /// <summary>The look of the box: flat and popup styles map onto the check box's flat styles.</summary>
        public UIElementButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                switch (value)
                {
                    case UIElementButtonStyle.Flat:
                    case UIElementButtonStyle.FlatBorderless:
                    case UIElementButtonStyle.Borderless:
                        FlatStyle = FlatStyle.Flat; break;
                    case UIElementButtonStyle.Popup:
                    case UIElementButtonStyle.PopupBorderless:
                        FlatStyle = FlatStyle.Popup; break;
                    default:
                        FlatStyle = FlatStyle.Standard; break;
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            ApplyState();
            base.OnCheckedChanged(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AppearanceUse.Apply(this, appearance);
            ApplyState();
        }

        private void ApplyState()
        {
            AppearanceUse.Apply(this, Checked ? checkedAppearance : normalAppearance);
        }
    }
}
