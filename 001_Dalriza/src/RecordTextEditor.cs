/// <summary>
/// The formatted text editor of the record pages (mission statement, notes and the like): it shows
/// and edits a text field of the record, kept as rich text, with web addresses linked as typed.
/// </summary>
public class RecordTextEditor : AutoLinkTextControl
{
	/// <summary>The text as the record keeps it (rich text).</summary>
	public string Value
	{
		get { return DocumentText; }
		set { DocumentText = value; }
	}

	public void LoadRtf(string text)
	{
		DocumentText = text;
	}

	public string GetRtf()
	{
		return DocumentText;
	}

	public void SetText(string text)
	{
		DocumentText = text;
	}

	public string GetText()
	{
		return DocumentText;
	}

	/// <summary>Whether long lines wrap at the editor's edge.</summary>
	public bool AutoWordWrap
	{
		get { return WordWrap; }
		set { WordWrap = value; }
	}

	public void SetWordWrap(bool wrap)
	{
		WordWrap = wrap;
	}

	public void SetMultiline(bool multiline)
	{
		Multiline = multiline;
	}
}
