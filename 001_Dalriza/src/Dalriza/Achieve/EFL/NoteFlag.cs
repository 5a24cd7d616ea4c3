using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using EfxStd;
using EfxStd.Errors;
using Dalriza.Achieve.Model;

namespace Dalriza.Achieve.EFL
{
	#region NoteFlag enumeration

	/// <summary>
	/// NoteFlag defines an enumeration of all note flag types.
	/// </summary>
	public enum NoteFlag
	{
		/// <summary>
		/// None is 0, meaning no flag. The colour flags start at Red = 2, after Done = 1.
		/// </summary>
		[ViewFilter("None")]
		None,
		[ViewFilter("Done")]
		Done,
		[ViewFilter("Red")]
		Red,
		[ViewFilter("Green")]
		Green,
		[ViewFilter("Yellow")]
		Yellow,
		[ViewFilter("Cyan")]
		Cyan,
		[ViewFilter("Purple")]
		Purple,
		[ViewFilter("Blue")]
		Blue,
		[ViewFilter("Orange")]
		Orange
	}

	#endregion
}
