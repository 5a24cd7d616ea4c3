using System.Drawing;
using System.Windows.Forms;

// The rich-text form of plain notes text that GetLocalizedText(string) hands back: the callers
// (NotesReviewForm) store the result as a record's Notes, which are read back as rich text.
public partial class AppearanceStyles
{
	/// <summary>The text as rich text in the given font and size.</summary>
	public static string GetLocalizedText(string str, string fontName, float fontSize)
	{
		using (RichTextBox box = new RichTextBox())
		using (Font font = new Font(fontName, fontSize))
		{
			box.Font = font;
			box.Text = str ?? string.Empty;
			return box.Rtf;
		}
	}
}
