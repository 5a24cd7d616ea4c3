using System.Windows.Forms;

/// <summary>
/// Read-only counterpart; adds no members and passes the planner database and criteria straight
/// through to RecordSelectorBaseReadOnly.
/// </summary>
public class RecordSelectorReadOnly : RecordCollectionBase {
    // Constructors we have to ReDfine them cause we call them from our base class and it doesnt
    // inherit the constructors.

    /// <summary>
    /// Initializes a new instance of the RecordSelectorReadOnly class
    /// </summary>
    /// <param name="records">records reference.</param>
    /// <param name="criteria">criteria.</param>
    public RecordSelectorReadOnly(PlannerDatabase records, Dalriza.Record.RecordSelectCriteria criteria)
        : base(records, criteria) {
    }
}
