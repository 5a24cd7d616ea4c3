using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

public class GoalTaskRecords : RecordCollectionBase
{
    /// <summary>
    /// Only forwards the planner window and criteria, unchanged, to RecordSelectorBaseTwo.
    /// </summary>
    public GoalTaskRecords(PlannerDatabase mainForm, RecordSelectCriteria selectCriteria)
        : base(mainForm, selectCriteria)
    {
    }
}
