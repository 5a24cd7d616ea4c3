// Stand-in for TXTextControl.TextControl (rich text control library, not in the tree) over RichTextBox: selection, find,
// loading and saving, text characters and hypertext links work on the box's text. Links are kept in step with edits and
// are saved inside the rich text as an ignorable destination group, so that loading restores them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TXTextControl
{
    public class HypertextLinkEventArgs : EventArgs
    {
        public HypertextLinkEventArgs(HypertextLink link) { HypertextLink = link; }

        public HypertextLink HypertextLink { get; private set; }
    }

    public delegate void HypertextLinkEventHandler(object sender, HypertextLinkEventArgs e);

    public class TextControl : RichTextBox
    {
        private const string LinkGroup = @"{\*\txlinks ";
        private readonly Selection selection;
        private string lastText = string.Empty;

        public TextControl()
        {
            selection = new Selection(this);
            HypertextLinks = new HypertextLinkCollection(this);
            TextChars = new TextCharCollection(this);
            InputPosition = new InputPosition(this);
            ParagraphFormat = new ParagraphFormat(this);
        }

        public event EventHandler Changed;

        public event HypertextLinkEventHandler HypertextLinkClicked;

        /// <summary>The current selection; its text and format read and change the box's selection.</summary>
        public new Selection Selection { get { return selection; } }

        public HypertextLinkCollection HypertextLinks { get; private set; }

        /// <summary>The characters of the text, counted from 1.</summary>
        public TextCharCollection TextChars { get; private set; }

        public InputPosition InputPosition { get; private set; }

        /// <summary>The paragraph format of the current selection.</summary>
        public ParagraphFormat ParagraphFormat { get; private set; }

        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyle.None : base.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle ? BorderStyle.FixedSingle : BorderStyle.Fixed3D; }
            set { base.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : value == BorderStyle.FixedSingle ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        /// <summary>True when text is selected.</summary>
        public bool CanCopy { get { return SelectionLength > 0; } }

        /// <summary>True when the clipboard holds text or rich text.</summary>
        public new bool CanPaste
        {
            get { return base.CanPaste(DataFormats.GetFormat(DataFormats.Text)) || base.CanPaste(DataFormats.GetFormat(DataFormats.Rtf)); }
        }

        /// <summary>Finds text from a position (below 0 means the start), selects it and returns its position, or -1.</summary>
        public int Find(string text, int start, FindOptions options)
        {
            if (string.IsNullOrEmpty(text)) return -1;
            if (start < 0) start = 0;
            if (start >= TextLength) return -1;
            int found = base.Find(text, start, (options & FindOptions.MatchCase) != 0 ? RichTextBoxFinds.MatchCase : RichTextBoxFinds.None);
            if (found >= 0) Select(found, text.Length);
            return found;
        }

        /// <summary>Replaces the whole text by the given text in the given format.</summary>
        public void Load(string text, StringStreamType type)
        {
            if (type == StringStreamType.PlainText)
            {
                HypertextLinks.List.Clear();
                Text = text;
            }
            else
            {
                LoadRtf(text, 0, TextLength);
            }
        }

        /// <summary>Replaces the whole text by the content of a rich text file.</summary>
        public void Load(string path, StreamType type)
        {
            LoadRtf(File.ReadAllText(path), 0, TextLength);
        }

        /// <summary>Saves the whole text in the given format.</summary>
        public void Save(out string text, StringStreamType type)
        {
            text = type == StringStreamType.PlainText ? Text : WithLinks(Rtf, HypertextLinks.List, 0);
        }

        public new void Clear()
        {
            base.Clear();
            HypertextLinks.List.Clear();
            lastText = string.Empty;
        }

        protected virtual void OnChanged(EventArgs e)
        {
            if (Changed != null) Changed(this, e);
        }

        protected virtual void OnHypertextLinkClicked(HypertextLinkEventArgs e)
        {
            if (HypertextLinkClicked != null) HypertextLinkClicked(this, e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            TrackLinks();
            base.OnTextChanged(e);
            OnChanged(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && SelectionLength == 0)
            {
                HypertextLink link = HypertextLinks.At(GetCharIndexFromPosition(e.Location), false);
                if (link != null) OnHypertextLinkClicked(new HypertextLinkEventArgs(link));
            }
        }

        /// <summary>The box marks addresses in the text by itself: a click on one that is no link is handed on as a click on a link to it.</summary>
        protected override void OnLinkClicked(LinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            if (HypertextLinks.At(GetCharIndexFromPosition(PointToClient(MousePosition)), false) == null)
                OnHypertextLinkClicked(new HypertextLinkEventArgs(new HypertextLink(e.LinkText, e.LinkText)));
        }

        /// <summary>Replaces the range [start, start+length) by rich text, keeping the links it carries.</summary>
        internal void LoadRtf(string rtf, int start, int length)
        {
            List<HypertextLink> links = new List<HypertextLink>();
            int at = rtf.LastIndexOf(LinkGroup, StringComparison.Ordinal);
            if (at >= 0)
            {
                int end = rtf.IndexOf('}', at);
                foreach (string entry in rtf.Substring(at + LinkGroup.Length, end - at - LinkGroup.Length).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] f = entry.Split(',');
                    HypertextLink link = new HypertextLink(Uri.UnescapeDataString(f[2]), Uri.UnescapeDataString(f[3]));
                    link.Position = int.Parse(f[0]);
                    link.Length = int.Parse(f[1]);
                    links.Add(link);
                }
                rtf = rtf.Remove(at, end - at + 1);
            }
            if (start == 0 && length >= TextLength)
            {
                HypertextLinks.List.Clear();
                Rtf = Regex.Replace(rtf, @"\\par ?(?=[\s}]*$)", string.Empty); // the closing paragraph mark ends the text (Mono's box would add a line for it)
                lastText = Text;
                Select(0, 0);
            }
            else
            {
                Select(start, length);
                SelectedRtf = rtf;
            }
            foreach (HypertextLink link in links)
            {
                link.Position += start;
                HypertextLinks.List.Add(link);
            }
        }

        /// <summary>Appends the links lying in [from, from + text length) to rich text as an ignorable group.</summary>
        internal static string WithLinks(string rtf, List<HypertextLink> links, int from)
        {
            StringBuilder group = new StringBuilder();
            foreach (HypertextLink link in links)
            {
                group.Append(link.Position - from).Append(',').Append(link.Length).Append(',')
                    .Append(Uri.EscapeDataString(link.Text)).Append(',').Append(Uri.EscapeDataString(link.Target)).Append(';');
            }
            if (group.Length == 0) return rtf;
            int close = rtf.LastIndexOf('}');
            return rtf.Substring(0, close) + LinkGroup + group + "}" + rtf.Substring(close);
        }

        /// <summary>Moves, stretches or drops links after an edit, found by comparing the text before and after it.</summary>
        private void TrackLinks()
        {
            string now = Text;
            string before = lastText;
            lastText = now;
            if (HypertextLinks.List.Count == 0) return;
            int p = 0;
            while (p < before.Length && p < now.Length && before[p] == now[p]) p++;
            int s = 0;
            while (s < before.Length - p && s < now.Length - p && before[before.Length - 1 - s] == now[now.Length - 1 - s]) s++;
            int oldEnd = before.Length - s, newEnd = now.Length - s;
            foreach (HypertextLink link in HypertextLinks.List.ToArray())
            {
                int a = link.Position, b = link.Position + link.Length;
                if (b <= p) continue;
                if (a >= oldEnd)
                {
                    link.Position += newEnd - oldEnd;
                    continue;
                }
                int na = a < p ? a : p;
                int nb = b >= oldEnd ? b + newEnd - oldEnd : newEnd;
                if (nb <= na)
                {
                    HypertextLinks.List.Remove(link);
                }
                else
                {
                    link.Position = na;
                    link.Length = nb - na;
                }
            }
        }

        internal string TextOf(HypertextLink link)
        {
            return Text.Substring(link.Position, Math.Min(link.Length, TextLength - link.Position));
        }
    }

    public class TextChar
    {
        internal TextChar(char c) { Char = c; }

        public char Char { get; private set; }
    }

    /// <summary>The characters of a text control, counted from 1.</summary>
    public class TextCharCollection
    {
        private readonly TextControl owner;

        internal TextCharCollection(TextControl owner) { this.owner = owner; }

        public int Count { get { return owner.TextLength; } }

        public TextChar this[int number] { get { return new TextChar(owner.Text[number - 1]); } }
    }

    /// <summary>The position of the caret.</summary>
    public class InputPosition
    {
        private readonly TextControl owner;

        internal InputPosition(TextControl owner) { this.owner = owner; }

        public int TextPosition { get { return owner.SelectionStart; } }
    }
}
