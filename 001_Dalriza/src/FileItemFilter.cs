using System;
using Dalriza.Record;

/// <summary>
/// The filter of the links and files window: the quick filter text a link's title or location
/// must contain, and whether closed files are hidden. Kept with the window's layout, so it is
/// serializable.
/// </summary>
[Serializable]
public class FileItemFilter
{
	private string quickFilterText = string.Empty;
	private bool hideClosedFiles;

	public void SetQuickFilterText(string text)
	{
		quickFilterText = text ?? string.Empty;
	}

	public string GetQuickFilterText()
	{
		return quickFilterText;
	}

	public bool HideClosedFiles()
	{
		return hideClosedFiles;
	}

	public void SetHideClosedFiles(bool hide)
	{
		hideClosedFiles = hide;
	}

	/// <summary>Back to a filter that lets every link and file through.</summary>
	public void Reset()
	{
		quickFilterText = string.Empty;
		hideClosedFiles = false;
	}

	/// <summary>The criteria of the quick filter text (null when there is none).</summary>
	public RecordSelectCriteria CreateSelectCriteria()
	{
		if (quickFilterText.Length == 0)
			return null;
		RecordSelectCriteria criteria = new RecordSelectCriteria(false);
		criteria.AddFilter(StringDecoder.DecodeString("\u000E3.6?"), RecordFilterOperator.Contains, quickFilterText);
		criteria.AddFilter(StringDecoder.DecodeString("\u001659;.354"), RecordFilterOperator.Contains, quickFilterText);
		return criteria;
	}
}
