/*
 * Saves and restores a text selection's formatting: GetTXSelectionState copies the style, list,
 * paragraph and character properties of a Selection into a new Selection returned as an object,
 * and SetTXSelectionState assigns those same properties back onto a target selection.
 */
using System.Runtime.CompilerServices;
using TXTextControl;

public class SelectionStateHelper {
	/// <summary>
	/// The private constructor leaves only the static members usable.
	/// </summary>
	private SelectionStateHelper() { }

	public static object GetTXSelectionState(Selection s) {
		Selection state = new Selection();
		state.FormattingStyle = s.FormattingStyle;
		state.ListFormat = s.ListFormat;
		state.ParagraphFormat = s.ParagraphFormat;

		state.Baseline = s.Baseline;
		state.Bold = s.Bold;
		state.FontName = s.FontName;
		state.FontSize = s.FontSize;
		state.ForeColor = s.ForeColor;
		state.Italic = s.Italic;
		state.Strikeout = s.Strikeout;
		state.TextBackColor = s.TextBackColor;
		state.Underline = s.Underline;
		return state;
	}

	public static void SetTXSelectionState(Selection s, object state) {
		// The cast throws unless state is a Selection, such as the object GetTXSelectionState
		// returned.
		Selection s2 = (Selection)state;
		s.FormattingStyle = s2.FormattingStyle;
		s.ListFormat = s2.ListFormat;
		s.ParagraphFormat = s2.ParagraphFormat;

		s.Baseline = s2.Baseline;
		s.Bold = s2.Bold;
		s.FontName = s2.FontName;
		s.FontSize = s2.FontSize;
		s.ForeColor = s2.ForeColor;
		s.Italic = s2.Italic;
		s.Strikeout = s2.Strikeout;
		s.TextBackColor = s2.TextBackColor;
		s.Underline = s2.Underline;
	}
}
