using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

/// <summary>
/// The program's drop-down list of values (types, categories, result areas, views): items are
/// data values with display texts; the screens read the chosen item's data value.
/// </summary>
public class ChartSelectorCombo : UltraComboEditor
{
	private bool trackChanges = true;

	/// <summary>Whether a change of the selection counts as a change of the record shown.</summary>
	public bool TrackChanges
	{
		get { return trackChanges; }
		set { trackChanges = value; }
	}

	/// <summary>A selector (of a view, say) chooses what is shown and changes no record.</summary>
	public void SetSelectorMode(bool selector)
	{
		TrackChanges = !selector;
	}

	/// <summary>Typing completes from the items.</summary>
	public bool AutoCompleteList
	{
		get { return AutoCompleteMode != AutoCompleteMode.None; }
		set
		{
			AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
			AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
		}
	}

	public bool AutoCompleteEnabled
	{
		get { return AutoCompleteList; }
		set { AutoCompleteList = value; }
	}

	/// <summary>The data value of the chosen item; null when none is chosen.</summary>
	public object GetSelectedValue()
	{
		ValueListItem item = SelectedItem as ValueListItem;
		return item != null ? item.DataValue : null;
	}

	private bool allowNull;

	/// <summary>Whether the box may be left with no item chosen (cleared by Delete).</summary>
	public void SetAllowNullOption(bool value)
	{
		allowNull = value;
	}

	protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
	{
		if (allowNull && !ReadOnly && e.KeyCode == System.Windows.Forms.Keys.Delete && DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList)
		{
			SelectedIndex = -1;
			e.Handled = true;
		}
		base.OnKeyDown(e);
	}

	public void SetAllowNull(bool value)
	{
		SetAllowNullOption(value);
	}

	/// <summary>Whether an item is chosen.</summary>
	public bool HasSelectedItem()
	{
		return SelectedIndex >= 0;
	}

	public bool HasSelection()
	{
		return HasSelectedItem();
	}

	/// <summary>Whether an item with a data value is chosen.</summary>
	public bool HasSelectedValue()
	{
		return GetSelectedValue() != null;
	}

	public void SetAutoCompleteEnabled(bool value)
	{
		AutoCompleteList = value;
	}

	/// <summary>How typed text matches the items it is completed from.</summary>
	public Dalriza.Common.AutoCompleteMatching MatchStyle { get; set; }

	/// <summary>The most items the list shows at once while suggesting.</summary>
	public void SetMaxSuggestions(int count)
	{
		MaxDropDownItems = count;
	}

	private bool includeAllItem;

	/// <summary>Adds (or removes) a first item with no value, which a filter box takes for "all".</summary>
	public void SetIncludeAllItem(bool include)
	{
		if (include == includeAllItem)
			return;
		includeAllItem = include;
		if (include)
			Items.Insert(0, null, string.Empty);
		else
			RemoveMatchingItems(null);
	}

	/// <summary>The place of the chosen item in the list (-1: none).</summary>
	public int GetSelectedIndex()
	{
		return SelectedIndex;
	}

	/// <summary>Whether an item of the list is chosen (not only typed text).</summary>
	public bool IsValueInList()
	{
		return SelectedItem is ValueListItem;
	}

	private bool limitToList;

	/// <summary>Typed text must name an item: on leaving the box, text that names none is undone.</summary>
	public void SetLimitToList(bool value)
	{
		limitToList = value;
	}

	protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
	{
		if (limitToList && Text.Length > 0 && FindStringExact(Text) < 0)
			Text = SelectedItem != null ? GetItemText(SelectedItem) : string.Empty;
		base.OnValidating(e);
	}

	/// <summary>Typing completes from the items (AutoCompleteList).</summary>
	public void SetAutoSuggest(bool value)
	{
		AutoCompleteList = value;
	}

	/// <summary>After the items were refilled: chooses the item whose display text the box shows.</summary>
	public void RefreshValueFromDisplayCache()
	{
		string text = Text;
		for (int i = 0; i < Items.Count; i++)
		{
			if (Items[i].ToString() == text)
			{
				SelectMatchingItem(Items[i].DataValue, i);
				return;
			}
		}
	}
}
