using System.Windows.Forms;
using Dalriza;
using Dalriza.Record;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

//------------------------------------------------------------------------
public class GoalItemRecords:GoalChildCollection
{
	/// <summary>
	/// The rewards of a goal: forwards both arguments unchanged to GoalChildCollection, on the goal
	/// rewards table.
	/// </summary>
	public GoalItemRecords(PlannerDatabase database, RecordSelectCriteria criteria):base(database, criteria, DataSetBase.RecordType.GoalRewardsTable) {}
}
