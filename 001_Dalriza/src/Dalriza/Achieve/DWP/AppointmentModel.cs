using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Shared;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.Model;

namespace Dalriza.Achieve.DWP
{
	/// <summary>
	/// ShowTimeAs defines an enumeration of all visibility over time states.
	/// </summary>
	public enum ShowTimeAs
	{
		/// <summary>
		/// Values are implicit (Free = 0). The AppointmentShowTimeAs commands are declared in this
		/// same order.
		/// </summary>
		Free,
		Busy,
		Tentative,
		OutOfOffice
	}


	#region AppointmentCompletionState enumeration

	/// <summary>
	/// AppointmentCompletionState defines an enumeration of all appointment completion states.
	/// </summary>
	public enum AppointmentCompletionState
	{
		/// <summary>
		/// The values are explicit, and AppointmentCompletionUnspecified through
		/// AppointmentNotCompleted in Commands follow the same order.
		/// </summary>
		[LocalizedDescription("Unspecified")]
		Unspecified = 0,
		[LocalizedDescription("Completed")]
		Completed = 1,
		[LocalizedDescription("Not Completed")]
		NotCompleted = 2
	}

	#endregion
}
