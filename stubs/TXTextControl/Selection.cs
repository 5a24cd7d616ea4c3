// Stand-in for TXTextControl.Selection, ListFormat and ParagraphFormat (rich text control library, not in the tree).
// A Selection got from a TextControl reads and changes the box's selected text and its format; one made with
// new Selection() only holds the values set on it (the program keeps a format state that way).
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    public class Selection
    {
        private readonly TextControl owner;
        private int start, length, baseline, fontSize = 10;
        private string text = string.Empty, fontName = "Arial", formattingStyle;
        private bool bold, italic, strikeout;
        private Color foreColor = Color.Black, textBackColor = Color.White;
        private FontUnderlineStyle underline;
        private ListFormat listFormat = new ListFormat(false);
        private ParagraphFormat paragraphFormat = new ParagraphFormat(null);

        public Selection() { }

        internal Selection(TextControl owner) { this.owner = owner; }

        public int Start
        {
            get { return owner != null ? owner.SelectionStart : start; }
            set { if (owner != null) owner.SelectionStart = value; else start = value; }
        }

        public int Length
        {
            get { return owner != null ? owner.SelectionLength : length; }
            set { if (owner != null) owner.SelectionLength = value; else length = value; }
        }

        /// <summary>The selected text; setting it replaces the selection and keeps the format in effect.</summary>
        public string Text
        {
            get { return owner != null ? owner.SelectedText : text; }
            set
            {
                if (owner == null) { text = value; return; }
                Font font = CurrentFont;
                Color color = owner.SelectionColor;
                int at = owner.SelectionStart;
                owner.SelectedText = value ?? string.Empty;
                owner.Select(at, (value ?? string.Empty).Length);
                owner.SelectionFont = font;
                owner.SelectionColor = color;
                owner.Select(at + owner.SelectionLength, 0);
                owner.SelectionFont = font;
                owner.SelectionColor = color;
            }
        }

        public bool Bold
        {
            get { return owner != null ? CurrentFont.Bold : bold; }
            set { if (owner != null) SetStyle(FontStyle.Bold, value); else bold = value; }
        }

        public bool Italic
        {
            get { return owner != null ? CurrentFont.Italic : italic; }
            set { if (owner != null) SetStyle(FontStyle.Italic, value); else italic = value; }
        }

        public bool Strikeout
        {
            get { return owner != null ? CurrentFont.Strikeout : strikeout; }
            set { if (owner != null) SetStyle(FontStyle.Strikeout, value); else strikeout = value; }
        }

        public FontUnderlineStyle Underline
        {
            get { return owner != null ? (CurrentFont.Underline ? FontUnderlineStyle.Single : FontUnderlineStyle.None) : underline; }
            set { if (owner != null) SetStyle(FontStyle.Underline, value != FontUnderlineStyle.None); else underline = value; }
        }

        public string FontName
        {
            get { return owner != null ? CurrentFont.Name : fontName; }
            set { if (owner != null) owner.SelectionFont = new Font(value, CurrentFont.Size, CurrentFont.Style); else fontName = value; }
        }

        /// <summary>The font size in points.</summary>
        public int FontSize
        {
            get { return owner != null ? (int)System.Math.Round(CurrentFont.SizeInPoints) : fontSize; }
            set { if (owner != null) owner.SelectionFont = new Font(CurrentFont.FontFamily, value, CurrentFont.Style); else fontSize = value; }
        }

        public Color ForeColor
        {
            get { return owner != null ? owner.SelectionColor : foreColor; }
            set { if (owner != null) owner.SelectionColor = value; else foreColor = value; }
        }

        public Color TextBackColor
        {
            get { return owner != null ? owner.SelectionBackColor : textBackColor; }
            set { if (owner != null) owner.SelectionBackColor = value; else textBackColor = value; }
        }

        /// <summary>The offset of the text above (positive) or below the base line, in pixels.</summary>
        public int Baseline
        {
            get { return owner != null ? owner.SelectionCharOffset : baseline; }
            set { if (owner != null) owner.SelectionCharOffset = value; else baseline = value; }
        }

        /// <summary>The name of the formatting style given to the selection.</summary>
        public string FormattingStyle
        {
            get { return formattingStyle; }
            set { formattingStyle = value; }
        }

        public ListFormat ListFormat
        {
            get { return owner != null ? new ListFormat(owner.SelectionBullet) : listFormat; }
            set { if (owner != null) owner.SelectionBullet = value.Bulleted; else listFormat = value; }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return owner != null ? new ParagraphFormat(null) { LeftIndent = owner.SelectionIndent } : paragraphFormat; }
            set { if (owner != null) owner.SelectionIndent = value.LeftIndent; else paragraphFormat = value; }
        }

        /// <summary>Replaces the selection by the given text in the given format.</summary>
        public void Load(string content, StringStreamType type)
        {
            if (owner == null) { text = content; return; }
            if (type == StringStreamType.PlainText) Text = content;
            else owner.LoadRtf(content, owner.SelectionStart, owner.SelectionLength);
        }

        private Font CurrentFont { get { return owner.SelectionFont ?? owner.Font; } }

        private void SetStyle(FontStyle style, bool on)
        {
            Font f = CurrentFont;
            owner.SelectionFont = new Font(f, on ? f.Style | style : f.Style & ~style);
        }
    }

    /// <summary>The list format of a selection: whether its paragraphs are bulleted.</summary>
    public class ListFormat
    {
        internal readonly bool Bulleted;

        internal ListFormat(bool bulleted) { Bulleted = bulleted; }
    }

    /// <summary>The paragraph format of the selection of a text control, or a detached copy of one.</summary>
    public class ParagraphFormat
    {
        private readonly TextControl owner;
        private int leftIndent;

        internal ParagraphFormat(TextControl owner) { this.owner = owner; }

        /// <summary>The left indent in pixels.</summary>
        public int LeftIndent
        {
            get { return owner != null ? owner.SelectionIndent : leftIndent; }
            set { if (owner != null) owner.SelectionIndent = value; else leftIndent = value; }
        }
    }
}
