// Stand-in for Infragistics.Win.Misc.UltraPopupControlContainer, SplitButtonDisplayStyle and CaptionStyle (vendor control
// library, not in the tree): a component holding the control shown in a drop-down.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum SplitButtonDisplayStyle { Normal, DropDownButtonOnly }

    public enum CaptionStyle { Default, Popup }

    public class UltraPopupControlContainer : Component
    {
        public UltraPopupControlContainer(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        /// <summary>The control the container drops down.</summary>
        public Control PopupControl { get; set; }
    }
}
