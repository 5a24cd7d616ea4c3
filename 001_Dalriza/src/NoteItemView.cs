using System;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// The program's record grid: the RecordGrid of the framework with the events, helpers and
/// designer settings the pages and forms of the program use.
/// </summary>
public class NoteItemView : RecordGrid
{
	public NoteItemView()
	{
	}
}
