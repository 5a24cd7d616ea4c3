/*
 * Note flags with display text. None is 0 and is therefore the value of any unset NoteFlag, Done
 * is 1, and the seven colours take 2 (Red) through 8 (Orange) in declaration order.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Dalriza.Achieve.Model;

namespace Dalriza.Achieve.EFL
{
	#region NoteFlag enumeration

	/// <summary>
	/// NoteFlag defines an enumeration of all note flag types.
	/// </summary>
	public enum NoteFlag
	{
		[LocalizedDescription("None")]
		None,
		[LocalizedDescription("Done")]
		Done,
		[LocalizedDescription("Red")]
		Red,
		[LocalizedDescription("Green")]
		Green,
		[LocalizedDescription("Yellow")]
		Yellow,
		[LocalizedDescription("Cyan")]
		Cyan,
		[LocalizedDescription("Purple")]
		Purple,
		[LocalizedDescription("Blue")]
		Blue,
		[LocalizedDescription("Orange")]
		Orange
	}

	#endregion
}
