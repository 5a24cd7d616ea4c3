// Stand-in for TXTextControl.HypertextLink and HypertextLinkCollection (rich text control library, not in the tree):
// a link is a range of the control's text with a target; the collection inserts, finds and removes links.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public class HypertextLink
    {
        private readonly string text;
        internal TextControl Owner;
        internal int Position;

        public HypertextLink(string text, string target)
        {
            this.text = text ?? string.Empty;
            Target = target;
            Length = this.text.Length;
        }

        /// <summary>The link's text as it now stands in the control.</summary>
        public string Text { get { return Owner != null ? Owner.TextOf(this) : text; } }

        public string Target { get; private set; }

        /// <summary>The position of the link's first character, counted from 1.</summary>
        public int Start { get { return Position + 1; } }

        public int Length { get; internal set; }

        public bool Deleteable { get; set; }

        public bool DoubledInputPosition { get; set; }

        public bool Editable { get; set; }

        public bool ShowActivated { get; set; }
    }

    public class HypertextLinkCollection : IEnumerable
    {
        private readonly TextControl owner;
        internal readonly List<HypertextLink> List = new List<HypertextLink>();

        internal HypertextLinkCollection(TextControl owner) { this.owner = owner; }

        public int Count { get { return List.Count; } }

        /// <summary>True when the selection does not lie inside a link.</summary>
        public bool CanAdd { get { return At(owner.SelectionStart, false) == null; } }

        /// <summary>Inserts the link's text in place of the selection and makes it a link.</summary>
        public void Add(HypertextLink link)
        {
            int at = owner.SelectionStart;
            string text = link.Text;
            owner.Selection.Text = text;
            link.Owner = owner;
            link.Position = at;
            link.Length = text.Length;
            List.Add(link);
        }

        public void Remove(HypertextLink link)
        {
            List.Remove(link);
        }

        /// <summary>The link at the caret, or null.</summary>
        public HypertextLink GetItem()
        {
            return At(owner.SelectionStart, true);
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }

        internal HypertextLink At(int position, bool includeEnd)
        {
            foreach (HypertextLink link in List)
            {
                if (position >= link.Position && (position < link.Position + link.Length || (includeEnd && position == link.Position + link.Length)))
                {
                    return link;
                }
            }
            return null;
        }
    }
}
