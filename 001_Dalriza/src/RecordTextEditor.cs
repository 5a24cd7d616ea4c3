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

	/// <summary>The text as the record keeps it (rich text), under the name the weekly wizard's result area page uses.</summary>
	public string FormattedText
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

	public void SetContent(string text)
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

	/// <summary>Whether the editing shortcut keys (copy, paste, undo...) work.</summary>
	public void EnableShortcuts(bool enable)
	{
		ShortcutsEnabled = enable;
	}

	private System.Windows.Forms.ContextMenu hiddenMenu;

	/// <summary>Shows or hides the editor's context menu (cut, copy, paste, links).</summary>
	public void EnableContextMenu(bool enable)
	{
		if (!enable && ContextMenu != null)
		{
			hiddenMenu = ContextMenu;
			ContextMenu = null;
		}
		else if (enable && ContextMenu == null && hiddenMenu != null)
		{
			ContextMenu = hiddenMenu;
		}
	}

	/// <summary>Whether the text can be changed.</summary>
	public void SetEditable(bool editable)
	{
		ReadOnly = !editable;
	}

	private bool formattingEnabled = true;

	/// <summary>Whether the text is kept formatted (rich text) or as plain text.</summary>
	public void SetFormattingEnabled(bool enabled)
	{
		formattingEnabled = enabled;
	}

	public bool FormattingEnabled
	{
		get { return formattingEnabled; }
	}
}
