using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

public class GoalTaskRecords : GoalChildCollection
{
    /// <summary>
    /// The environment changes of a goal: only forwards the database and criteria, unchanged, to
    /// GoalChildCollection, on the goal environment table.
    /// </summary>
    public GoalTaskRecords(PlannerDatabase mainForm, RecordSelectCriteria selectCriteria)
        : base(mainForm, selectCriteria, DataSetBase.RecordType.GoalEnvironmentTable)
    {
    }
}
