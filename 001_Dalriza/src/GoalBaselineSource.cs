/*
 * A record collection with no members of its own; all of its behaviour comes from
 * RecordCollectionBase.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

public class GoalBaselineSource : RecordCollectionBase
{
    /// <summary>
    /// Both arguments go unchanged to the base constructor, with no checks made here.
    /// </summary>
    public GoalBaselineSource(PlannerDatabase mainForm, RecordSelectCriteria selectCriteria)
        : base(mainForm, selectCriteria)
    {
    }
}
