// Stand-in for Infragistics.Win.UltraWinEditors.UltraComboEditor, ViewStyleEditor and EditorWithComboOwner (vendor control
// library, not in the tree) over ComboBox: the items are value list items (data value and display text) shown in the box.
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public enum ViewStyleEditor { Default, ComboBox }

    public class UltraComboEditor : ComboBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private readonly ValueList list = new ValueList();
        private DropDownStyle dropDownStyle;

        /// <summary>The items; the box shows them from the next drop-down or selection on.</summary>
        public new ValueListItemsCollection Items { get { return list.ValueListItems; } }

        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public ViewStyleEditor ViewStyleEditor { get; set; }

        /// <summary>The order of the items by their display text.</summary>
        public ValueListSortStyle SortStyle { get { return list.SortStyle; } set { list.SortStyle = value; } }

        /// <summary>Raised when another item is selected (called on the program's combo classes built on this one).</summary>
        public event EventHandler SelectionChanged;

        /// <summary>When set, choosing an item moves the focus to the next control.</summary>
        public bool AutoAdvanceFocus { get; set; }

        /// <summary>When set, the value can be seen but not changed.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>The data value of the selected item, or the typed text when no item is selected.</summary>
        public object Value
        {
            get
            {
                Sync();
                ValueListItem item = SelectedItem as ValueListItem;
                return item != null ? item.DataValue : (object)Text;
            }
        }

        /// <summary>The data value of the selected item; null when no item is selected.</summary>
        public object SelectedItemValue
        {
            get
            {
                Sync();
                ValueListItem item = SelectedItem as ValueListItem;
                return item != null ? item.DataValue : null;
            }
        }

        /// <summary>Selects the first item from startIndex on whose data value equals the value; false when none does.</summary>
        public bool SelectMatchingItem(object value, int startIndex)
        {
            Sync();
            for (int i = Math.Max(0, startIndex); i < Items.Count; i++)
            {
                if (Equals(Items[i].DataValue, value))
                {
                    SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Removes every item whose data value equals the value.</summary>
        public void RemoveMatchingItems(object value)
        {
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (Equals(Items[i].DataValue, value)) Items.RemoveAt(i);
            }
            Sync();
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (AutoAdvanceFocus && Parent != null) Parent.SelectNextControl(this, true, true, true, true);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectionChanged != null) SelectionChanged(this, e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            Sync();
            if (ReadOnly) BeginInvoke((MethodInvoker)(() => DroppedDown = false));
            base.OnDropDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ReadOnly) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ReadOnly && e.KeyCode != Keys.Tab) e.Handled = true;
            base.OnKeyDown(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Sync();
        }

        /// <summary>Raised when the value changes: another item is chosen or the text is edited.</summary>
        public event EventHandler ValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }

        /// <summary>With auto-complete on, typed text is completed from the items.</summary>
        public void SetAutoComplete(bool value)
        {
            AutoCompleteSource = AutoCompleteSource.ListItems;
            AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
        }

        /// <summary>Brings the box's list in line with the items, keeping the selected item.</summary>
        private void Sync()
        {
            bool same = base.Items.Count == Items.Count;
            for (int i = 0; same && i < Items.Count; i++) same = ReferenceEquals(base.Items[i], Items[i]);
            if (same) return;
            object selected = SelectedItem;
            BeginUpdate();
            base.Items.Clear();
            foreach (ValueListItem item in Items) base.Items.Add(item);
            EndUpdate();
            if (selected != null && base.Items.Contains(selected)) SelectedItem = selected;
        }
    }

    /// <summary>The owner an editor asks for the value and control of a combo editor.</summary>
    public class EditorWithComboOwner : EmbeddableEditorOwnerBase
    {
        private readonly Control owner;

        public EditorWithComboOwner(Control owner) { this.owner = owner; }

        public override object GetValue(object ownerContext)
        {
            UltraComboEditor combo = owner as UltraComboEditor;
            return combo != null ? combo.Value : owner.Text;
        }

        public override Control GetControl(object ownerContext) { return owner; }
    }
}
