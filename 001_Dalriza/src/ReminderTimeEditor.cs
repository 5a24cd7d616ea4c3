/// <summary>
/// The time of day a reminder falls due, picked from the half hours of a day or typed (the
/// reminder page of the metric form).
/// </summary>
public class ReminderTimeEditor : TimeComboEditor
{
	public void SetReminderTime(System.DateTime value)
	{
		SetTime(value);
	}

	public System.DateTime GetReminderTime()
	{
		return GetTime();
	}

	/// <summary>True when the text is a time of day (or empty, for no time).</summary>
	public bool ValidateReminderTime()
	{
		return Text.Trim().Length == 0 || IsTime();
	}

	/// <summary>Whether the time can be typed (else only picked).</summary>
	public void EnableEditing(bool enable)
	{
		DropDownStyle = enable ? Infragistics.Win.DropDownStyle.DropDown : Infragistics.Win.DropDownStyle.DropDownList;
	}
}
