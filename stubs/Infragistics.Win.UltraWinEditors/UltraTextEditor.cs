// Stand-in for Infragistics.Win.UltraWinEditors.UltraTextEditor (vendor control library, not in the tree) over TextBox:
// only the members this tree calls.
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private Appearance appearance;

        /// <summary>The editor's appearance; its colours and font show on the box.</summary>
        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    AppearanceUse.Follow(this, appearance);
                }
                return appearance;
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            AppearanceUse.Apply(this, appearance);
        }

        public ScrollBars Scrollbars
        {
            get { return ScrollBars; }
            set { ScrollBars = value; }
        }
    }
}
