using System;
using System.Windows.Forms;

/// <summary>
/// The running part of the advanced find: it searches the records of the data for the text typed,
/// can be stopped, keeps the texts searched for, and knows the main window that shows or opens a
/// result.
/// </summary>
public partial class SearchResultsForm
{
	private const int SearchHistoryLength = 14;
	private const string SearchHistoryKey = "AdvancedFind.History";

	private MainForm2 mDeviceManager;

	/// <summary>Searches the data for the text typed; the results fill the list as they are found.</summary>
	protected void StartSearch()
	{
		string findString = cbLookIn.Text;
		if (findString == null || findString.Length == 0 || mDB == null)
			return;
		AddToSearchHistory(findString);
		mrMatchResult = BuildSearch(findString);
		lvItems.Items.Clear();
		edData.Clear();
		mNotificationCount = 0;
		mbRunningFind = true;
		btnOK.Text = "&Stop";
		try
		{
			mDB.GetDatabase().Search(mrMatchResult);
		}
		finally
		{
			mbRunningFind = false;
			btnOK.Text = "&Find";
			lbSearch.Text = string.Empty;
		}
		RefreshResults();
		if (lvItems.Items.Count > 0)
			SelectItem(0, true);
	}

	/// <summary>Stops a search that is running; the results found so far stay.</summary>
	protected void StopSearch()
	{
		mbRunningFind = false;
	}

	/// <summary>Fills the find box's list with the texts searched for before.</summary>
	protected void LoadCommonSettings()
	{
		if (mDB == null)
			return;
		ViewContext.SettingsStore store = mDB.GetSettings().Store;
		if (!store.KeyExists(SearchHistoryKey))
			return;
		string[] history = store.GetString(SearchHistoryKey).Split('\n');
		for (int i = history.Length - 1; i >= 0; i--)
		{
			if (history[i].Length > 0)
				AddToSearchHistory(history[i]);
		}
	}

	/// <summary>Keeps the texts searched for (the newest first) for the next find.</summary>
	protected void SaveCommonSettings()
	{
		if (mDB == null)
			return;
		System.Text.StringBuilder history = new System.Text.StringBuilder();
		for (int i = 0; i < cbLookIn.Items.Count && i < SearchHistoryLength; i++)
		{
			if (i > 0)
				history.Append('\n');
			history.Append(Convert.ToString(cbLookIn.Items[i].DataValue));
		}
		mDB.GetSettings().Store.SetValue(SearchHistoryKey, history.ToString(), true);
	}
}
