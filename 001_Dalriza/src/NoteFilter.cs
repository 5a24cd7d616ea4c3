using System;
using Dalriza.Record;

/// <summary>
/// The filter of the notes window: the text the note titles (and, when asked, the note texts)
/// must contain. Kept with the window's layout, so it is serializable.
/// </summary>
[Serializable]
public class NoteFilter
{
	private string text = string.Empty;
	private bool includeNoteText;

	/// <summary>The text a note must contain to be listed.</summary>
	public string Text
	{
		get { return text; }
		set { text = value ?? string.Empty; }
	}

	/// <summary>True: the text may also stand in the note's text, not only in its title.</summary>
	public bool IncludeNoteText
	{
		get { return includeNoteText; }
		set { includeNoteText = value; }
	}

	/// <summary>A filter without text lets every note through.</summary>
	public bool IsActive
	{
		get { return text.Length > 0; }
	}

	public void Clear()
	{
		text = string.Empty;
		includeNoteText = false;
	}

	/// <summary>
	/// The criteria of the filter, under the name the notes window removes it by before adding it
	/// again.
	/// </summary>
	public RecordSelectCriteria CreateSelectCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(CriteriaName, false);
		criteria.AddFilter("Title", RecordFilterOperator.Contains, text);
		if (includeNoteText)
			criteria.AddFilter("Notes", RecordFilterOperator.Contains, text);
		return criteria;
	}

	public static readonly string CriteriaName = StringDecoder.DecodeString("\u00145.?\u0013.?7\u001C36.?(\t?6?9.\u0019(3.?(3;");
}
