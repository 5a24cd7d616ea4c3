using System;
using Dalriza;

/// <summary>Durations as the duration boxes show and read them.</summary>
public static partial class DurationParser
{
	/// <summary>The duration of the minutes as text (as Duration writes it).</summary>
	public static string Format(int minutes)
	{
		return new global::Duration(minutes).ToString();
	}

	/// <summary>
	/// The duration the text names (as Duration reads it: a number with or without a unit). With
	/// throwExceptions a text that names no duration throws FilterException; else it reads as zero.
	/// </summary>
	public static TimeSpan Parse(string text, bool throwExceptions)
	{
		TimeDurationUnits units;
		global::Duration duration = global::Duration.Parse(text ?? string.Empty, out units, false, throwExceptions);
		return TimeSpan.FromMinutes(duration.TotalMinutes);
	}
}
