using System;
using System.Windows.Forms;
using Dalriza.Achieve;
using TXTextControl;

/// <summary>
/// The format commands of the notes window (Format menu and toolbar) on the note's text box:
/// carrying a command out on the selection, showing a command's state on its tool, and taking the
/// value of the font, size and colour tools.
/// </summary>
public static class NoteTextFormatter
{
	private const int IndentStep = 20;

	/// <summary>Carries the format command out on the selected text.</summary>
	public static void Execute(long commandId, TextControl text)
	{
		Selection selection = text.Selection;
		switch ((Commands)commandId)
		{
			case Commands.FormatBold:
				selection.Bold = !selection.Bold;
				break;
			case Commands.FormatItalic:
				selection.Italic = !selection.Italic;
				break;
			case Commands.FormatUnderline:
				selection.Underline = selection.Underline == FontUnderlineStyle.None ? FontUnderlineStyle.Single : FontUnderlineStyle.None;
				break;
			case Commands.FormatStrikethrough:
				selection.Strikeout = !selection.Strikeout;
				break;
			case Commands.FormatAlignLeft:
				text.SelectionAlignment = HorizontalAlignment.Left;
				break;
			case Commands.FormatAlignCenter:
				text.SelectionAlignment = HorizontalAlignment.Center;
				break;
			case Commands.FormatAlignRight:
				text.SelectionAlignment = HorizontalAlignment.Right;
				break;
			case Commands.FormatBullets:
				text.SelectionBullet = !text.SelectionBullet;
				break;
			case Commands.FormatIncreaseIndent:
				text.SelectionIndent += IndentStep;
				break;
			case Commands.FormatDecreaseIndent:
				text.SelectionIndent = Math.Max(0, text.SelectionIndent - IndentStep);
				break;
		}
	}

	/// <summary>Shows on the tool whether its command applies to the selected text (and the font and size in effect).</summary>
	public static void UpdateTool(long commandId, IValueControl tool, TextControl text)
	{
		Selection selection = text.Selection;
		tool.Enabled = true;
		switch ((Commands)commandId)
		{
			case Commands.FormatBold:
				tool.Checked = selection.Bold;
				break;
			case Commands.FormatItalic:
				tool.Checked = selection.Italic;
				break;
			case Commands.FormatUnderline:
				tool.Checked = selection.Underline != FontUnderlineStyle.None;
				break;
			case Commands.FormatStrikethrough:
				tool.Checked = selection.Strikeout;
				break;
			case Commands.FormatAlignLeft:
				tool.Checked = text.SelectionAlignment == HorizontalAlignment.Left;
				break;
			case Commands.FormatAlignCenter:
				tool.Checked = text.SelectionAlignment == HorizontalAlignment.Center;
				break;
			case Commands.FormatAlignRight:
				tool.Checked = text.SelectionAlignment == HorizontalAlignment.Right;
				break;
			case Commands.FormatBullets:
				tool.Checked = text.SelectionBullet;
				break;
			case Commands.FormatIncreaseIndent:
			case Commands.FormatColorSelector:
				break;
			case Commands.FormatDecreaseIndent:
				tool.Enabled = text.SelectionIndent > 0;
				break;
			case Commands.FormatFontSelector:
				tool.Text = selection.FontName;
				break;
			case Commands.FormatFontSizeEditor:
				tool.Text = selection.FontSize.ToString();
				break;
			default:
				// Commands the text box cannot carry out (font and paragraph dialogs, numbering, full justification).
				tool.Enabled = false;
				break;
		}
	}

	/// <summary>Gives the selected text the font, size or colour the tool holds.</summary>
	public static void ApplyToolValue(long commandId, IValueControl tool, TextControl text)
	{
		string value = tool.Text;
		if (value == null || value.Length == 0)
			return;
		Selection selection = text.Selection;
		switch ((Commands)commandId)
		{
			case Commands.FormatFontSelector:
				selection.FontName = value;
				break;
			case Commands.FormatFontSizeEditor:
				int size;
				if (int.TryParse(value, out size) && size > 0)
					selection.FontSize = size;
				break;
			case Commands.FormatColorSelector:
				selection.ForeColor = SyncItemRecord.ColorConverter.ToColor(value, selection.ForeColor);
				break;
		}
	}
}
