using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

//------------------------------------------------------------------------
public class GoalItemRecords:RecordCollectionBase
{
	/// <summary>
	/// Forwards both arguments unchanged to RecordFilterBase, so any handling of null arguments is
	/// left to it.
	/// </summary>
	public GoalItemRecords(PlannerDatabase database, RecordSelectCriteria criteria):base(database, criteria) {}
}
