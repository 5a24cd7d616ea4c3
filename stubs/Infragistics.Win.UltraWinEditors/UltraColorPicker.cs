// Stand-in for Infragistics.Win.UltraWinEditors.UltraColorPicker (vendor control library, not in the tree) over ComboBox:
// a drop-down list of colours, each drawn with its swatch.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraColorPicker : ComboBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private Color color = Color.Empty;

        public UltraColorPicker()
        {
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(k);
                if (!c.IsSystemColor) Items.Add(c);
            }
        }

        public event EventHandler ColorChanged;

        /// <summary>The chosen colour; a colour not in the list is added to it (one of the same value read back is the listed one).</summary>
        public Color Color
        {
            get { return color; }
            set
            {
                if (!value.IsEmpty && !Items.Contains(value))
                    foreach (Color c in Items)
                        if (c.ToArgb() == value.ToArgb()) { value = c; break; }
                if (color == value) return;
                color = value;
                if (!value.IsEmpty)
                {
                    if (!Items.Contains(value)) Items.Add(value);
                    SelectedItem = value;
                }
                else
                {
                    SelectedIndex = -1;
                }
                if (ColorChanged != null) ColorChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The colour taken when none is chosen.</summary>
        public Color DefaultColor { get; set; }

        /// <summary>Closes the colour list.</summary>
        public void CloseUp()
        {
            DroppedDown = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            Color = SelectedItem is Color ? (Color)SelectedItem : DefaultColor;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Color c = (Color)Items[e.Index];
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush(c)) e.Graphics.FillRectangle(brush, swatch);
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                TextRenderer.DrawText(e.Graphics, c.IsNamedColor ? c.Name : ColorTranslator.ToHtml(c), e.Font,
                    new Point(swatch.Right + 4, e.Bounds.Y + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
