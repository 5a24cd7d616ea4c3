using System.Windows.Forms;

/// <summary>
/// Adds nothing of its own: all behaviour comes from RecordCollectionBase, given the same database and
/// criteria unchanged.
/// </summary>
public class RecordSelectorDefault : RecordCollectionBase {
    // Constructors we have to ReDfine them cause we call them from our base class and it doesnt
    // inherit the constructors.

    /// <summary>
    /// Initializes a new instance of the RecordSelectorDefault class
    /// </summary>
    /// <param name="records">records reference.</param>
    /// <param name="criteria">criteria.</param>
    public RecordSelectorDefault(PlannerDatabase records, Dalriza.Record.RecordSelectCriteria criteria)
        : base(records, criteria) {
    }
}
