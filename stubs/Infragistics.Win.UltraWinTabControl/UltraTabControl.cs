// Stand-in for Infragistics.Win.UltraWinTabControl (vendor control library, not in the tree) over TabControl: UltraTabControl,
// UltraTab, UltraTabPageControl, UltraTabSharedControlsPage and the style enumerations. A page control becomes a tab page
// when a tab of the Tabs collection refers to it; the controls of the shared page show on whichever page is selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Office2003 }

    public enum ViewStyle { Default, Office2003 }

    public enum TabLayoutStyle { SingleRowAutoSize, MultiRowTabStrip }

    public class UltraTabPageControl : TabPage
    {
        private Appearance appearance;

        public new Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; AppearanceUse.Follow(this, value); }
        }
    }

    /// <summary>Holds the controls shown on every page; it is never a tab itself.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        private string text = string.Empty;
        private UltraTabPageControl tabPage;
        internal UltraTabControl Owner;

        public string Key { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; if (tabPage != null) tabPage.Text = text; }
        }

        /// <summary>The page shown while this tab is selected.</summary>
        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (value != null) value.Text = text;
                if (Owner != null) Owner.ShowTab(this);
            }
        }
    }

    public class UltraTabsCollection : IEnumerable
    {
        private readonly UltraTabControl owner;
        private readonly List<UltraTab> list = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }

        public UltraTab this[int index] { get { return list[index]; } }

        public UltraTab this[string key] { get { return list.Find(t => t.Key == key); } }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                list.Add(tab);
                tab.Owner = owner;
                owner.ShowTab(tab);
            }
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class UltraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private Appearance appearance;
        private TabLayoutStyle tabLayoutStyle;
        private UltraTabSharedControlsPage sharedControlsPage;
        private bool placing;
        private readonly List<Control> shared = new List<Control>();

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
        }

        public UltraTabsCollection Tabs { get; private set; }

        public new Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; AppearanceUse.Follow(this, value); }
        }

        public UltraTabControlStyle Style { get; set; }

        public ViewStyle ViewStyle { get; set; }

        public TabLayoutStyle TabLayoutStyle
        {
            get { return tabLayoutStyle; }
            set { tabLayoutStyle = value; Multiline = value == TabLayoutStyle.MultiRowTabStrip; }
        }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedControlsPage; }
            set { sharedControlsPage = value; ShowShared(); }
        }

        /// <summary>Makes the tab's page a tab page, in the order of the Tabs collection.</summary>
        internal void ShowTab(UltraTab tab)
        {
            if (tab.TabPage == null || TabPages.Contains(tab.TabPage)) return;
            int index = 0;
            foreach (UltraTab t in Tabs)
            {
                if (t == tab) break;
                if (t.TabPage != null && TabPages.Contains(t.TabPage)) index++;
            }
            placing = true;
            try
            {
                TabPages.Insert(index, tab.TabPage);
            }
            finally
            {
                placing = false;
            }
            ShowShared();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            ShowShared();
            base.OnSelectedIndexChanged(e);
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        /// <summary>Moves the shared controls onto the selected page.</summary>
        private void ShowShared()
        {
            if (sharedControlsPage == null) return;
            foreach (Control c in new ArrayList(sharedControlsPage.Controls)) shared.Add(c);
            if (SelectedTab == null) return;
            foreach (Control c in shared)
            {
                if (c.Parent != SelectedTab) SelectedTab.Controls.Add(c);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowShared();
        }

        /// <summary>Keeps page controls and the shared page aside until a tab shows them.</summary>
        private class PageCollection : TabControl.ControlCollection
        {
            private readonly UltraTabControl owner;

            public PageCollection(UltraTabControl owner) : base(owner) { this.owner = owner; }

            public override void Add(Control value)
            {
                if (value is UltraTabSharedControlsPage)
                {
                    owner.sharedControlsPage = (UltraTabSharedControlsPage)value;
                    return;
                }
                if (value is UltraTabPageControl && !owner.placing)
                {
                    foreach (UltraTab tab in owner.Tabs)
                    {
                        if (tab.TabPage == value) owner.ShowTab(tab);
                    }
                    return;
                }
                base.Add(value);
            }
        }
    }
}
