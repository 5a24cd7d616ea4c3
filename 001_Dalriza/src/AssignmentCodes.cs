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

	/// <summary>
	/// Effort units (hundredths of a percent: 10000 is 100%) as percent text with the given
	/// number of decimals, e.g. 5050 with 1 decimal gives "50.5%".
	/// </summary>
	public static string ToEffortString(int units, int decimals = 0)
	{
		return (units / 100.0).ToString("F" + decimals) + "%";
	}

	/// <summary>Percent text ("50", "50%", "50.5 %") as effort units (hundredths of a percent).</summary>
	public static int ToEffortOrSimpleCapacityUnits(string text)
	{
		string number = text.Trim().TrimEnd('%').Trim();
		double percent;
		if (!double.TryParse(number, out percent))
			throw new UserMessageException("The format is invalid:" + text);
		return (int) Math.Round(percent * 100.0);
	}
}
