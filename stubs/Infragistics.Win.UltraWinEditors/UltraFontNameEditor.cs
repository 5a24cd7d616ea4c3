// Stand-in for Infragistics.Win.UltraWinEditors.UltraFontNameEditor (vendor control library, not in the tree) over ComboBox:
// lists the installed font families; the text is the chosen name.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraFontNameEditor : ComboBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        public UltraFontNameEditor()
        {
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.ListItems;
            foreach (FontFamily family in FontFamily.Families) Items.Add(family.Name);
        }
    }
}
