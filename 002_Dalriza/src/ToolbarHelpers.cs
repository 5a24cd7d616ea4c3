using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// Helpers for the toolbars that carry commands.
/// </summary>
public class ToolbarHelpers
{
	/// <summary>
	/// Turns a tool into the id of its command; false when the tool carries none.
	/// </summary>
	public delegate bool TranslateToolDelegate(ToolBase tool, out long id);
}
