/*
 * A record collection that adds nothing to RecordCollectionBase, so it behaves exactly as the base
 * does.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

public class GoalRecordFeed : RecordCollectionBase
{
    /// <summary>
    /// The database and criteria pass straight to the base constructor, unchecked here.
    /// </summary>
    public GoalRecordFeed(PlannerDatabase mainForm, RecordSelectCriteria selectCriteria)
        : base(mainForm, selectCriteria)
    {
    }
}
