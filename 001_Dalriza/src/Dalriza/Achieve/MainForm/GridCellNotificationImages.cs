using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Dalriza.Achieve.Model;
using Dalriza.Achieve.EFL;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.DWP;
using Dalriza.Achieve.CRM;

namespace Dalriza.Achieve.MainForm
{
	/// <summary>
	/// GridCellNotificationImages defines an enumeration of all grid cell notification images.
	/// </summary>
	public enum GridCellNotificationImages
	{
		/// <summary>
		/// None is -1 so that 0 and above can be read as image positions starting at zero;
		/// Attachment is 0.
		/// </summary>
		None = -1,
		Attachment = 0,
		Recurrence = 1,
		Notes = 2,
		Email = 3,
		Goal = 4,
		Dream = 5
	}
}
