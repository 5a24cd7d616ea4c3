using System;
using System.Windows.Forms;

/// <summary>
/// Text helpers the records call by this name: the plain text of rich text.
/// </summary>
public static class AssignmentCodes
{
	/// <summary>The text of rich text without its formatting; text that is not rich text comes back as it is.</summary>
	public static string StripRtfToText(string rtf)
	{
		if (rtf == null || !rtf.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
			return rtf;
		using (RichTextBox box = new RichTextBox())
		{
			try
			{
				box.Rtf = rtf;
			}
			catch (ArgumentException)
			{
				return rtf;
			}
			return box.Text;
		}
	}
}
