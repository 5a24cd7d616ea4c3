using Infragistics.Win.UltraWinEditors;

/// <summary>
/// The duration box of the contact history page: a duration is typed, or chosen from a list of
/// the usual ones (quarter hours up to two hours, then whole hours up to a day).
/// </summary>
public class DurationComboEditor : UltraComboEditor
{
	/// <summary>Fills the list with the usual durations, written as DurationParser writes them.</summary>
	public void RefreshListValues()
	{
		string text = Text;
		Items.Clear();
		for (int minutes = 15; minutes <= 120; minutes += 15)
			Items.Add(minutes, DurationParser.Format(minutes));
		for (int minutes = 180; minutes <= 480; minutes += 60)
			Items.Add(minutes, DurationParser.Format(minutes));
		Text = text;
	}
}
