using Infragistics.Win.UltraWinEditors;

/// <summary>The time a reminder comes before its appointment, in minutes.</summary>
public class ReminderComboEditor : UltraComboEditor
{
	private static readonly int[] Minutes = { 0, 5, 10, 15, 30, 60, 120, 180, 240, 480, 720, 1440, 2880 };

	public ReminderComboEditor()
	{
		foreach (int minutes in Minutes)
			Items.Add(minutes, minutes < 60 ? minutes + " minutes" : minutes < 1440 ? minutes / 60 + " hours" : minutes / 1440 + " days");
	}

	/// <summary>The minutes chosen, or null when none is.</summary>
	public object GetTime()
	{
		return Value is int ? Value : null;
	}
}
