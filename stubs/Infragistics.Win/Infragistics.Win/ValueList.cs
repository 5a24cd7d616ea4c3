// Stand-in for Infragistics.Win.IValueList, ValueList, ValueListItem, ValueListItemsCollection and ValueListSortStyle (vendor base library, not in the tree): only the members this tree calls.
using System;
using System.Collections;

namespace Infragistics.Win
{
	/// <summary>Sort order of a value list.</summary>
	public enum ValueListSortStyle { None, Ascending, Descending }

	/// <summary>One choice of a value list: a data value and the text shown for it.</summary>
	public class ValueListItem
	{
		private Appearance appearance;

		public ValueListItem() { }

		public ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			DisplayText = displayText;
		}

		public object DataValue { get; set; }
		public string DisplayText { get; set; }
		public Appearance Appearance { get { if (appearance == null) appearance = new Appearance(); return appearance; } set { appearance = value; } }

		public object Tag { get; set; }
		public bool HasAppearance { get { return appearance != null; } }

		public override string ToString() { return DisplayText ?? (DataValue == null ? string.Empty : DataValue.ToString()); }
	}

	/// <summary>The items of a value list, kept in the list's sort order.</summary>
	public class ValueListItemsCollection : IEnumerable
	{
		private readonly ValueList owner;
		private readonly ArrayList items = new ArrayList();

		internal ValueListItemsCollection(ValueList owner) { this.owner = owner; }

		public int Count { get { return items.Count; } }
		public ValueListItem this[int index] { get { return (ValueListItem)items[index]; } }

		public ValueListItem Add(object dataValue, string displayText)
		{
			return Add(new ValueListItem(dataValue, displayText));
		}

		public ValueListItem Add(ValueListItem item)
		{
			items.Add(item);
			owner.ApplySort();
			return item;
		}

		public ValueListItem Insert(int index, object dataValue, string displayText)
		{
			ValueListItem item = new ValueListItem(dataValue, displayText);
			items.Insert(index, item);
			owner.ApplySort();
			return item;
		}

		public void AddRange(ValueListItem[] newItems)
		{
			items.AddRange(newItems);
			owner.ApplySort();
		}

		public void RemoveAt(int index) { items.RemoveAt(index); }
		public bool Contains(ValueListItem item) { return items.Contains(item); }
		/// <summary>Adds an item whose text is its data value's text.</summary>
		public ValueListItem Add(object dataValue) { return Add(dataValue, dataValue != null ? dataValue.ToString() : string.Empty); }
		/// <summary>True when an item has the data value.</summary>
		public bool Contains(object dataValue)
		{
			foreach (ValueListItem item in items)
			{
				if (Equals(item.DataValue, dataValue))
					return true;
			}
			return false;
		}
		public int IndexOf(ValueListItem item) { return items.IndexOf(item); }
		public void Clear() { items.Clear(); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

		internal void Sort(IComparer comparer) { items.Sort(comparer); }
	}

	/// <summary>A source of display texts for data values (a value list, a drop-down grid).</summary>
	public interface IValueList
	{
		/// <summary>The display text of a data value (null when the list does not hold it).</summary>
		string GetText(object dataValue);
	}

	/// <summary>A list of data values with display texts, shown as the drop-down of a cell or editor.</summary>
	public class ValueList : IValueList, IDisposable
	{
		private ValueListSortStyle sortStyle;
		private Appearance appearance;
		private readonly ValueListItemsCollection valueListItems;

		public ValueList() { valueListItems = new ValueListItemsCollection(this); MaxDropDownItems = 8; }

		public ValueList(string key) : this() { Key = key; }

		public string Key { get; set; }
		public int MaxDropDownItems { get; set; }
		public ValueListItemsCollection ValueListItems { get { return valueListItems; } }

		/// <summary>Lets go of the items.</summary>
		public void Dispose() { valueListItems.Clear(); }
		public Appearance Appearance { get { if (appearance == null) appearance = new Appearance(); return appearance; } set { appearance = value; } }

		public ValueListSortStyle SortStyle
		{
			get { return sortStyle; }
			set { sortStyle = value; ApplySort(); }
		}

		/// <summary>The display text of the item holding a data value (null when none does).</summary>
		public string GetText(object dataValue)
		{
			foreach (ValueListItem item in valueListItems)
				if (Equals(item.DataValue, dataValue))
					return item.DisplayText;
			return null;
		}

		internal void ApplySort()
		{
			if (sortStyle == ValueListSortStyle.None)
				return;
			int sign = sortStyle == ValueListSortStyle.Descending ? -1 : 1;
			valueListItems.Sort(new TextComparer(sign));
		}

		private class TextComparer : IComparer
		{
			private readonly int sign;
			public TextComparer(int sign) { this.sign = sign; }
			public int Compare(object x, object y)
			{
				return sign * string.Compare(((ValueListItem)x).ToString(), ((ValueListItem)y).ToString(), StringComparison.CurrentCultureIgnoreCase);
			}
		}
	}
}
