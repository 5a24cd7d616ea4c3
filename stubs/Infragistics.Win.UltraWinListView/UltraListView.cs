// Stand-in for Infragistics.Win.UltraWinListView (vendor control library, not in the tree) over ListView: UltraListView,
// its items, columns, settings, enumerations and event types, with the members this tree calls. Item appearances are
// put on the items when they change, and again by EndUpdate and Refresh.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { List, Details }

    public enum SelectionType { Default, None, Single, Extended }

    public class ItemActivatedEventArgs : EventArgs
    {
        public ItemActivatedEventArgs(UltraListViewItem item) { Item = item; }

        public UltraListViewItem Item { get; private set; }
    }

    public delegate void ItemActivatedEventHandler(object sender, ItemActivatedEventArgs e);

    public class ItemDoubleClickEventArgs : EventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item) { Item = item; }

        public UltraListViewItem Item { get; private set; }
    }

    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);

    public class UltraListViewItem : ListViewItem
    {
        private Appearance appearance;

        internal UltraListViewItem(string key, object value) : base(value == null ? string.Empty : value.ToString())
        {
            Name = key;
        }

        /// <summary>The item's colours and font, shown as they are set (and again by the list's EndUpdate or Refresh).</summary>
        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.SubObjectPropChanged += change => { if (ListView != null) ApplyAppearance(ListView); };
                }
                return appearance;
            }
        }

        /// <summary>Makes the item the active (focused and selected) one.</summary>
        public void Activate()
        {
            Focused = true;
            Selected = true;
        }

        public void BringIntoView()
        {
            EnsureVisible();
        }

        internal void ApplyAppearance(ListView owner)
        {
            Appearance a = appearance;
            ForeColor = a != null && a.HasPropertyBeenSet(AppearancePropFlags.ForeColor) ? a.ForeColor : owner.ForeColor;
            BackColor = a != null && a.HasPropertyBeenSet(AppearancePropFlags.BackColor) ? a.BackColor : owner.BackColor;
            Font = (a != null ? a.FontData.CreateFont(owner.Font) : null) ?? owner.Font;
        }
    }

    public class UltraListViewItemsCollection : IEnumerable
    {
        private readonly UltraListView owner;

        internal UltraListViewItemsCollection(UltraListView owner) { this.owner = owner; }

        public int Count { get { return owner.BaseItems.Count; } }

        public UltraListViewItem this[int index] { get { return (UltraListViewItem)owner.BaseItems[index]; } }

        /// <summary>Adds an item with a key and a value (shown as its text).</summary>
        public UltraListViewItem Add(string key, object value)
        {
            UltraListViewItem item = new UltraListViewItem(key, value);
            owner.BaseItems.Add(item);
            owner.SetDefaultImage(item);
            return item;
        }

        public void Clear() { owner.BaseItems.Clear(); }

        public IEnumerator GetEnumerator() { return owner.BaseItems.GetEnumerator(); }
    }

    public class UltraListViewSelectedItemsCollection : IEnumerable
    {
        private readonly ListView owner;

        internal UltraListViewSelectedItemsCollection(ListView owner) { this.owner = owner; }

        public int Count { get { return owner.SelectedItems.Count; } }

        public UltraListViewItem this[int index] { get { return (UltraListViewItem)owner.SelectedItems[index]; } }

        public void Add(UltraListViewItem item) { item.Selected = true; }

        public IEnumerator GetEnumerator() { return owner.SelectedItems.GetEnumerator(); }
    }

    /// <summary>What the main column and the sub-item columns share: a column header of the list.</summary>
    public abstract class UltraListViewColumnBase
    {
        internal readonly ColumnHeader Header = new ColumnHeader();
        private int position = -1;

        public string Key { get { return Header.Name; } set { Header.Name = value; } }

        public string Text { get { return Header.Text; } set { Header.Text = value; } }

        public int Width { get { return Header.Width; } set { Header.Width = value; } }

        public Type DataType { get; set; }

        public DefaultableBoolean AllowMoving { get; set; }

        public DefaultableBoolean AllowSorting { get; set; }

        public DefaultableBoolean ShowSortIndicators { get; set; }

        /// <summary>The column's place from the left in the details view.</summary>
        public int VisiblePositionInDetailsView
        {
            get { return position; }
            set { position = value; Place(); }
        }

        internal void Place()
        {
            ListView lv = Header.ListView;
            if (lv != null && position >= 0 && position < lv.Columns.Count) Header.DisplayIndex = position;
        }
    }

    public class UltraListViewMainColumn : UltraListViewColumnBase
    {
    }

    public class UltraListViewSubItemColumn : UltraListViewColumnBase
    {
        public UltraListViewSubItemColumn(string key) { Key = key; Text = key; }
    }

    public class UltraListViewSubItemColumnsCollection
    {
        private readonly UltraListView owner;

        internal UltraListViewSubItemColumnsCollection(UltraListView owner) { this.owner = owner; }

        public void AddRange(UltraListViewSubItemColumn[] columns)
        {
            foreach (UltraListViewSubItemColumn c in columns)
            {
                owner.Columns.Add(c.Header);
                owner.ColumnObjects.Add(c);
            }
            owner.PlaceColumns();
        }
    }

    public class UltraListViewItemSettings
    {
        private readonly UltraListView owner;
        private DefaultableBoolean allowEdit;
        private SelectionType selectionType;
        private Image defaultImage;

        internal UltraListViewItemSettings(UltraListView owner) { this.owner = owner; }

        public DefaultableBoolean AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; owner.LabelEdit = value == DefaultableBoolean.True; }
        }

        /// <summary>The image of items that have none of their own.</summary>
        public Image DefaultImage
        {
            get { return defaultImage; }
            set { defaultImage = value; owner.SetDefaultImages(); }
        }

        public bool HideSelection
        {
            get { return owner.HideSelection; }
            set { owner.HideSelection = value; }
        }

        public SelectionType SelectionType
        {
            get { return selectionType; }
            set { selectionType = value; owner.MultiSelect = value == SelectionType.Extended; }
        }
    }

    public class UltraListViewListSettings
    {
        private readonly UltraListView owner;
        private bool multiColumn = true;

        internal UltraListViewListSettings(UltraListView owner) { this.owner = owner; }

        /// <summary>In the list view, whether items flow into several columns or stay in one.</summary>
        public bool MultiColumn
        {
            get { return multiColumn; }
            set { multiColumn = value; owner.ApplyView(); }
        }
    }

    public class UltraListViewDetailsSettings
    {
        private readonly UltraListView owner;

        internal UltraListViewDetailsSettings(UltraListView owner) { this.owner = owner; }

        public bool AllowColumnMoving
        {
            get { return owner.AllowColumnReorder; }
            set { owner.AllowColumnReorder = value; }
        }

        public bool AllowColumnSorting { get; set; }

        public bool ColumnsShowSortIndicators { get; set; }

        public bool FullRowSelect
        {
            get { return owner.FullRowSelect; }
            set { owner.FullRowSelect = value; }
        }

        public ImageList ImageList
        {
            get { return owner.SmallImageList; }
            set { owner.SmallImageList = value; }
        }
    }

    public class UltraListView : ListView, ISupportInitialize
    {
        private UltraListViewStyle view;
        private ListViewItem lastActive;
        private ImageList defaultImages;
        internal readonly List<UltraListViewColumnBase> ColumnObjects = new List<UltraListViewColumnBase>();

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            MainColumn = new UltraListViewMainColumn();
            SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
            ItemSettings = new UltraListViewItemSettings(this);
            ViewSettingsList = new UltraListViewListSettings(this);
            ViewSettingsDetails = new UltraListViewDetailsSettings(this);
            Columns.Add(MainColumn.Header);
            ApplyView();
        }

        public event ItemActivatedEventHandler ItemActivated;

        public event ItemDoubleClickEventHandler ItemDoubleClick;

        public new UltraListViewItemsCollection Items { get; private set; }

        public new UltraListViewSelectedItemsCollection SelectedItems { get; private set; }

        public UltraListViewMainColumn MainColumn { get; private set; }

        public UltraListViewSubItemColumnsCollection SubItemColumns { get; private set; }

        public UltraListViewItemSettings ItemSettings { get; private set; }

        public UltraListViewListSettings ViewSettingsList { get; private set; }

        public UltraListViewDetailsSettings ViewSettingsDetails { get; private set; }

        /// <summary>The item that has the focus.</summary>
        public UltraListViewItem ActiveItem { get { return FocusedItem as UltraListViewItem; } }

        public new UltraListViewStyle View
        {
            get { return view; }
            set { view = value; ApplyView(); }
        }

        internal ListView.ListViewItemCollection BaseItems { get { return base.Items; } }

        public void BeginInit() { }

        public void EndInit() { PlaceColumns(); }

        /// <summary>Ends an update; the items show their appearances again.</summary>
        public void EndUpdate(bool invalidate)
        {
            ApplyAppearances();
            EndUpdate();
            if (invalidate) Invalidate();
        }

        public override void Refresh()
        {
            ApplyAppearances();
            base.Refresh();
        }

        internal void ApplyView()
        {
            if (view == UltraListViewStyle.Details)
            {
                base.View = System.Windows.Forms.View.Details;
                HeaderStyle = ColumnHeaderStyle.Clickable;
            }
            else if (ViewSettingsList != null && !ViewSettingsList.MultiColumn)
            {
                base.View = System.Windows.Forms.View.Details;
                HeaderStyle = ColumnHeaderStyle.None;
                MainColumn.Width = Math.Max(MainColumn.Width, ClientSize.Width - 4);
            }
            else
            {
                base.View = System.Windows.Forms.View.List;
            }
        }

        /// <summary>Orders the column headers by their visible positions.</summary>
        internal void PlaceColumns()
        {
            List<UltraListViewColumnBase> all = new List<UltraListViewColumnBase>(ColumnObjects);
            all.Add(MainColumn);
            all.Sort((a, b) => a.VisiblePositionInDetailsView.CompareTo(b.VisiblePositionInDetailsView));
            foreach (UltraListViewColumnBase c in all) c.Place();
        }

        internal void SetDefaultImages()
        {
            foreach (ListViewItem item in base.Items) SetDefaultImage(item);
        }

        internal void SetDefaultImage(ListViewItem item)
        {
            Image image = ItemSettings.DefaultImage;
            if (image == null || item.ImageIndex >= 0) return;
            if (SmallImageList == null)
            {
                defaultImages = new ImageList();
                SmallImageList = defaultImages;
            }
            if (!SmallImageList.Images.ContainsKey("default")) SmallImageList.Images.Add("default", image);
            item.ImageKey = "default";
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (view == UltraListViewStyle.List && !ViewSettingsList.MultiColumn) MainColumn.Width = Math.Max(10, ClientSize.Width - 4);
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            base.OnItemSelectionChanged(e);
            ListViewItem active = FocusedItem;
            if (active != null && active != lastActive)
            {
                lastActive = active;
                if (ItemActivated != null) ItemActivated(this, new ItemActivatedEventArgs(active as UltraListViewItem));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            UltraListViewItem item = GetItemAt(e.X, e.Y) as UltraListViewItem;
            if (item != null && ItemDoubleClick != null) ItemDoubleClick(this, new ItemDoubleClickEventArgs(item));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && defaultImages != null)
            {
                defaultImages.Dispose();
                defaultImages = null;
            }
            base.Dispose(disposing);
        }

        private void ApplyAppearances()
        {
            foreach (ListViewItem item in base.Items)
            {
                UltraListViewItem u = item as UltraListViewItem;
                if (u != null) u.ApplyAppearance(this);
            }
        }
    }
}
