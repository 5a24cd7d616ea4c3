using System.Text;

/// <summary>
/// What the calendar asks of an appointment record. FormatDisplayText: the text the calendar shows for an appointment or a scheduled block: its text, the task it is
/// for when it has no text of its own, the project in brackets and the place after it (the same
/// pieces the record's DisplayText puts together).
/// </summary>
public partial class Appointment
{
	public static string FormatDisplayText(string text, Project3 project, TaskRecord task, string location)
	{
		StringBuilder display = new StringBuilder(text ?? string.Empty);
		if (display.Length == 0 && task != null)
			display.Append(task.Name);
		if (project != null)
		{
			display.Append(StringDecoder.DecodeString(display.Length > 0 ? "zr" : "r"));
			display.Append(project.Name);
			display.Append(StringDecoder.DecodeString("s"));
		}
		if (!string.IsNullOrEmpty(location))
		{
			display.Append(StringDecoder.DecodeString("z\u001Az"));
			display.Append(location);
		}
		return display.ToString();
	}

	/// <summary>Gives an appointment with a start a reminder the given minutes before it.</summary>
	public virtual void InitializeReminder(int minutesBeforeStart)
	{
		if (HasStartDateTime)
		{
			HasReminder = true;
			ReminderTime = minutesBeforeStart;
		}
	}
}
