using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.PTA;

/// <summary>
/// What the task chooser asks of the model: its stored filter settings (one set per chooser, kept in
/// the settings store), the master categories its grouping box offers, and the cue texts.
/// </summary>
public partial class ViewContext
{
	private Hashtable viewSettings = new Hashtable();

	private static string ViewSettingsKey(long id, string part)
	{
		return "ViewSettings." + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "." + part;
	}

	/// <summary>
	/// The filter settings stored for the view with the id: read from the settings store the first time;
	/// null when none are stored, unless create asks for a new set.
	/// </summary>
	public FilterSettings GetViewSettings(long id, bool create)
	{
		FilterSettings stored = (FilterSettings) viewSettings[id];
		if (stored != null)
			return stored;
		string typeKey = ViewSettingsKey(id, "DateFilterType");
		string groupKey = ViewSettingsKey(id, "CategoryToGroupBy");
		if (!create && !settings.Store.KeyExists(typeKey) && !settings.Store.KeyExists(groupKey))
			return null;
		stored = new FilterSettings();
		if (settings.Store.KeyExists(typeKey))
			stored.SetDateFilterType((TaskChooserDateFilterType) settings.Store.GetValue(typeKey));
		if (settings.Store.KeyExists(groupKey))
			stored.SetCategoryToGroupBy(settings.Store.GetString(groupKey));
		viewSettings[id] = stored;
		return stored;
	}

	/// <summary>Writes the filter settings of every view into the settings store (which keeps them between starts).</summary>
	public void SaveViewSettings()
	{
		foreach (DictionaryEntry entry in viewSettings)
		{
			long id = (long) entry.Key;
			FilterSettings stored = (FilterSettings) entry.Value;
			settings.Store.SetValue(ViewSettingsKey(id, "DateFilterType"), (int) stored.GetDateFilterType(), true);
			settings.Store.SetValue(ViewSettingsKey(id, "CategoryToGroupBy"), stored.GetCategoryToGroupBy(), true);
		}
	}

	/// <summary>Whether the views show their cue texts (on until the setting is turned off).</summary>
	public bool CuesCurrentlyVisible()
	{
		return GetOption("CuesVisible", true);
	}

	/// <summary>The style set that colours the cue (hint) boxes of the views.</summary>
	public ViewStyleSet GetCueThemeHelper()
	{
		return StyleSet;
	}

	/// <summary>The names of the master categories, in the order the data store holds them.</summary>
	private ArrayList GetMasterCategoryNames()
	{
		ArrayList names = new ArrayList();
		PlannerDatabase database = GetDatabase();
		if (database == null)
			return names;
		foreach (Category category in database.MasterCategories.Select(null))
		{
			string name = category.Name;
			if (name != null && name.Length > 0)
				names.Add(name);
		}
		return names;
	}

	/// <summary>Lets a combo box complete what is typed into it from the names of the master categories.</summary>
	public void AttachAutoComplete(Control control)
	{
		ComboBox combo = control as ComboBox;
		if (combo == null)
			return;
		AutoCompleteStringCollection source = new AutoCompleteStringCollection();
		foreach (string name in GetMasterCategoryNames())
			source.Add(name);
		combo.AutoCompleteCustomSource = source;
		combo.AutoCompleteSource = AutoCompleteSource.CustomSource;
		combo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
	}

	/// <summary>The first master category whose name starts with the text (any case); the text itself when none does.</summary>
	public string ExpandCategoryText(string text)
	{
		if (text == null || text.Length == 0)
			return text;
		foreach (string name in GetMasterCategoryNames())
		{
			if (name.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
				return name;
		}
		return text;
	}

	/// <summary>Whether the record may be edited: there is one and the session is not locked.</summary>
	public bool CanEdit(RecordBase record)
	{
		return record != null && !IsSessionLocked();
	}
}

public partial class ViewStyleSet
{
	/// <summary>Colours the hint boxes in the panel (and in its children): the boxes as input fields, their cue labels greyed.</summary>
	public void ApplyHintTextBoxThemes(Control panel)
	{
		if (panel == null)
			return;
		foreach (Control child in panel.Controls)
		{
			if (child is TextBoxBase || child is ComboBox)
			{
				child.BackColor = SystemColors.Window;
				child.ForeColor = SystemColors.WindowText;
			}
			else if (child is Label)
				child.ForeColor = SystemColors.GrayText;
			if (child.HasChildren)
				ApplyHintTextBoxThemes(child);
		}
	}
}
