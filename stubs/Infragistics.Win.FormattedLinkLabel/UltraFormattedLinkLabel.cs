// Stand-in for Infragistics.Win.FormattedLinkLabel (vendor control library, not in the tree): UltraFormattedTextEditorBase
// and UltraFormattedLinkLabel over LinkLabel, and the LinkClicked event types. The value is formatted text (markup with
// <p>, <br/>, <span>, <a href="...">); the label shows its text and makes each anchor a link.
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string linkRef) { LinkRef = linkRef; }

        /// <summary>The href of the clicked link.</summary>
        public string LinkRef { get; private set; }
    }

    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

    public abstract class UltraFormattedTextEditorBase : LinkLabel
    {
        private static readonly Regex Token = new Regex(@"<a\s[^>]*href\s*=\s*[""']([^""']*)[""'][^>]*>(.*?)</a\s*>|<br\s*/?>|</p\s*>|<[^>]+>|[^<]+",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private string value;

        /// <summary>The formatted text shown.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value == null ? null : value.ToString();
                StringBuilder text = new StringBuilder();
                System.Collections.Generic.List<LinkLabel.Link> links = new System.Collections.Generic.List<LinkLabel.Link>();
                foreach (Match m in Token.Matches(this.value ?? string.Empty))
                {
                    string t = m.Value;
                    if (m.Groups[1].Success)
                    {
                        string shown = WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]+>", string.Empty));
                        links.Add(new LinkLabel.Link(text.Length, shown.Length, WebUtility.HtmlDecode(m.Groups[1].Value)));
                        text.Append(shown);
                    }
                    else if (t.StartsWith("<br", StringComparison.OrdinalIgnoreCase) || t.StartsWith("</p", StringComparison.OrdinalIgnoreCase))
                    {
                        text.Append(Environment.NewLine);
                    }
                    else if (!t.StartsWith("<"))
                    {
                        text.Append(WebUtility.HtmlDecode(t));
                    }
                }
                Text = text.ToString();
                Links.Clear();
                foreach (LinkLabel.Link link in links) Links.Add(link);
            }
        }
    }

    public class UltraFormattedLinkLabel : UltraFormattedTextEditorBase
    {
        public new event LinkClickedEventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            if (LinkClicked != null) LinkClicked(this, new LinkClickedEventArgs(e.Link.LinkData as string));
        }
    }
}
