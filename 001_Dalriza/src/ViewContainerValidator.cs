using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

/// <summary>
/// Unlike the other views this derives from TextFormatter, forwarding both arguments unchanged.
/// </summary>
public class ViewContainerValidator : TextFormatter
{
    public ViewContainerValidator(PlannerDatabase mainForm, RecordSelectCriteria selectCriteria)
        : base(mainForm, selectCriteria)
    {
    }
}
