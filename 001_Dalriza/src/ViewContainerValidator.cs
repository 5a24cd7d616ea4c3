using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

/// <summary>
/// The collection of intention records; adds nothing beyond this constructor, forwarding both arguments unchanged.
/// </summary>
public class ViewContainerValidator : RecordCollectionBase
{
    public ViewContainerValidator(PlannerDatabase mainForm, RecordSelectCriteria selectCriteria)
        : base(mainForm, selectCriteria)
    {
    }

    /// <summary>Whether the view's window may be left: the control being edited in it takes its value (none: true).</summary>
    public static bool Validate(Form viewContainer)
    {
        return viewContainer == null || viewContainer.Validate();
    }
}
